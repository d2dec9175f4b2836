// Stand-in for the game's REST backend (the real server can't be had here).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Threading;

namespace Backend
{
    /// <summary>
    /// Command line: --port N (default 5080) and --account email:password, repeatable. Runs until
    /// Ctrl+C or SIGTERM.
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            int port = 5080;
            var accounts = new Dictionary<string, string>();
            for (int i = 0; i < args.Length; i++)
            {
                string value = i + 1 < args.Length ? args[i + 1] : null;
                int colon = value?.IndexOf(':') ?? -1;
                if (args[i] == "--port" && int.TryParse(value, NumberStyles.None, CultureInfo.InvariantCulture, out port))
                    i++;
                else if (args[i] == "--account" && colon > 0 && !accounts.ContainsKey(value.Substring(0, colon)))
                {
                    accounts.Add(value.Substring(0, colon), value.Substring(colon + 1));
                    i++;
                }
                else
                {
                    Console.Error.WriteLine("usage: Backend --port <port> --account <email>:<password> [--account ...]");
                    return 2;
                }
            }

            using var stopped = new ManualResetEventSlim();
            using var sigint = PosixSignalRegistration.Create(PosixSignal.SIGINT, c => { c.Cancel = true; stopped.Set(); });
            using var sigterm = PosixSignalRegistration.Create(PosixSignal.SIGTERM, c => { c.Cancel = true; stopped.Set(); });
            using (var server = BackendServer.Start(port, accounts))
            {
                Console.WriteLine($"listening on {server.BaseUrl}");
                stopped.Wait();
            }
            Console.WriteLine("stopped");
            return 0;
        }
    }
}
