/*
 * Turns exceptions that reach the top of the Web API pipeline into error responses.
 * CustomExceptionHandler is a template: HandleAsync asks ShouldHandle, then calls HandleAsyncCore,
 * which runs the empty HandleCore that GlobalExceptionHandler overrides. HttpResponseCreation maps
 * an exception to a response. GlobalExceptionHandler replays that response through a private
 * IHttpActionResult only when its body is a BaseErrorMessage, and otherwise only logs it.
 */
using System;
using System.Globalization;
using System.Net;
using System.Net.Http;
using System.ServiceModel;
using System.Threading;
using System.Threading.Tasks;
using System.Web.Http;
using System.Web.Http.ExceptionHandling;
using System.Web.Http.Results;
using Siemens.EvraVik.Infrastructure.Log;

namespace Siemens.EvraVik.Infrastructure.ExceptionHandling
{
    public class CustomExceptionHandler: IExceptionHandler
    {
        public virtual Task HandleAsync(ExceptionHandlerContext context, CancellationToken cancellationToken)
        {
            // Exceptions outside a top-level catch block finish at once with no Result set, which
            // leaves the framework's default handling in place.
            if (!ShouldHandle(context)) return Task.FromResult(0);
            return HandleAsyncCore(context, cancellationToken);
        }

        protected virtual bool ShouldHandle(ExceptionHandlerContext context)
        {
            return context.ExceptionContext.CatchBlock.IsTopLevel;
        }

        protected virtual Task HandleAsyncCore(ExceptionHandlerContext context, CancellationToken cancellationToken)
        {
            HandleCore(context);
            return Task.FromResult(0);
        }

        protected virtual void HandleCore(ExceptionHandlerContext context)
        {
        }
    }

    public class GlobalExceptionHandler : CustomExceptionHandler
    {
        protected override void HandleCore(ExceptionHandlerContext exceptionHandlerContext)
        {
            var responseMessage = HttpResponseCreation.CreateResponseMessage(exceptionHandlerContext.Request, exceptionHandlerContext.Exception);
            Logger.Info(string.Format(CultureInfo.CurrentCulture, "GLOBAL EXCEPTION OCCURED : {0}", "TEST"));
            // The test compares exact types: a body whose type is BaseErrorMessage, as
            // HttpResponseCreation builds from a FaultException<ErrorMessage>, becomes the Result,
            // but a subclass would not match.
            if (((System.Net.Http.ObjectContent)(responseMessage.Content)).Value.GetType() == typeof(BaseErrorMessage))
            {
                exceptionHandlerContext.Result = new ExceptionHandlerErrorResult
                                                     {
                                                         Content = (BaseErrorMessage)( ((System.Net.Http.ObjectContent)(responseMessage.Content)).Value),
                                                         Statuscode = responseMessage.StatusCode,
                                                         RequestMessage = exceptionHandlerContext.Request
                                                     };
            }
            else
            {
                // With no Result set, the exception goes on to Web API's default handling, and
                // only its stack trace is logged here.
                Logger.Info(string.Format(CultureInfo.CurrentCulture, "GLOBAL EXCEPTION OCCURED : {0}",
                                          exceptionHandlerContext.Exception.StackTrace));
            }
        }
        private static readonly ILogger Logger = LogManager.GetLogger(typeof(GlobalExceptionHandler));
        /// <summary>
        /// Keeps the mapped status and body, which HandleCore sets, and rebuilds the response from
        /// the original request when Web API executes the result.
        /// </summary>
        class ExceptionHandlerErrorResult : IHttpActionResult
        {
            public BaseErrorMessage Content { private get; set; }
            public HttpStatusCode Statuscode { private get; set; }
            public System.Net.Http.HttpRequestMessage RequestMessage { private get; set; }

            public Task<System.Net.Http.HttpResponseMessage> ExecuteAsync(CancellationToken cancellationToken)
            {
                return Task.FromResult(RequestMessage.CreateResponse(Statuscode, Content));
            }            
        }
    }
    #region Helper Class

    public static class HttpResponseCreation
    {
        /// <summary>
        /// To create a standard error response for different message exceptions
        /// </summary>
        public static HttpResponseMessage CreateResponseMessage(HttpRequestMessage requestMessage, Exception exception)
        {
            // Only FaultException<ErrorMessage> keeps its own status; the body copies just
            // ErrorCode and Message into a BaseErrorMessage, so StatusCode is not serialized.
            var validException = exception as FaultException<ErrorMessage>;
            BaseErrorMessage baseErrorMessage = null;
            if (validException != null)
            {
                baseErrorMessage = new BaseErrorMessage
                {
                    ErrorCode = validException.Detail.ErrorCode,
                    Message = validException.Detail.Message
                };
            }
            // Any other exception type, including a plain FaultException, goes to
            // GlobalErrorMessage.GetRequestMessage.
            return validException != null
                                        ? requestMessage.CreateResponse(validException.Detail.StatusCode,
                                                                 baseErrorMessage) : GlobalErrorMessage.GetRequestMessage(requestMessage, exception);
        }
    }

    #endregion
}
