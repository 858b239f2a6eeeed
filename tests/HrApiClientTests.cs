/*
 * Exercises the HR API client against an HttpListener on a free local port. Each test arms Answer
 * with a status and JSON body, makes one call through the client or a service built on it, and
 * then inspects the captured request and the result. The constructor starts the listener and
 * initializes the client with the base address, a timeout of 30 and the JSON content type. It also
 * sets the static session token, which Dispose clears, so tests share that static state.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Text;
using DALBEREN.Data.Interface;
using Siemens.EvraVik.API.Model.Identity;
using Siemens.EvraVik.HR.API.Communication.ClientApiRequestService;
using Siemens.EvraVik.HR.API.Communication.Services;
using Xunit;

namespace Tests
{
    // The HR API client's requests that the service makes, answered by a listener with the status and body a test sets.
    public sealed class HrApiClientTests : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly HttpClientApiRequestService client = new HttpClientApiRequestService();
        private readonly string baseAddress = "http://localhost:" + WcfHelperTests.FreePort();
        /// <summary>
        /// Set inside the listener callback before the response is closed, so it is filled in by
        /// the time the client call returns.
        /// </summary>
        private HttpListenerRequest request;

        public HrApiClientTests()
        {
            listener.Prefixes.Add(baseAddress + "/");
            listener.Start();
            client.Initialize(baseAddress, 30, "application/json");
            AuthenticationInfo.Token = "session-token-1";
        }

        /// <summary>Answers the next request with the status and body.</summary>
        private void Answer(HttpStatusCode status, string body)
        {
            // Only one context is taken per call, so a test must arm Answer before each request it
            // sends; a second request with no new Answer gets no reply.
            listener.GetContextAsync().ContinueWith(t =>
            {
                request = t.Result.Request;
                var bytes = Encoding.UTF8.GetBytes(body);
                t.Result.Response.StatusCode = (int)status;
                t.Result.Response.OutputStream.Write(bytes, 0, bytes.Length);
                t.Result.Response.Close();
            });
        }

        [Fact]
        public void SubscribeSendsTheSessionTokenInTheHeaderOnly()
        {
            Answer(HttpStatusCode.OK, "{\"Url\":\"http://localhost:8744/\"}");
            Assert.Equal("http://localhost:8744/", new MessageSubscriptionService(client).Subscribe(SubscriptionTypes.Employee).Url);
            // The session token goes in the Authorization header as it is, and the next check
            // keeps it out of the URL.
            Assert.Equal("session-token-1", request.Headers["Authorization"]);
            Assert.DoesNotContain("session-token", request.RawUrl);
        }

        [Fact]
        public void AnErrorStatusGivesItsDetailsForARawBodyTooAndASaveGivesTheServersAnswer()
        {
            Answer(HttpStatusCode.NotFound, "{\"ErrorCode\":\"7\",\"Message\":\"No such cardholder\"}");
            var error = Assert.Throws<HttpRequestException>(() => client.GetWebRequest<string>(baseAddress + "/api/V1/hr/Cardholders?id=9", true));
            // The JSON error body is parsed into ErrorReponse, whose StatusCode holds the HTTP
            // status as text, here "404".
            var details = ((ApiException)error.InnerException).ErrorReponse;
            Assert.Equal(("404", "7", "No such cardholder"), (details.StatusCode, details.ErrorCode, details.Message));

            Answer(HttpStatusCode.Accepted, "{\"Token\":\"9\"}");
            // The save is sent as PUT, and the server's 202 Accepted comes back as the result's
            // status rather than as an exception.
            var saved = new SiPassCommunicationService(client).SaveEmployee(new Cardholder { Token = "9" });
            Assert.Equal(("PUT", HttpStatusCode.Accepted), (request.HttpMethod, saved.StatusCode));
        }

        public void Dispose()
        {
            listener.Close();
            AuthenticationInfo.ClearInfo();
        }
    }
}
