extern alias MonoFormatting;
using MonoFormatting::System.Net.Http; // PostAsJsonAsync, PutAsJsonAsync, ReadAsAsync
using System;
using System.Globalization;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using System.Collections.Generic;
using Siemens.EvraVik.HR.API.Communication.Interfaces;

namespace Siemens.EvraVik.HR.API.Communication.ClientApiRequestService
{
    /// <summary>
    /// Public class to process REST API requests of type GET, POST, PUT, DELETE.
    /// </summary>
    public class HttpClientApiRequestService : IClientApiReqestService
    {
        private string _baseAddress;
        private int _webTimeout;
        private string _headerMediaType;

        /// <summary>Property that gets the base address set in the adapter configuration file</summary>
        public string BaseAddress { get => _baseAddress; set => _baseAddress = value; }

        /// <summary>Method to initialize the Http Client API Service per SiPass-HR</summary>
        public void Initialize(string baseAddr, int timeout, string headerMediaType)
        {
            _baseAddress    = baseAddr;
            _webTimeout     = timeout;
            _headerMediaType = headerMediaType;
        }
         
        /// <summary>Method to post a Web Request as per the API URL and payloads</summary>
        public HttpResponseMessage PostWebRequest<T>(string resource, T payload)
        {
            return PostWebRequest<T>(resource, new Dictionary<string, string>(), payload);
        }

        /// <summary>Method to post a Web Request as per the API URL and payloads</summary>
        public HttpResponseMessage PostWebRequest<T>(string resource, IReadOnlyDictionary<string, string> dicReqHeaders, T payload)
        {
            try
            {
                //// Rather than making the async call a blocking call directly, the asynchoronous pattern with task is used here. 
                //// The scheduler is not queueing and executing work on the current thread.
                //// to ensure there is no deadlock

                return Task.Run<HttpResponseMessage>(() => PostAsyncHttpRequest(resource, dicReqHeaders, payload)).Result;
            }
            catch (AggregateException s)
            {
                HandleAggregateException(s);
            }
            // Reached only when HandleAggregateException finds no HttpRequestException or
            // TaskCanceledException to rethrow, so callers must expect null.
            return null;
        }

        /// <summary>
        /// Each call builds and disposes its own HttpClient, so headers, base address and timeout
        /// never carry over from one request to the next.
        /// </summary>
        private async Task<HttpResponseMessage> PostAsyncHttpRequest<T>(string resource, IReadOnlyDictionary<string, string> dicReqHeaders, T payload)
        {
            using (var postcancellationTokenSource = new CancellationTokenSource())
            {
                var cancellationToken = postcancellationTokenSource.Token;
                using (HttpClient httpclient = new HttpClient())
                {
                    // The timeout is read in seconds, so a configured value of 30 gives
                    // TimeSpan.FromSeconds(30); a value of 0 or below makes the HttpClient Timeout
                    // setter throw.
                    httpclient.Timeout = TimeSpan.FromSeconds(_webTimeout);
                    AddHeaderValue(httpclient, resource);
                    HttpResponseMessage response = await httpclient.PostAsJsonAsync(resource, payload, cancellationToken);
                    // A non-success status throws here, so the caller gets either a success
                    // response or an HttpRequestException wrapped in an AggregateException by
                    // Task.Run.
                    CheckForError(response, false);
                    return response;
                }
            }
        }

        private void AddHeaderValue(HttpClient client, string resource)
        {
            CreaetHeaderAttributes(client);
            // The authentication resource is compared with a current-culture, case-insensitive
            // match; any other resource gets the session token in the Authorization header.
            if (!resource.Equals("api/V1/hr/authentication", StringComparison.CurrentCultureIgnoreCase))
            {
                client.DefaultRequestHeaders.Add("Authorization", AuthenticationInfo.Token);
            }
            // clientUniqueId is added to every request, the authentication call included.
            client.DefaultRequestHeaders.Add("clientUniqueId", AuthenticationInfo.ClientUniqueId);
        }

        private void CreaetHeaderAttributes(HttpClient client)
        {
            // BaseAddress is read on every request, so a change made through the BaseAddress
            // property applies to the next call.
            client.BaseAddress = new Uri(_baseAddress);
            AddHeader(client);
        }

