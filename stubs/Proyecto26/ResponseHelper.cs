// Stand-in for Proyecto26 RestClient's ResponseHelper (RestClient for Unity, not available here).
namespace Proyecto26
{
    /// <summary>The response to a request.</summary>
    public class ResponseHelper
    {
        /// <summary>Creates a response.</summary>
        public ResponseHelper(long statusCode, string text)
        {
            StatusCode = statusCode;
            Text = text;
        }

        /// <summary>HTTP status code.</summary>
        public long StatusCode { get; }

        /// <summary>Body of the response as text.</summary>
        public string Text { get; }
    }
}
