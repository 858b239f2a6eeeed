/*
 * Logs each unhandled Web API exception as one Info line with the request URI, the mapped status
 * code, the reason phrase and the stack trace.
 */
using System;
using System.Globalization;
using Siemens.EvraVik.Infrastructure.Log;

namespace Siemens.EvraVik.Infrastructure.ExceptionHandling
{
    public class ErrorLogger : ExceptionLogger
    {
        private readonly ILogger _logger = LogManager.GetLogger(typeof(ErrorLogger));

        public override void LogCore(System.Web.Http.ExceptionHandling.ExceptionLoggerContext context)
        {
            var requestMessage = context.Request;
            // The response is built only to learn the status and reason the client would get; it
            // is not sent.
            var responseMessage = HttpResponseCreation.CreateResponseMessage(requestMessage, context.Exception);
            _logger.Info(string.Format(CultureInfo.CurrentCulture, "{0},{1},{2},{3}", requestMessage.RequestUri, responseMessage.StatusCode,
                                      responseMessage.ReasonPhrase, context.Exception.StackTrace));
        }
    }
}