        private static void AddHeader(HttpClient client)
        {
            client.DefaultRequestHeaders.Accept.Clear();
            client.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));
        }

        /// <summary>Method to Delete a web request as per API URL</summary>
        public HttpResponseMessage DeleteWebRequest(string resource)
        {
            // A null payload makes DeleteAsyncHttpRequest take the plain DeleteAsync branch with
            // no body.
            return DeleteWebRequest<string>(resource, null);
        }

        /// <summary>Method to delete a web request as per the API URL and payload</summary>
        public HttpResponseMessage DeleteWebRequest<T>(string resource, T payload)
        {
            try
            {
                return Task.Run<HttpResponseMessage>(() => DeleteAsyncHttpRequest(resource, payload)).Result;
            }
            catch (AggregateException s)
            {
                HandleAggregateException(s);
            }
            return null;
        }

        private void HandleAggregateException(AggregateException agEx)
        {
            // The first HttpRequestException or TaskCanceledException is rethrown on its own,
            // unwrapped; if none is found, Handle rethrows the AggregateException itself.
            agEx.Handle(innerException =>
            {
                if
                    (innerException is HttpRequestException ||
                      innerException is TaskCanceledException)
                {
                    throw innerException;
                }
                return false;
            });
        }

        private async Task<HttpResponseMessage> DeleteAsyncHttpRequest<T>(string resource, T payload)
        {
            using (var cancellationTokenSource = new CancellationTokenSource())
            {
                var cancellationToken = cancellationTokenSource.Token;
                HttpResponseMessage response;
                using (HttpClient httpClient = new HttpClient())
                {
                    httpClient.Timeout = TimeSpan.FromSeconds(_webTimeout);
                    AddHeaderValue(httpClient, resource);

                    //Token shall be added to the authentication uri only.
                    if (resource.Equals("api/V1/hr/authentication", StringComparison.CurrentCultureIgnoreCase))
                    {
                       httpClient.DefaultRequestHeaders.Add("Authorization", AuthenticationInfo.Token);
                    }

                    // A non-null payload needs an explicit HttpRequestMessage because DeleteAsync
                    // cannot send a body; this branch does not pass the cancellation token.
                    if (payload != null)
                    {
                        HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Delete, resource);
                        request.Content = new StringContent(JsonConvert.SerializeObject(payload), Encoding.UTF8, "application/json");
                        response = await httpClient.SendAsync(request);
                    }
                    else
                    {
                        response = await httpClient.DeleteAsync(resource, cancellationToken);
                    }
                    CheckForError(response, false);
                }

                return response;
            }
        }

        /// <summary>Method to process the get web reqeust as per API URL</summary>
        public TR GetWebRequest<TR>(string resource)
        {
            return GetWebRequest<TR>(resource, false);
        }

        /// <summary>Method to process the get web reqeust as per API URL</summary>
        public TR GetWebRequest<TR>(string resource, bool suppressDeserialize)
        {
            TR response = default(TR);
            try
            {
                //// Rather than making the async call a blocking call directly, the asynchoronous pattern with task is used here. 
                //// The scheduler is not queueing and executing work on the current thread.
                //// to ensure there is no deadlock

                response = Task.Run<TR>(() => GetAsyncHttpRequest<TR>(resource, suppressDeserialize)).Result;
            }
            catch (AggregateException s)
            {
                s.Handle((x) =>
                {
                    if (x is HttpRequestException || x is TaskCanceledException)
                    {
                        throw x;
                    }
                    // Some other exception type thrown inside the task.
                    return false;
                });
            }
            return response;
        }

        /// <summary>Method to process the get web reqeust as per API URL</summary>
        public HttpResponseMessage GetWebRequest(string resource)
        {
            HttpResponseMessage response = null;
            try
            {
                //// Rather than making the async call a blocking call directly, the asynchoronous pattern with task is used here. 
                //// The scheduler is not queueing and executing work on the current thread.
                //// to ensure there is no deadlock

                response = Task.Run<HttpResponseMessage>(() => GetAsyncHttpRequestByteTask(resource)).Result;
            }
            catch (AggregateException s)
            {
                s.Handle((x) =>
                {
                    if (x is HttpRequestException || x is TaskCanceledException)
                    {
                        throw x;
                    }
                    // Some other exception type thrown inside the task.
                    return false;
                });
            }
            return response;
        }

        private async Task<HttpResponseMessage> GetAsyncHttpRequestByteTask(string resource)
        {
            using (var cancellationTokenSourceObject = new CancellationTokenSource())
            {
                var cancellationToken = cancellationTokenSourceObject.Token;
                using (HttpClient client = new HttpClient())
                {
                    client.Timeout = TimeSpan.FromSeconds(_webTimeout);
                    AddHeaderValue(client, resource);
                    // This path skips CheckForError, so error statuses come back as a response
                    // instead of an exception.
                    return await client.GetAsync(resource, cancellationToken);
                }
            }
        }


        private async Task<TR> GetAsyncHttpRequest<TR>(string resource, bool suppressDeserialize)
        {
            using (var cancellationTokenSourceObject = new CancellationTokenSource())
            {
                var cancellationToken = cancellationTokenSourceObject.Token;
                HttpResponseMessage response;
                using (HttpClient client = new HttpClient())
                {
                    client.Timeout = TimeSpan.FromSeconds(_webTimeout);
                    AddHeaderValue(client, resource);                    
                    // The client is disposed before the body is read; the content is already
                    // buffered, because GetAsync by default reads the whole response body before
                    // it returns.
                    response = await client.GetAsync(resource, cancellationToken);                    
                }
                return GetResult<TR>(response, suppressDeserialize);
            }
        }
        
        private TR GetResult<TR>(HttpResponseMessage response, bool suppressDeserialize)
        {
            CheckForError(response, suppressDeserialize);
            return Task.Run(() => ReadContent<TR>(response, suppressDeserialize)).Result;
        }

        private void CheckForError(HttpResponseMessage response, bool suppressDeserialize)
        {
            if (!response.IsSuccessStatusCode)
            {
                // The error body is always deserialized, whatever suppressDeserialize says for
                // the success path.
                ErrorResponse errorResponse = this.ReadContent<ErrorResponse>(response, false).Result;
                if (errorResponse == null)
                {
                    // Fallback used when the error body is empty or deserializes to null.
                    errorResponse = new ErrorResponse
                    {
                        StatusCode = "500",
                        ErrorCode = "2",
                        Message = "Internal server Error"
                    };
                }
                // GetHashCode on the status enum yields its numeric value, so NotFound becomes
                // "404"; this replaces any status code the body carried.
                errorResponse.StatusCode = response.StatusCode.GetHashCode().ToString(CultureInfo.CurrentCulture);

                throw new HttpRequestException(response.StatusCode.ToString(), new ApiException(errorResponse));
            }
        }

        private async Task<T> ReadContent<T>(HttpResponseMessage response, bool suppressDeserialize)
        {
            string jsonContent = await response.Content.ReadAsStringAsync();
            if (suppressDeserialize)
            {
                // With suppressDeserialize set, the raw body is returned as is, so T has to be
                // string or convertible from string.
                return (T)Convert.ChangeType(jsonContent, typeof(T));
            }

            return JsonConvert.DeserializeObject<T>(jsonContent);
        }

        /// <summary>Method to process the put web request as per API URL</summary>
        public HttpResponseMessage PutWebRequest<T>(string resource, T payload)
        {
            try
            {
                return Task.Run<HttpResponseMessage>(() => PutAsyncHttpRequest<T>(resource, payload)).Result;
            }
            catch (AggregateException s)
            {
                HandleAggregateException(s);
            }
            return null;
        }

        private async Task<HttpResponseMessage> PutAsyncHttpRequest<T>(string resource, T payload)
        {
            // The disposal in finally gives the same lifetime as the using blocks in the other
            // request methods.
            var cancellationTokenSource = new CancellationTokenSource();
            var cancellationToken = cancellationTokenSource.Token;
            HttpResponseMessage response = null;
            try
            {
                using (HttpClient client = new HttpClient())
                {
                    client.Timeout = TimeSpan.FromSeconds(_webTimeout);
                    AddHeaderValue(client, resource);
                    response = await client.PutAsJsonAsync(resource, payload, cancellationToken);
                    CheckForError(response, false);
                    return response;
                }
            }
            finally
            {
                cancellationTokenSource.Dispose();
            }
        }

        /// <summary>Method to process the put web request as per API URL</summary>
        public TR PutWebRequest<T, TR>(string resource, T payload)
        {
            try
            {
                return Task.Run<TR>(() => PutAsyncHttpRequest<T, TR>(resource, payload)).Result;
            }
            catch (AggregateException s)
            {
                HandleAggregateException(s);
            }
            return default(TR);
        }
         
        private async Task<TR> PutAsyncHttpRequest<T, TR>(string resource, T payload)
        {
            var cancellationTokenSource = new CancellationTokenSource();
            var cancellationToken = cancellationTokenSource.Token;
            HttpResponseMessage response = null;
            try
            {
                using (HttpClient client = new HttpClient())
                {
                    client.Timeout = TimeSpan.FromSeconds(_webTimeout);
                    AddHeaderValue(client, resource);
                    response = await client.PutAsJsonAsync(resource, payload, cancellationToken);
                    CheckForError(response, false);
                }
            }
            finally
            {
                cancellationTokenSource.Dispose();
            }

            // The body is read with the formatter extensions, not with Json.NET directly as in
            // ReadContent.
            return await ReadContentValue<TR>(response);
        }

        private static async Task<TR> ReadContentValue<TR>(HttpResponseMessage response)
        {
            return await response.Content.ReadAsAsync<TR>();
        }

        /// <summary>Method to post a web request and read the typed response</summary>
        public TR PostWebRequest<T, TR>(string resource, T payload)
        {
            HttpResponseMessage response = PostWebRequest<T>(resource, payload);
            // Null means PostWebRequest swallowed an exception that was not an HTTP or timeout
            // failure.
            if (response == null)
            {
                return default(TR);
            }
            return Task.Run<TR>(() => ReadContentValue<TR>(response)).Result;
        }
    }
}
