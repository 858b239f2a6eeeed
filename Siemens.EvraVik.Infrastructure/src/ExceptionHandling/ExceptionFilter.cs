/*
 * Turns an exception thrown by an action into the standard error response from
 * HttpResponseCreation.
 */
using System;
using System.Web.Http.Filters;
using Siemens.EvraVik.Infrastructure.Log;

namespace Siemens.EvraVik.Infrastructure.ExceptionHandling
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, Inherited = true, AllowMultiple = true)]
    public sealed class ExceptionFilter : ExceptionFilterAttribute
    {
        public override void OnException(HttpActionExecutedContext actionExecutedContext)
        {
            if (actionExecutedContext.Exception != null)
            {
                // Once Response is set, Web API sends that response instead of passing the
                // exception on.
                actionExecutedContext.Response = HttpResponseCreation.CreateResponseMessage(actionExecutedContext.Request, actionExecutedContext.Exception);
            }
        }
    }
}
