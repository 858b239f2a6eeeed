/*
 * Runs an ApiController through Web API's in-memory HttpServer with the library's exception
 * filter, global exception handler, exception logger and action logger. It checks the error body
 * each failure turns into. Each action throws one kind of exception, and Get reads every response
 * as BaseErrorMessage, returning status, error code and message. The constructor sets the static
 * error-code dictionary to a single 401 entry, so any other code falls back to the generic body.
 * Action logs are checked in the shared log file, so the class joins the Log4Net collection.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.Net;
using System.Net.Http;
using System.Runtime.InteropServices;
using System.ServiceModel;
using System.Threading.Tasks;
using System.Web.Http;
using System.Web.Http.ExceptionHandling;
using Siemens.EvraVik.Infrastructure;
using Siemens.EvraVik.Infrastructure.ExceptionHandling;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Derives from ErrorHandler only to reach its protected ThrowException from the controller.
    /// </summary>
    public class InfraErrors : ErrorHandler
    {
        public static void Throw(string code) => ThrowException(code);
    }

    /// <summary>
    /// Echo's request body; every property except Name and City must be kept out of the action log.
    /// </summary>
    public class Account
    {
        public string Name { get; set; }
        public string Token { get; set; }
        public string Password { get; set; }
        public int Pin { get; set; }
        public string DateOfBirth { get; set; }
        public string City { get; set; }
        public long CardNumber { get; set; }
    }

    // Each action of the controller fails its own way.
    [ActionLogger]
    public class InfraController : ApiController
    {
        /// <summary>
        /// ThrowException looks the code up in ErrorCodeDictionary and the matching entry becomes
        /// the response; the return is never reached.
        /// </summary>
        [HttpGet, ExceptionFilter] public string Fault(string id) { InfraErrors.Throw(id); return null; }
        [HttpGet, ExceptionFilter] public string Timeout() => throw new TimeoutException();
        [HttpGet, ExceptionFilter] public string Argument() => throw new ArgumentNullException("id");
        [HttpGet, ExceptionFilter] public string Unknown() => throw new InvalidOperationException();
        [HttpGet, ExceptionFilter] public string Endpoint() => throw new EndpointNotFoundException();
        [HttpGet, ExceptionFilter] public string Com() => throw new COMException();
        [HttpGet, ExceptionFilter] public string SqlCe() => throw new SqlCeException("locked");
        /// <summary>
        /// Throws the same exception as Timeout but has no filter, so both paths can be compared.
        /// </summary>
        [HttpGet] public string Unfiltered() => throw new TimeoutException();
        [HttpPost] public Account Echo(Account account) => account;
    }

    // Web API 5.2.9's in-memory HttpServer with the Infrastructure library's error handling and action logging.
    [Collection("Log4Net")]
    public class InfrastructureWebApiTests
    {
        private readonly HttpClient client;

        public InfrastructureWebApiTests()
        {
            TestLog.Ensure();
            // The dictionary is static and reset by every constructor, so each test sees only this
            // one entry.
            ErrorHandler.ErrorCodeDictionary = new Dictionary<string, ErrorMessage>
            {
                { "401", new ErrorMessage { StatusCode = HttpStatusCode.Unauthorized, ErrorCode = "401", Message = "Session expired" } }
            };
            var config = new HttpConfiguration();
            // The {action} segment selects the method by name; in Fault/401 the 401 binds to id.
            config.Routes.MapHttpRoute("api", "api/{controller}/{action}/{id}", new { id = RouteParameter.Optional });
            // Only one IExceptionHandler can be in place, so the default is replaced; exception
            // loggers form a list, so this one is added.
            config.Services.Replace(typeof(IExceptionHandler), new GlobalExceptionHandler());
            config.Services.Add(typeof(IExceptionLogger), new ErrorLogger());
            // The HttpServer acts as the client's handler, so requests never touch a socket;
            // relative paths resolve against the base address, whose trailing slash keeps "infra"
            // in them.
            client = new HttpClient(new HttpServer(config)) { BaseAddress = new Uri("http://localhost/api/infra/") };
        }

        private async Task<(HttpStatusCode, string, string)> Get(string path)
        {
            var response = await client.GetAsync(path);
            // Every failure, filtered or not, must read as BaseErrorMessage; any other body shape
            // would leave the code and message null.
            var body = await response.Content.ReadAsAsync<BaseErrorMessage>();
            return (response.StatusCode, body.ErrorCode, body.Message);
        }

        [Fact]
        public async Task ExceptionsBecomeTheUniformErrorBodyAndAreLogged()
        {
            Assert.Equal((HttpStatusCode.Unauthorized, "401", "Session expired"), await Get("Fault/401"));
            // TimeoutException gives 408 with code 501; ArgumentNullException gives 500 with 503;
            // any other exception gives 500 with 500.
            Assert.Equal((HttpStatusCode.RequestTimeout, "501", GlobalErrorMessage.OperationTimedOut), await Get("Timeout"));
            Assert.Equal((HttpStatusCode.InternalServerError, "503", GlobalErrorMessage.InvalidArguments), await Get("Argument"));
            Assert.Equal((HttpStatusCode.InternalServerError, "500", GlobalErrorMessage.InternalServerError), await Get("Unknown"));
            // Without the filter the exception reaches HttpServer's top-level catch and GlobalExceptionHandler.
            Assert.Equal((HttpStatusCode.RequestTimeout, "501", GlobalErrorMessage.OperationTimedOut), await Get("Unfiltered"));
            // ErrorLogger writes an INFO line holding the request URI, the status name and the
            // reason phrase, separated by commas.
            Assert.Contains(TestLog.Lines(), l => l.StartsWith("INFO Siemens.EvraVik.Infrastructure.ExceptionHandling.ErrorLogger - ")
                && l.Contains("http://localhost/api/infra/Timeout,RequestTimeout,Request Timeout,"));
        }

        [Fact]
        public async Task UnknownCodesAndOtherExceptionKindsFollowTheGlobalMap()
        {
            // 999 is not in the dictionary, so the generic 500 body comes back.
            Assert.Equal((HttpStatusCode.InternalServerError, "500", "Internal server error"), await Get("Fault/999"));
            Assert.Equal((HttpStatusCode.NotFound, "502", GlobalErrorMessage.NotFound), await Get("Endpoint"));
            Assert.Equal((HttpStatusCode.InternalServerError, "504", GlobalErrorMessage.ComException), await Get("Com"));
            Assert.Equal((HttpStatusCode.InternalServerError, "505", GlobalErrorMessage.SqlCeError), await Get("SqlCe"));
        }

        [Fact]
        public async Task ActionLoggerLogsArgumentsAndResponseWithoutSensitiveFields()
        {
            var account = new Account { Name = "ann", Token = "tok-secret", Password = "pw-secret", Pin = 4321, DateOfBirth = "1990-01-02", CardNumber = 987654, City = "Zug" };
            var response = await client.PostAsJsonAsync("Echo", account);
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);

            var log = string.Join("\n", TestLog.Lines());
            // The argument is logged as indented JSON with lower-case names; sensitive properties
            // are cut out with their values, leaving the lone comma after name.
            Assert.Contains("| OnActionExecuting | Infra,Echo,/api/infra/Echo,Tests.Account-{\n  \"name\": \"ann\",\n  ,", log);
            Assert.Contains("| OnActionExecuted | Infra,Echo,/api/infra/Echo,Tests.Account-{\n  \"name\": \"ann\",", log);
            // The card number, last in the object, is cut out with its value.
            Assert.Contains("\"city\": \"Zug\",\n  \n},OK,OK", log);
            // No sensitive value may appear anywhere in the log, neither from the request nor from
            // the echoed response.
            foreach (var secret in new[] { "tok-secret", "pw-secret", "4321", "1990-01-02", "987654" })
                Assert.DoesNotContain(secret, log);
        }
    }
}
