/*
 * Sends GET, POST, PUT and DELETE requests to a gateway under the base address plus "/app/v2/" and
 * turns every response into an HttpClientResult. Each client it uses carries the subscription key
 * header, a timeout and optional user agent and car type headers, all set by PrepareHttpClient.
 * GetAsync reuses one client made in the constructor, while DeleteAsync, PostAsync and PutAsync
 * each take a new client from the factory and dispose it afterwards. A response body must be a
 * serialized HttpClientResult, and network failures, timeouts and cancellations come back as
 * results, not exceptions.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using System.Diagnostics;
using MIDAVO.Digital.Global.Core.Common.Extensions;
using System.Web;
using System.Collections.Generic;

namespace MIDAVO.Digital.Global.Core.Common.Shared.DataAccess
{
    public class ApimHttpClient : IHttpClient
    {
        /// <summary>
        /// Built once in the constructor and used only by GetAsync; this class does not dispose it.
        /// </summary>
        private readonly HttpClient _httpClient;
        private readonly Func<HttpClient> _httpClientFactory;
        private readonly string _userAgent;
        private readonly string _xCarType;

        public ApimHttpClient(string baseUri, string subscriptionKey, string userAgent, string xCarType, Func<HttpClient> httpClientFactory)
        {
            // The base address must not end with a slash, since "/app/v2/" is appended as it
            // stands.
            BaseApiUri = baseUri + "/app/v2/";
            SubscriptionKey = subscriptionKey;
            _userAgent = userAgent;
            _xCarType = xCarType;

            // Because a null factory throws here, the null checks on the factory further on never
            // change anything; only a factory that returns null falls back to a new HttpClient.
            _httpClientFactory = httpClientFactory ?? throw new ArgumentNullException(nameof(httpClientFactory));
            // The RequestTimeout initializer runs before the constructor body, so this client gets
            // the 30 second default, and later changes to RequestTimeout only reach clients
            // created afterwards.
            _httpClient = PrepareHttpClient(_httpClientFactory?.Invoke() ?? new HttpClient());
        }

        private string BaseApiUri { get; }
        private string SubscriptionKey { get; }
        /// <summary>
        /// When set to null, a client keeps the timeout it already has.
        /// </summary>
        public TimeSpan? RequestTimeout { get; set; } = TimeSpan.FromSeconds(30);

        /// <summary>
        /// Sends a DELETE request, with the body as plain UTF-8 text if given, and turns the
        /// response into a result.
        /// </summary>
        public async Task<HttpClientResult> DeleteAsync(string url, string body)
        {
            HttpClientResult result;
            using (var client = CreateHttpClient())
            {
                var apiUrl = new Uri(BaseApiUri);
                apiUrl = apiUrl.Append(url);
                try
                {
                    // A null or empty body sends no content at all.
                    var req = new HttpRequestMessage()
                    {
                        Content = string.IsNullOrEmpty(body) ? null : new StringContent(body, Encoding.UTF8),
                        Method = HttpMethod.Delete,
                        RequestUri = apiUrl,
                        Version = HttpVersion.Version11
                    };

                    // SendAsync does not throw on error statuses such as 404 or 500; those
                    // responses go through the body handling below like any other.
                    var response = await client.SendAsync(req);

                    var resultContent = await response.Content.ReadAsStringAsync();
                    // A non-empty body must itself be a serialized HttpClientResult; plain text or
                    // broken JSON gives an Error result.
                    if (!string.IsNullOrEmpty(resultContent))
                    {
                        result = Deserialize(resultContent);
                    }
                    else
                    {
                        // An empty body stores Ok for a success status and SilentError otherwise.
                        result = new HttpClientResult(response.IsSuccessStatusCode ? ResultStatus.Ok : ResultStatus.SilentError, "no content in response message", String.Empty);
                    }

                    // A body of JSON null turns into a null result, which is returned as null
                    // without a status code.
                    if (result != null)
                    {
                        result.HttpStatusCode = response.StatusCode;
                    }
                }
                catch (HttpRequestException hex)
                {
                    // HttpRequestException covers failures such as DNS or connection errors and is
                    // reported as SilentError with its message.
                    result = new HttpClientResult(ResultStatus.SilentError, "HttpRequestException exception occurs. error:= " + hex.Message, String.Empty);
                }
                catch (Exception ex)
                {
                    var exType = ex.GetType();
                    // HttpClient reports its own timeout as a TaskCanceledException, so a request
                    // longer than RequestTimeout ends up here as Cancelled.
                    if (ex is TaskCanceledException
                        || ex is System.TimeoutException
                        || ex is OperationCanceledException)
                    {
                        result = new HttpClientResult(ResultStatus.Cancelled, $@"{exType.FullName} occurs while try to access the url [{apiUrl}]. (GET)", String.Empty);
                    }
                    else if (ex is SocketException)
                    {
                        result = new HttpClientResult(ResultStatus.Cancelled, $@"{exType.FullName} occurs while try to access the url [{apiUrl}]. (GET)", String.Empty);
                    }
                    else if (ex is WebException)
                    {
                        result = new HttpClientResult(ResultStatus.Cancelled, $@"{exType.FullName} occurs while try to access the url [{apiUrl}]. (GET)", String.Empty);
                    }
                    else if (IsJavaException(ex))
                    {
                        result = new HttpClientResult(ResultStatus.Cancelled, $@"{exType.FullName} occurs while try to access the url [{apiUrl}]. (GET)", String.Empty);
                    }
                    else
                    {
                        // Any other exception type goes to the caller.
                        throw;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Sends a GET request on the shared client and writes a timing trace of the call to the
        /// console.
        /// </summary>
        public async Task<HttpClientResult> GetAsync(string url)
        {
            var sw = Stopwatch.StartNew();
            // Collects steps stamped with elapsed milliseconds, such as "0 - GET users" and then
            // "152 - GET DONE users".
            var m = new List<string>();
            m.Add($"{sw.ElapsedMilliseconds} - GET {url}");

            var apiUrl = new Uri(BaseApiUri).Append(url);
            HttpClientResult result;
            try
            {
                var reqMessage = new HttpRequestMessage(HttpMethod.Get, apiUrl)
                {
                    Version = HttpVersion.Version11
                };

                HttpResponseMessage response = await _httpClient.SendAsync(reqMessage);

                var resultContent = await response.Content.ReadAsStringAsync();
                if (!string.IsNullOrEmpty(resultContent))
                {
                    result = Deserialize(resultContent);
                }
                else
                {
                    // Here an empty body gives an Error result whatever the HTTP status is.
                    result = new HttpClientResult(ResultStatus.Error, "no content in response message", String.Empty);
                }

                if (result != null)
                {
                    result.HttpStatusCode = response.StatusCode;
                }
                m.Add($"{sw.ElapsedMilliseconds} - GET DONE {url}");
            }
            catch (HttpRequestException hex)
            {
                m.Add($"{sw.ElapsedMilliseconds} - GET ReqException {url}");
                result = new HttpClientResult(ResultStatus.SilentError, "HttpRequestException exception occurs. error:= " + hex.Message, String.Empty);
            }
            catch (Exception ex)
            {
                var exType = ex.GetType();
                if (ex is TaskCanceledException
                    || ex is System.TimeoutException
                    || ex is OperationCanceledException)
                {
                    result = new HttpClientResult(ResultStatus.Cancelled, $@"{exType.FullName} occurs while try to access the url [{apiUrl}]. (GET)", String.Empty);
                }
                else if (ex is SocketException)
                {
                    result = new HttpClientResult(ResultStatus.Cancelled, $@"{exType.FullName} occurs while try to access the url [{apiUrl}]. (GET)", String.Empty);
                }
                else if (ex is WebException)
                {
                    result = new HttpClientResult(ResultStatus.Cancelled, $@"{exType.FullName} occurs while try to access the url [{apiUrl}]. (GET)", String.Empty);
                }
                else if (IsJavaException(ex))
                {
                    result = new HttpClientResult(ResultStatus.Cancelled, $@"{exType.FullName} occurs while try to access the url [{apiUrl}]. (GET)", String.Empty);
                }
                else
                {
                    throw;
                }
            }
            finally
            {
                // This runs before a rethrown exception leaves the method, so the trace is printed
                // on every path.
                Console.WriteLine("###############" + String.Join("#", m));
                sw.Stop();
            }

            return result;
        }

        /// <summary>
        /// Sends the content as a UTF-8 JSON POST on a new client and turns the response into a
        /// result.
        /// </summary>
        public async Task<HttpClientResult> PostAsync(string url, string content)
        {
            HttpClientResult result;
            using (var client = CreateHttpClient())
            {
                var apiUrl = new Uri(BaseApiUri);
                apiUrl = apiUrl.Append(url);
                try
                {
                    // StringContent throws on null content, and since ArgumentNullException is not
                    // among the handled types below, it goes to the caller.
                    var reqMessage = new HttpRequestMessage(HttpMethod.Post, apiUrl)
                    {
                        Content = new StringContent(content, Encoding.UTF8, "application/json"),
                        Version = HttpVersion.Version11
                    };

                    var response = await client.SendAsync(reqMessage);

                    var resultContent = await response.Content.ReadAsStringAsync();
                    if (!string.IsNullOrEmpty(resultContent))
                    {
                        result = Deserialize(resultContent);
                    }
                    else
                    {
                        // An empty body gives an Error result, as in GetAsync.
                        result = new HttpClientResult(ResultStatus.Error, "no content in response message", String.Empty);
                    }
                    if (result != null)
                    {
                        result.HttpStatusCode = response.StatusCode;
                    }
                }
                catch (HttpRequestException hex)
                {
                    result = new HttpClientResult(ResultStatus.SilentError, "HttpRequestException exception occurs. error:= " + hex.Message, String.Empty);
                }
                catch (Exception ex)
                {
                    var exType = ex.GetType();
                    if (ex is TaskCanceledException
                        || ex is System.TimeoutException
                        || ex is OperationCanceledException)
                    {
                        result = new HttpClientResult(ResultStatus.Cancelled, $@"{exType.FullName} occurs while try to access the url [{apiUrl}]. (GET)", String.Empty);
                    }
                    else if (ex is SocketException)
                    {
                        result = new HttpClientResult(ResultStatus.Cancelled, $@"{exType.FullName} occurs while try to access the url [{apiUrl}]. (GET)", String.Empty);
                    }
                    else if (ex is WebException)
                    {
                        result = new HttpClientResult(ResultStatus.Cancelled, $@"{exType.FullName} occurs while try to access the url [{apiUrl}]. (GET)", String.Empty);
                    }
                    else if (IsJavaException(ex))
                    {
                        result = new HttpClientResult(ResultStatus.Cancelled, $@"{exType.FullName} occurs while try to access the url [{apiUrl}]. (GET)", String.Empty);
                    }
                    else
                    {
                        throw;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Works like PostAsync but sends a PUT request.
        /// </summary>
        public async Task<HttpClientResult> PutAsync(string url, string content)
        {
            HttpClientResult result;
            using (var client = CreateHttpClient())
            {
                var apiUrl = new Uri(BaseApiUri);
                apiUrl = apiUrl.Append(url);
                try
                {
                    var reqMessage = new HttpRequestMessage(HttpMethod.Put, apiUrl)
                    {
                        Content = new StringContent(content, Encoding.UTF8, "application/json"),
                        Version = HttpVersion.Version11
                    };

                    var response = await client.SendAsync(reqMessage);

                    var resultContent = await response.Content.ReadAsStringAsync();
                    if (!string.IsNullOrEmpty(resultContent))
                    {
                        result = Deserialize(resultContent);
                    }
                    else
                    {
                        result = new HttpClientResult(ResultStatus.Error, "no content in response message", String.Empty);
                    }
                    if (result != null)
                    {
                        result.HttpStatusCode = response.StatusCode;
                    }
                }
                catch (HttpRequestException hex)
                {
                    result = new HttpClientResult(ResultStatus.SilentError, "HttpRequestException exception occurs. error:= " + hex.Message, String.Empty);
                }
                catch (Exception ex)
                {
                    var exType = ex.GetType();
                    if (ex is TaskCanceledException
                        || ex is System.TimeoutException
                        || ex is OperationCanceledException)
                    {
                        result = new HttpClientResult(ResultStatus.Cancelled, $@"{exType.FullName} occurs while try to access the url [{apiUrl}]. (GET)", String.Empty);
                    }
                    else if (ex is SocketException)
                    {
                        result = new HttpClientResult(ResultStatus.Cancelled, $@"{exType.FullName} occurs while try to access the url [{apiUrl}]. (GET)", String.Empty);
                    }
                    else if (ex is WebException)
                    {
                        result = new HttpClientResult(ResultStatus.Cancelled, $@"{exType.FullName} occurs while try to access the url [{apiUrl}]. (GET)", String.Empty);
                    }
                    else if (IsJavaException(ex))
                    {
                        result = new HttpClientResult(ResultStatus.Cancelled, $@"{exType.FullName} occurs while try to access the url [{apiUrl}]. (GET)", String.Empty);
                    }
                    else
                    {
                        throw;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Each call gives a new client that the caller owns and must dispose.
        /// </summary>
        private HttpClient CreateHttpClient()
        {
            var client = _httpClientFactory?.Invoke() ?? new HttpClient();
            return PrepareHttpClient(client);
        }

        /// <summary>
        /// Headers are appended, not replaced, so a client prepared twice, for example one that the
        /// factory hands out more than once, carries each header twice.
        /// </summary>
        private HttpClient PrepareHttpClient(HttpClient httpClient)
        {
            if (httpClient != null)
            {
                if (RequestTimeout.HasValue)
                {
                    httpClient.Timeout = RequestTimeout.Value;
                }

                // Every request carries the subscription key header, even when the key is null or
                // empty.
                httpClient.DefaultRequestHeaders.Add(Const.ApimHttpClientSubscriptionKeyHeader, SubscriptionKey);

                if (!string.IsNullOrEmpty(_userAgent))
                {
                    try
                    {
                        // URL-encoding keeps the value to plain header characters, so "My App 1.0"
                        // is sent as "My+App+1.0".
                        var encodedUserAgent = HttpUtility.UrlEncode(_userAgent);
                        // Any failure while adding the header is swallowed, so a bad value only
                        // leaves the header out.
                        httpClient.DefaultRequestHeaders.TryAddWithoutValidation(Const.HeaderUserAgent, encodedUserAgent);
                    }
                    catch (Exception)
                    {
                    }
                }

                if (!string.IsNullOrEmpty(_xCarType))
                {
                    try
                    {
                        // This Add validates the value, and a value it rejects is dropped without
                        // an error.
                        httpClient.DefaultRequestHeaders.Add(Const.XCarType, _xCarType);
                    }
                    catch (Exception)
                    {
                    }
                }
            }

            return httpClient;
        }

        /// <summary>
        /// A body that is not JSON, such as a gateway's error page, gives an Error result instead
        /// of an exception.
        /// </summary>
        private static HttpClientResult Deserialize(string resultContent)
        {
            try
            {
                // Json.NET builds the result through its only constructor, matching the JSON names
                // status, message and data to its parameters without regard to case.
                return JsonConvert.DeserializeObject<HttpClientResult>(resultContent);
            }
            catch (JsonException jex)
            {
                return new HttpClientResult(ResultStatus.Error, "unreadable content in response message. error:= " + jex.Message, String.Empty);
            }
        }

        /// <summary>
        /// Checks the exception's type name, so exception types from a Java runtime binding, which
        /// the catch blocks cannot name directly, are still treated as transport failures.
        /// </summary>
        private bool IsJavaException(Exception exception)
        {
            var result = false;
            if (exception != null)
            {
                var exType = exception.GetType();
                if (!string.IsNullOrEmpty(exType?.FullName))
                {
                    var fullName = exType.FullName.ToLower();
                    // For example, a type named "Java.Net.SocketTimeoutException" lowercases to
                    // "java.net.sockettimeoutexception", which contains "java." and so returns
                    // true.
                    result = fullName.Contains("java.") || fullName.Contains("javax.");
                }
            }

            return result;
        }
    }
}
