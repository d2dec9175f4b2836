// Stand-in for the game's REST backend (the real server can't be had here).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Threading.Tasks;

namespace Backend
{
    /// <summary>
    /// Serves the routes RestAPIHandler calls (token, indicatori, savegame) on 127.0.0.1 from memory:
    /// each account keeps the indicators and the snapshot it was last sent.
    /// </summary>
    public static class BackendServer
    {
        /// <summary>
        /// Starts a server on http://127.0.0.1:port/ (port 0 picks a free one). accounts maps each
        /// e-mail to its plain password; account ids are 1, 2, ... in the order given.
        /// </summary>
        public static Running Start(int port, IDictionary<string, string> accounts)
        {
            if (port == 0)
            {
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            return new Running(port, accounts);
        }

        /// <summary>A running server; Dispose (or Stop) closes it.</summary>
        public sealed class Running : IDisposable
        {
            private static readonly JsonSerializerOptions Json = new JsonSerializerOptions { IncludeFields = true, Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };
            private static readonly string[] DateFormats = { "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm" };

            private readonly HttpListener listener = new HttpListener();
            private readonly List<Account> accounts = new List<Account>();
            private readonly Dictionary<string, Account> tokens = new Dictionary<string, Account>();
            private readonly object gate = new object();

            /// <summary>The port it listens on.</summary>
            public int Port { get; }

            /// <summary>http://127.0.0.1:Port, the value for GAME_BACKEND_URL.</summary>
            public string BaseUrl => "http://127.0.0.1:" + Port;

            internal Running(int port, IDictionary<string, string> accountList)
            {
                Port = port;
                foreach (var pair in accountList)
                    accounts.Add(new Account { Id = accounts.Count + 1, Email = pair.Key, Md5 = Md5Hex(pair.Value) });
                listener.Prefixes.Add(BaseUrl + "/");
                listener.Start();
                Task.Run(AcceptLoop);
            }

            /// <summary>Stops listening.</summary>
            public void Stop() => Dispose();

            /// <summary>Stops listening.</summary>
            public void Dispose()
            {
                if (listener.IsListening)
                    listener.Close();
            }

            private async Task AcceptLoop()
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try { context = await listener.GetContextAsync(); }
                    catch (Exception) { return; }
                    _ = Task.Run(() => Serve(context));
                }
            }

            private void Serve(HttpListenerContext context)
            {
                var request = context.Request;
                string body;
                using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
                    body = reader.ReadToEnd();

                int status;
                string answer;
                try
                {
                    lock (gate)
                        (status, answer) = Route(request.HttpMethod, request.Url.AbsolutePath.TrimEnd('/'), request.Headers["x-Token"], body);
                }
                catch (Exception e) when (e is JsonException || e is FormatException)
                {
                    (status, answer) = Error(400, "Richiesta non valida");
                }
                catch (Exception e)
                {
                    (status, answer) = Error(500, "Errore del server: " + e.Message);
                }

                Console.WriteLine($"{request.HttpMethod} {request.Url.AbsolutePath} -> {status}");
                try
                {
                    var bytes = Encoding.UTF8.GetBytes(answer);
                    context.Response.StatusCode = status;
                    context.Response.ContentType = "application/json; charset=utf-8";
                    context.Response.ContentLength64 = bytes.Length;
                    context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    context.Response.Close();
                }
                catch (Exception) { } // the client went away or the server was stopped
            }

