/*
 * Runs the Infrastructure library's pieces one after another. It sets up logging from a config
 * file, then sends requests through an in-memory Web API server whose controller throws a library
 * error code or plain exceptions, and prints each status and body. It then reads back what the
 * error logger wrote to the log file. It also reads user, token, language and client address from
 * a hand-built request. Last, it resolves a certificate-expiry provider from the library's
 * container after placing a short-lived self-signed certificate in the current user's store.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Security.Cryptography.X509Certificates;
using System.Web.Http;
using System.Web.Http.ExceptionHandling;
using Microsoft.Owin;
using Siemens.EvraVik.Infrastructure;
using Siemens.EvraVik.Infrastructure.Certificate;
using Siemens.EvraVik.Infrastructure.ExceptionHandling;
using Siemens.EvraVik.Infrastructure.Factory;
using Siemens.EvraVik.Infrastructure.Log;

namespace InfrastructureExample
{
    public class Errors : ErrorHandler
    {
        public static void Throw(string code) => ThrowException(code);
    }

    public class Login
    {
        public string User { get; set; }
        public string Password { get; set; }
    }

    /// <summary>
    /// Both attributes are on the class, so every action below goes through action logging and the
    /// exception filter.
    /// </summary>
    [ActionLogger, ExceptionFilter]
    public class ExampleController : ApiController
    {
        [HttpGet] public string Fault(string id) { Errors.Throw(id); return null; }
        [HttpGet] public string Timeout() => throw new TimeoutException();
        [HttpGet] public string Argument() => throw new ArgumentException("id");
        [HttpGet] public string Unknown() => throw new InvalidOperationException();
        [HttpPost] public Login Echo(Login login) => login;
    }

    // The Infrastructure library at work on input made here (SiPassServiceMonitor is left out: Mono has no service control manager).
    public static class Program
    {
        public static void Main()
        {
            Console.WriteLine("Logging (log4net.config):");
            LogManager.Intialize("log4net.config");
            var log = LogManager.GetLogger(typeof(Program));
            log.Debug("debug"); log.Info("info"); log.Warning("warning"); log.Error("error"); log.Fatal("fatal");

            Console.WriteLine("Web API errors (in-memory HttpServer):");
            // Only code "401" is in the dictionary, so Fault/401 exercises a known code and
            // Fault/999 an unknown one.
            ErrorHandler.ErrorCodeDictionary = new Dictionary<string, ErrorMessage>
            {
                { "401", new ErrorMessage { StatusCode = HttpStatusCode.Unauthorized, ErrorCode = "401", Message = "Session expired" } }
            };
            var config = new HttpConfiguration();
            config.Routes.MapHttpRoute("api", "api/{controller}/{action}/{id}", new { id = RouteParameter.Optional });
            config.Services.Replace(typeof(IExceptionHandler), new GlobalExceptionHandler());
            config.Services.Add(typeof(IExceptionLogger), new ErrorLogger());
            // With HttpServer as the client's handler, each request runs through the Web API
            // pipeline in process, with no socket. The trailing slash on BaseAddress matters:
            // "Fault/401" then resolves to /api/example/Fault/401, which the route maps to
            // controller example, action Fault, id 401. Without the slash, the "example" segment
            // would be replaced.
            var client = new HttpClient(new HttpServer(config)) { BaseAddress = new Uri("http://localhost/api/example/") };
            foreach (var path in new[] { "Fault/401", "Fault/999", "Timeout", "Argument", "Unknown" })
            {
                var response = client.GetAsync(path).Result;
                Console.WriteLine($"  GET {path}: {(int)response.StatusCode} {response.Content.ReadAsStringAsync().Result}");
            }
            Console.WriteLine("  ErrorLogger wrote (first fields):");
            // The log file name and the "INFO ErrorLogger" prefix depend on the appender and
            // layout in log4net.config. Only the first three comma-separated fields of each
            // matching line are printed.
            foreach (var line in File.ReadLines(AppDomain.CurrentDomain.BaseDirectory + "InfrastructureExample.log").Where(l => l.StartsWith("INFO ErrorLogger")))
                Console.WriteLine("    " + string.Join(",", line.Split(',').Take(3)));
            Console.WriteLine("Action logging of a POST with a password:");
            client.PostAsJsonAsync("Echo", new Login { User = "ann", Password = "secret" }).Wait();

            Console.WriteLine("Request helpers:");
            var request = new HttpRequestMessage();
            request.Headers.Add("UserName", "ann");
            // TryAddWithoutValidation stores "abc:xyz" as given, whereas Add would first parse it
            // as an Authorization header value.
            request.Headers.TryAddWithoutValidation("Authorization", "abc:xyz");
            Console.WriteLine($"  user '{Helper.GetUserName(request)}', token '{Helper.GetToken(request)}', language '{Helper.GetLanguage(request)}', " +
                              $"address without OWIN '{ValidationHelper.GetIpAddress(request)}'");
            // MS_OwinContext is the request property under which Web API's OWIN hosting keeps its
            // context, and server.RemoteIpAddress is the OWIN environment key for the caller's
            // address. Together they make the request look as if it came in through OWIN.
            request.Properties["MS_OwinContext"] = new OwinContext(new Dictionary<string, object> { { "server.RemoteIpAddress", "127.0.0.1" } });
            Console.WriteLine($"  address with OWIN '{ValidationHelper.GetIpAddress(request)}', IsNUmeric(\"42\") {ValidationHelper.IsNUmeric("42")}");

            Console.WriteLine("Certificate expiry (a certificate valid 3 days, made by openssl, in CurrentUser/My):");
            var file = Path.GetTempFileName();
            // The private key goes to /dev/null and the certificate is written as DER to a
            // temporary file, so the store gets a certificate with no private key. WaitForExit
            // ensures the file is complete before it is read.
            Process.Start(new ProcessStartInfo("openssl", "req -x509 -newkey ec -pkeyopt ec_paramgen_curve:prime256v1 -nodes -keyout /dev/null " +
                $"-subj /CN=InfrastructureExampleClient -days 3 -outform DER -out {file}") { UseShellExecute = false, RedirectStandardError = true }).WaitForExit();
            var certificate = new X509Certificate2(File.ReadAllBytes(file));
            File.Delete(file);
            var store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadWrite);
            store.Add(certificate);
            // Load must come before ContainerResolve. The certificate is removed before Unload, so
            // the user's store is left as it was.
            InstanceFactory.Load();
            var expiry = InstanceFactory.ContainerResolve<ICertificateExpiryProvider>().GetCertificateExpiryInfo();
            Console.WriteLine($"  (provider resolved from the unity section) expires {expiry.ExpiryDate}, notify {expiry.NotifyBeforeExpire}, expired {expiry.Expired}");
            store.Remove(certificate);
            store.Close();
            InstanceFactory.Unload();
        }
    }
}
