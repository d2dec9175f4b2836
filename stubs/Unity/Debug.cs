// Stand-in for UnityEngine's Debug (Unity engine, not available here): one line to stdout per call.
using System;

namespace UnityEngine
{
    /// <summary>Logging to the console (stdout).</summary>
    public static class Debug
    {
        private static readonly object gate = new object();

        private static void Write(string prefix, object message)
        {
            lock (gate) Console.Out.WriteLine(prefix + (message ?? "Null"));
        }

        /// <summary>Logs a message.</summary>
        public static void Log(object message) => Write("", message);

        /// <summary>Logs a warning.</summary>
        public static void LogWarning(object message) => Write("Warning: ", message);

        /// <summary>Logs an error.</summary>
        public static void LogError(object message) => Write("Error: ", message);

        /// <summary>Logs an exception (and keeps it in Engine.Exceptions).</summary>
        public static void LogException(Exception exception)
        {
            lock (gate) Engine.Exceptions.Add(exception);
            Write("Exception: ", exception?.GetType().Name + ": " + exception?.Message);
        }
    }
}