            private (int, string) Route(string method, string path, string token, string body)
            {
                if (path == "/api/auth/token")
                {
                    if (method == "POST")
                        return Login(body);
                    if (method != "GET" && method != "DELETE")
                        return Error(405, "Metodo non consentito");
                    if (token == null || !tokens.TryGetValue(token, out var owner))
                        return Error(401, "Sessione non valida, effettuare di nuovo l'accesso");
                    if (method == "DELETE")
                    {
                        tokens.Remove(token);
                        return (200, "{}");
                    }
                    return (200, JsonSerializer.Serialize(new { account_id = owner.Id, denominazione = owner.Email }, Json));
                }

                var parts = path.Split('/');
                if (parts.Length != 5 || parts[1] != "api" || parts[2] != "account" || (parts[4] != "indicatori" && parts[4] != "savegame"))
                    return Error(404, "Risorsa inesistente");
                if (method != "GET" && method != "PUT")
                    return Error(405, "Metodo non consentito");
                if (token == null || !tokens.TryGetValue(token, out var caller))
                    return Error(401, "Sessione non valida, effettuare di nuovo l'accesso");
                if (!int.TryParse(parts[3], NumberStyles.None, CultureInfo.InvariantCulture, out int id) || id < 1 || id > accounts.Count)
                    return Error(404, "Account inesistente");
                if (id != caller.Id)
                    return Error(401, "Sessione non valida per questo account");

                if (parts[4] == "indicatori")
                {
                    if (method == "PUT")
                    {
                        var sent = JsonSerializer.Deserialize<Indicatori>(body, Json) ?? throw new FormatException();
                        sent.dataInizio = DbDate(sent.dataInizio);
                        sent.dataFine = DbDate(sent.dataFine);
                        caller.Indicatori = sent;
                    }
                    return (200, JsonSerializer.Serialize(caller.Indicatori, Json));
                }

                if (method == "PUT")
                {
                    var sent = JsonSerializer.Deserialize<Snapshot>(body, Json) ?? throw new FormatException();
                    string snapshot = sent.snapshot ?? "";
                    Convert.FromBase64String(snapshot); // refuse what the game could not load back
                    caller.Snapshot = snapshot;
                    return (200, "{}");
                }
                return (200, JsonSerializer.Serialize(new Snapshot { snapshot = caller.Snapshot }, Json));
            }

            private (int, string) Login(string body)
            {
                var sent = JsonSerializer.Deserialize<TokenCreation>(body, Json) ?? throw new FormatException();
                var account = accounts.Find(a => string.Equals(a.Email, sent.email, StringComparison.OrdinalIgnoreCase));
                if (account == null || !string.Equals(account.Md5, sent.password, StringComparison.OrdinalIgnoreCase))
                    return Error(401, "Email o password errate");
                string token = Convert.ToHexStringLower(RandomNumberGenerator.GetBytes(16));
                tokens[token] = account;
                return (200, JsonSerializer.Serialize(new { token, account_id = account.Id }, Json));
            }

            /// <summary>Stores a date as a database datetime would give it back: with seconds; "" stays "".</summary>
            private static string DbDate(string sent)
            {
                if (string.IsNullOrEmpty(sent))
                    return "";
                return DateTime.ParseExact(sent, DateFormats, CultureInfo.InvariantCulture, DateTimeStyles.None)
                    .ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            }

            private static string Md5Hex(string plain) => Convert.ToHexStringLower(MD5.HashData(Encoding.ASCII.GetBytes(plain)));

            private static (int, string) Error(int status, string text) =>
                (status, JsonSerializer.Serialize(new { Response = text }, Json));

            private sealed class Account
            {
                public int Id;
                public string Email;
                public string Md5;
                public Indicatori Indicatori = new Indicatori();
                public string Snapshot = "";
            }

            private sealed class TokenCreation
            {
                public string dispositivo_id;
                public string email;
                public string password;
            }

            private sealed class Snapshot
            {
                public string snapshot;
            }

            /// <summary>The game's PlayerData, field for field.</summary>
            private sealed class Indicatori
            {
                public int alcol;
                public int ansiaSociale;
                public int autolesionismo;
                public int bullismoAttivo;
                public int bullismoPassivo;
                public int dispersioneScolastica;
                public bool droga;
                public int empatia;
                public bool fumo;
                public int influenzabilita;
                public int attacchiRabbia;
                public int problemiAlimentari;
                public int problemiAutoritaEBorderline;
                public int sessualitaScorretta;
                public bool violenzaDomestica;
                public bool completato;
                public int durata;
                public int volteCaricamento;
                public string dataInizio = "";
                public string dataFine = "";
            }
        }
    }
}
