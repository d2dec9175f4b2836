// Stand-in for Proyecto26's RestClient (RestClient for Unity, not available here).
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using RSG;
using UnityEngine;

namespace Proyecto26
{
    /// <summary>
    /// Real HTTP requests over HttpClient. The request (address, body, headers, retry options) is
    /// taken as it is at call time; the body is written with JsonUtility.ToJson and typed answers
    /// are read with JsonUtility.FromJson. Results and retry callbacks are delivered on the engine's
    /// main loop (Engine.Post). A request with no answer within 30 s is a network error. Retries wait
    /// RetrySecondsDelay of game time or of real time, whichever passes first.
    /// Setting GAME_BACKEND_URL sends requests for https://app.game-backend.example to that base
    /// (same path and query); without it such requests fail as network errors without leaving the
    /// machine, as that host never resolves.
    /// </summary>
    public static class RestClient
    {
        private const string CodeBackend = "https://app.game-backend.example";
        private static readonly TimeSpan Timeout = TimeSpan.FromSeconds(30);
        private static readonly HttpClient Http = new HttpClient { Timeout = System.Threading.Timeout.InfiniteTimeSpan };

        /// <summary>GET; the answer's body is read as <typeparamref name="T"/>.</summary>
        public static IPromise<T> Get<T>(RequestHelper options)
        {
            return SendTyped<T>(options, HttpMethod.Get);
        }

        /// <summary>POST of the body; the answer's body is read as <typeparamref name="T"/>.</summary>
        public static IPromise<T> Post<T>(RequestHelper options)
        {
            return SendTyped<T>(options, HttpMethod.Post);
        }

        /// <summary>PUT of the body.</summary>
        public static IPromise<ResponseHelper> Put(RequestHelper options)
        {
            var promise = new Promise<ResponseHelper>();
            Send(Snapshot(options, HttpMethod.Put), promise.Resolve, promise.Reject);
            return promise;
        }

        /// <summary>DELETE.</summary>
        public static IPromise<ResponseHelper> Delete(RequestHelper options)
        {
            var promise = new Promise<ResponseHelper>();
            Send(Snapshot(options, HttpMethod.Delete), promise.Resolve, promise.Reject);
            return promise;
        }

        private static IPromise<T> SendTyped<T>(RequestHelper options, HttpMethod method)
        {
            var promise = new Promise<T>();
            Send(Snapshot(options, method), response =>
            {
                T body;
                try
                {
                    body = JsonUtility.FromJson<T>(response.Text);
                }
                catch (Exception parseError)
                {
                    promise.Reject(new RequestException(parseError.Message));
                    return;
                }
                promise.Resolve(body);
            }, promise.Reject);
            return promise;
        }

        /// <summary>The request as it is now, so later changes to the helper do not reach it.</summary>
        private sealed class Request
        {
            public HttpMethod Method;
            public string Uri;
            public string Body;
            public List<KeyValuePair<string, string>> Headers;
            public bool EnableDebug;
            public int Retries;
            public float RetrySecondsDelay;
            public bool RetryOnlyOnNetworkErrors;
            public Action<RequestException, int> RetryCallback;
        }

        private static Request Snapshot(RequestHelper options, HttpMethod method)
        {
            return new Request
            {
                Method = method,
                Uri = Redirect(options.Uri),
                Body = options.Body != null ? JsonUtility.ToJson(options.Body) : null,
                Headers = options.Headers != null ? new List<KeyValuePair<string, string>>(options.Headers) : new List<KeyValuePair<string, string>>(),
                EnableDebug = options.EnableDebug,
                Retries = options.Retries,
                RetrySecondsDelay = options.RetrySecondsDelay,
                RetryOnlyOnNetworkErrors = options.RetryCallbackOnlyOnNetworkErrors,
                RetryCallback = options.RetryCallback,
            };
        }

