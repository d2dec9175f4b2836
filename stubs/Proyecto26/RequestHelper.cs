// Stand-in for Proyecto26 RestClient's RequestHelper (RestClient for Unity, not available here).
using System;
using System.Collections.Generic;

namespace Proyecto26
{
    /// <summary>The options of a request; <see cref="RestClient"/> takes them as they are when it is called.</summary>
    public class RequestHelper
    {
        /// <summary>Address of the request.</summary>
        public string Uri { get; set; }

        /// <summary>Object sent as JSON (its public fields, as Unity's JsonUtility writes them); null: no body.</summary>
        public object Body { get; set; }

        /// <summary>Headers sent with the request.</summary>
        public Dictionary<string, string> Headers { get; set; }

        /// <summary>Logs each attempt with Debug.Log.</summary>
        public bool EnableDebug { get; set; }

        /// <summary>How many times a failed request is tried again.</summary>
        public int Retries { get; set; }

        /// <summary>Seconds waited before each new try.</summary>
        public float RetrySecondsDelay { get; set; }

        /// <summary>Retries only network errors (not HTTP errors) when true.</summary>
        public bool RetryCallbackOnlyOnNetworkErrors { get; set; }

        /// <summary>Called on the main loop before each new try, with the error and the try's number (from 1).</summary>
        public Action<RequestException, int> RetryCallback { get; set; }
    }
}
