/*
 * Logs each Web API action twice at Info level: once before it runs, with controller, action,
 * request path and its arguments as JSON, and once after, with the same prefix plus the JSON of an
 * object response body, the status code and the reason phrase. Both payloads are serialized as
 * indented camel-case JSON and passed through RemoveFields to cut out token, password, pin,
 * dateOfBirth and cardNumber values. The appSettings TraceInputData and TraceOuputData control
 * each side: -1 turns payload logging off and a positive number cuts the text to that many
 * characters.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.Web.Http.Controllers;
using System.Web.Http.Filters;
using Siemens.EvraVik.Infrastructure.Log;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace Siemens.EvraVik.Infrastructure
{
    /// <summary>
    /// One instance per class or method, inherited by derived classes; placed on a controller it
    /// wraps every action of that controller.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, Inherited = true, AllowMultiple = false)]
    public sealed class ActionLogger : ActionFilterAttribute
    {
        /// <summary>
        /// Created with each attribute instance and shared by both hooks.
        /// </summary>
        private readonly ILogger _logger = LogManager.GetLogger(typeof(ActionLogger));

        /// <summary>
        /// Runs after model binding, so ActionArguments already holds the bound values that get
        /// serialized.
        /// </summary>
        public override void OnActionExecuting(HttpActionContext actionContext)
        {
            var currentCulture = CultureInfo.CurrentCulture;
            const string message = "{0},{1},{2}";
            // Builds a prefix such as "Orders,Get,/api/orders/5", the same shape that
            // OnActionExecuted writes.
            var strLog = string.Format(currentCulture,
                                       message, actionContext.ActionDescriptor.ControllerDescriptor.ControllerName,
                                       actionContext.ActionDescriptor.ActionName,
                                         actionContext.Request.RequestUri.AbsolutePath);
            // Empty when tracing is off, when there are no arguments or when every argument is
            // null.
            var strParamValues = GetRequestPropertyValues(actionContext);
            //Removing password and token from log data
            if (strParamValues.Length > 0)
            {
                // The search texts include the space after the colon that Formatting.Indented
                // writes; token and password match only quoted string values, while pin,
                // dateOfBirth and cardNumber match any value type.
                strParamValues = RemoveFields(strParamValues, "\"token\": \"", "\"");
                strParamValues = RemoveFields(strParamValues, "\"password\": \"", "\",");
                strParamValues = RemoveFields(strParamValues, "\"pin\":", ",");
                strParamValues = RemoveFields(strParamValues, "\"dateOfBirth\":", "\",");
                strParamValues = RemoveFields(strParamValues, "\"cardNumber\":", ",");
            }
            // With no payload the line is only the three-part prefix.
            strLog = !string.IsNullOrEmpty(strParamValues) ? string.Format(currentCulture, "{0},{1}", strLog, strParamValues) : strLog;
            _logger.Info(strLog);
        }

        /// <summary>
        /// Builds "&lt;argument.ToString()&gt;-&lt;JSON&gt;"; camel casing turns a property such as
        /// Password into password, so it matches the lower-case masking markers.
        /// </summary>
        private static string GetRequestPropertyValues(HttpActionContext actionContext)
        {
            var value = string.Empty;
            // A missing setting reads as 0 because Convert.ToInt32 returns 0 for null, so the
            // arguments are logged in full; a non-numeric value throws FormatException out of the
            // filter.
            var trace = Convert.ToInt32(ConfigurationManager.AppSettings["TraceInputData"],
                                        CultureInfo.CurrentCulture);
            if (trace == -1) return value;
            if (actionContext.ActionArguments.Count <= 0) return value;
            foreach (var pair in actionContext.ActionArguments)
            {
                if (pair.Value == null) continue;
                value = string.Format(CultureInfo.CurrentCulture, "{0}-{1}", pair.Value,
                                      JsonConvert.SerializeObject(pair.Value, Formatting.Indented, new JsonSerializerSettings
                                          {
                                              ContractResolver = new CamelCasePropertyNamesContractResolver()
                                          }));
                // Example: with TraceInputData 200 and a 350-character string, only the first 200
                // characters remain, and masking then runs on that shortened text.
                if (trace > 0 && value.Length > 0)
                    value = (value.Length > trace) ? value.Substring(0, trace) : value;
            }
            return value;
        }

        /// <summary>
        /// Also runs when the action threw; in that case Response can be null and only the prefix
        /// is logged.
        /// </summary>
        public override void OnActionExecuted(HttpActionExecutedContext actionExecutedContext)
        {
            var currentCulture = CultureInfo.CurrentCulture;
            const string message = "{0},{1},{2}";
            var strLog = string.Format(currentCulture,
                                       message, actionExecutedContext.ActionContext.ActionDescriptor.ControllerDescriptor.ControllerName,
                                       actionExecutedContext.ActionContext.ActionDescriptor.ActionName,
                                         actionExecutedContext.Request.RequestUri.AbsolutePath);
            // Empty when there is no response; otherwise it holds at least ",<status>,<reason>",
            // so the status is logged even when body tracing is off.
            var strResponseValues = GetResponsePropertyValues(actionExecutedContext);
            strLog = !string.IsNullOrEmpty(strResponseValues)
                         ? string.Format(currentCulture, "{0},{1}", strLog, strResponseValues)
                         : strLog;
            _logger.Info(strLog);
        }

        /// <summary>
        /// Produces "&lt;body.ToString()&gt;-&lt;masked
        /// JSON&gt;,&lt;StatusCode&gt;,&lt;ReasonPhrase&gt;"; the body part is empty when
        /// TraceOuputData is -1, when the content is not object content or when its value is null.
        /// </summary>
        private static string GetResponsePropertyValues(HttpActionExecutedContext actionExecutedContext)
        {
            var value = string.Empty;
            if (actionExecutedContext.Response == null) return value;
            // Follows the same rules as TraceInputData: a missing setting reads as 0.
            var trace = Convert.ToInt32(ConfigurationManager.AppSettings["TraceOuputData"], CultureInfo.CurrentCulture);
            if (trace != -1)
            {
                if (actionExecutedContext.Response.Content != null)
                {
                    // get type of Content
                    var contentType = actionExecutedContext.Response.Content.GetType().BaseType;

                    // Checks the base type because object results are ObjectContent<T> instances,
                    // whose base class is ObjectContent; string or stream content has another base
                    // type and is not serialized.
                    if (contentType != null && contentType.FullName == "System.Net.Http.ObjectContent")
                    {
                        // get value of Content
                        var contentValue = ((System.Net.Http.ObjectContent)actionExecutedContext.Response.Content).Value;
                        if (contentValue != null)
                        {
                            value = JsonConvert.SerializeObject(contentValue, Formatting.Indented, new JsonSerializerSettings
                            {
                                ContractResolver = new CamelCasePropertyNamesContractResolver()
                            });
                        }
                        // The body is always masked; TraceOuputData at 0 logs it in full and a
                        // positive value cuts it to that many characters.
                        if (value.Length > 0)
                        {
                            //Remove any sensitive fields
                            value = RemoveFields(value, "\"token\": \"", "\"");
                            value = RemoveFields(value, "\"password\": \"", "\",");
                            value = RemoveFields(value, "\"pin\":", ",");
                            value = RemoveFields(value, "\"dateOfBirth\":", "\",");
                            value = RemoveFields(value, "\"cardNumber\":", ",");

                            // Here masking runs before the cut, so TraceOuputData 100 keeps the
                            // first 100 characters of the already masked JSON.
                            value = (trace > 0 && value.Length > trace) ? value.Substring(0, trace) : value;
                            value = string.Format(CultureInfo.CurrentCulture, "{0}-{1}", contentValue, value);
                        }
                    }
                }
            }
            // Example: with tracing off and a 200 response this returns ",OK,OK".
            return string.Format(CultureInfo.CurrentCulture, "{0},{1},{2}", value, actionExecutedContext.Response.StatusCode,
                actionExecutedContext.Response.ReasonPhrase);
        }

        /// <summary>
        /// Removes every occurrence of the field, from its name through the end marker. If the
        /// marker is missing, e.g. the last property before a closing brace, the field ends with
        /// its line, and failing that it cuts to the end of the data.
        /// </summary>
        private static string RemoveFields(string data, string searchText, string lastCharText)
        {
            // The search restarts at 0 on every pass because each removal shifts all later text.
            var propertySearchIndex = data.IndexOf(searchText, 0, StringComparison.Ordinal);
            if (propertySearchIndex == -1) return data;
            var nextPosition = propertySearchIndex + searchText.Length;
            // Example with "pin": and ",": in "pin": 1234, the comma is found at index 11, and
            // indices 0 through 11 are removed, comma included.
            var lastCharIndex = data.IndexOf(lastCharText, nextPosition, StringComparison.Ordinal);
            if (lastCharIndex == -1)
            {
                lastCharIndex = data.IndexOfAny(new[] { '\r', '\n' }, nextPosition);
                data = lastCharIndex != -1
                           ? data.Remove(propertySearchIndex, lastCharIndex - propertySearchIndex)
                           : data.Remove(propertySearchIndex);
            }
            else
                data = data.Remove(propertySearchIndex, lastCharIndex - propertySearchIndex + 1);

            // Each pass removes at least the search text, so the data shrinks and the recursion
            // ends; every occurrence costs one stack frame.
            return RemoveFields(data, searchText, lastCharText);
        }
    }
}
