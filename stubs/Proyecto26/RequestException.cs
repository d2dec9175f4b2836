// Stand-in for Proyecto26 RestClient's RequestException (RestClient for Unity, not available here).
using System;

namespace Proyecto26
{
    /// <summary>A failed request: a network error (no answer) or an HTTP error (status 400 or above).</summary>
    public class RequestException : Exception
    {
        /// <summary>Creates an error that is not a network error (e.g. a body that does not parse).</summary>
        public RequestException(string message) : base(message)
        {
        }

        /// <summary>Creates an error with its kind and response body.</summary>
        public RequestException(string message, bool isNetworkError, string response) : base(message)
        {
            IsNetworkError = isNetworkError;
            Response = response;
        }

        /// <summary>True when no answer came (refused, unresolved host, timeout).</summary>
        public bool IsNetworkError { get; }

        /// <summary>Body of the error response ("" for a network error).</summary>
        public string Response { get; }
    }
}
