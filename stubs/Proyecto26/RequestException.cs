// Stand-in for Proyecto26 RestClient's RequestException (RestClient for Unity, not available here).
using System;

namespace Proyecto26
{
    /// <summary>A failed request: a network error (no answer) or an HTTP error (status 400 or above).</summary>
    public class RequestException : Exception
    {
        /// <summary>Creates an error that is neither a network nor an HTTP error (e.g. a body that does not parse).</summary>
        public RequestException(string message) : base(message)
        {
        }

        /// <summary>Creates an error with its kind, status and response body.</summary>
        public RequestException(string message, bool isHttpError, bool isNetworkError, long statusCode, string response) : base(message)
        {
            IsHttpError = isHttpError;
            IsNetworkError = isNetworkError;
            StatusCode = statusCode;
            Response = response;
        }

        /// <summary>True when the server answered with a status of 400 or above.</summary>
        public bool IsHttpError { get; }

        /// <summary>True when no answer came (refused, unresolved host, timeout).</summary>
        public bool IsNetworkError { get; }

        /// <summary>HTTP status code (0 without an answer).</summary>
        public long StatusCode { get; }

        /// <summary>Body of the error response ("" for a network error).</summary>
        public string Response { get; }
    }
}