        /// <summary>Sends requests for the code's backend to GAME_BACKEND_URL when it is set.</summary>
        private static string Redirect(string uri)
        {
            string target = Environment.GetEnvironmentVariable("GAME_BACKEND_URL");
            if (string.IsNullOrEmpty(target) || !IsCodeBackend(uri))
            {
                return uri;
            }
            return target.TrimEnd('/') + uri.Substring(CodeBackend.Length);
        }

        private static bool IsCodeBackend(string uri)
        {
            if (uri == null || !uri.StartsWith(CodeBackend, StringComparison.OrdinalIgnoreCase))
            {
                return false;
            }
            return uri.Length == CodeBackend.Length || uri[CodeBackend.Length] == '/' || uri[CodeBackend.Length] == '?';
        }

        private static void Send(Request request, Action<ResponseHelper> onSuccess, Action<RequestException> onError)
        {
            Task.Run(async () =>
            {
                int retries = 0;
                while (true)
                {
                    (ResponseHelper response, RequestException error) = await Attempt(request);
                    if (request.EnableDebug)
                    {
                        string outcome = error == null ? response.StatusCode.ToString() : error.Message;
                        Engine.Post(() => Debug.Log("RestClient " + request.Method + " " + request.Uri + ": " + outcome));
                    }
                    if (error == null)
                    {
                        Engine.Post(() => onSuccess(response));
                        return;
                    }
                    if (retries < request.Retries && (!request.RetryOnlyOnNetworkErrors || error.IsNetworkError))
                    {
                        retries++;
                        await WaitBeforeRetry(request, error, retries);
                        continue;
                    }
                    Engine.Post(() => onError(error));
                    return;
                }
            });
        }

        /// <summary>
        /// Calls RetryCallback on the main loop, then waits RetrySecondsDelay of game time (as a
        /// coroutine's WaitForSeconds would) or of real time, whichever passes first.
        /// </summary>
        private static async Task WaitBeforeRetry(Request request, RequestException error, int retry)
        {
            float delay = Math.Max(0f, request.RetrySecondsDelay);
            float callbackTime = float.NaN;
            Engine.Post(() =>
            {
                Volatile.Write(ref callbackTime, Time.time);
                request.RetryCallback?.Invoke(error, retry);
            });
            var realTime = System.Diagnostics.Stopwatch.StartNew();
            while (realTime.Elapsed.TotalSeconds < delay)
            {
                float since = Time.time - Volatile.Read(ref callbackTime);
                if (since >= delay)
                {
                    return;
                }
                await Task.Delay(1);
            }
        }

        private static async Task<(ResponseHelper, RequestException)> Attempt(Request request)
        {
            if (IsCodeBackend(request.Uri))
            {
                return (null, new RequestException("Cannot resolve destination host", true, ""));
            }
            try
            {
                using var message = new HttpRequestMessage(request.Method, request.Uri);
                if (request.Body != null)
                {
                    message.Content = new StringContent(request.Body, Encoding.UTF8, "application/json");
                }
                foreach (KeyValuePair<string, string> header in request.Headers)
                {
                    if (!message.Headers.TryAddWithoutValidation(header.Key, header.Value) && message.Content != null)
                    {
                        message.Content.Headers.Remove(header.Key);
                        message.Content.Headers.TryAddWithoutValidation(header.Key, header.Value);
                    }
                }
                using var timeout = new CancellationTokenSource(Timeout);
                using HttpResponseMessage answer = await Http.SendAsync(message, timeout.Token);
                string text = await answer.Content.ReadAsStringAsync(timeout.Token);
                long status = (long)answer.StatusCode;
                if (status >= 400)
                {
                    return (null, new RequestException("HTTP/1.1 " + status + " " + answer.ReasonPhrase, false, text));
                }
                return (new ResponseHelper(status, text), null);
            }
            catch (HttpRequestException networkError)
            {
                return (null, new RequestException(networkError.Message, true, ""));
            }
            catch (OperationCanceledException)
            {
                return (null, new RequestException("Request timeout", true, ""));
            }
            catch (Exception otherError)
            {
                return (null, new RequestException(otherError.Message));
            }
        }
    }
}
