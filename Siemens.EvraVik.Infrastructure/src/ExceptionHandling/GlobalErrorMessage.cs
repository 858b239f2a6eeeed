/*
 * Builds the HTTP error response for any exception that is not an ErrorMessage fault, and is
 * reached through HttpResponseCreation.CreateResponseMessage. GetRequestMessage first refills the
 * static code-to-message map, then tests the exception's runtime type against a fixed chain of
 * checks and takes one map entry. TranslateToBaseErrorMessage copies that entry's ErrorCode and
 * Message into the response body. The request creates the response with a status picked by the
 * branch, and the stack trace is logged after the response is built. The map is shared static
 * state, and every lookup depends on it being filled just before.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.Globalization;
using System.ServiceModel;
using System.Net;
using System.Net.Http;
using System.Runtime.InteropServices;
using System.Web.Http.Tracing;
using Siemens.EvraVik.Infrastructure.Log;
using ILogger = Siemens.EvraVik.Infrastructure.Log.ILogger;

namespace Siemens.EvraVik.Infrastructure.ExceptionHandling
{
    /// <summary>
    /// Maps exceptions without an ErrorMessage fault to fixed error codes and messages.
    /// </summary>
    public class GlobalErrorMessage : ErrorHandler
    {
        /// <summary>
        /// Used only once, at the end of GetRequestMessage, after a branch has been chosen.
        /// </summary>
        private static readonly ILogger Logger = LogManager.GetLogger(typeof(GlobalErrorMessage));

        /// <summary>
        /// Each text is paired with exactly one code in the map: NotFound with 502,
        /// OperationTimedOut with 501, InternalServerError with 500, InvalidArguments with 503,
        /// ComException with 504 and SqlCeError with 505.
        /// </summary>
        public const string NotFound = "Internal Server Error : Unable to connect to the Sipass server";
        public const string OperationTimedOut = "Internal Server Error : Connection to Sipass server has timed out";
        public const string InternalServerError = "Internal Server Error";
        public const string InvalidArguments = "Internal Server Error : Method was called with an invalid argument";
        public const string ComException = "Internal Server Error : COM Error";
        public const string SqlCeError = "Internal Server Error : Database operation failed";

        /// <summary>
        /// Static and not readonly, because it is assigned again on every GetRequestMessage call;
        /// each key looked up below exists in it, so the indexer never throws KeyNotFoundException.
        /// </summary>
        private static Dictionary<string, ErrorMessage> GlobalErrorCollection;

        /// <summary>
        /// Rebuilt on every call, so concurrent requests never see a half-filled map, at the cost
        /// of allocation per error.
        /// </summary>
        private static void IntialiseErrorDictionary()
        {
            // Each key is the same string as its entry's ErrorCode, so
            // GlobalErrorCollection["503"] gives ErrorCode "503". A new code needs both an entry
            // here and a branch in GetRequestMessage.
            GlobalErrorCollection = new Dictionary<string, ErrorMessage>
                                        {
                                            {
                                                "501",
                                                new ErrorMessage
                                                    {
                                                        StatusCode = HttpStatusCode.InternalServerError,
                                                        ErrorCode = "501",
                                                        Message = OperationTimedOut
                                                    }
                                                },
 
                                            {
                                                "502",
                                                new ErrorMessage
                                                    {
                                                        StatusCode = HttpStatusCode.InternalServerError,
                                                        ErrorCode = "502",
                                                        Message = NotFound
                                                    }
                                                },
                                            {
                                                "500",
                                                new ErrorMessage
                                                    {
                                                        StatusCode = HttpStatusCode.InternalServerError,
                                                        ErrorCode = "500",
                                                        Message = InternalServerError
                                                    }
                                                },
                                            {
                                                "503",
                                                new ErrorMessage
                                                    {
                                                        StatusCode = HttpStatusCode.InternalServerError,
                                                        ErrorCode = "503",
                                                        Message = InvalidArguments
                                                    }
                                                },
                                            {
                                                "504",
                                                new ErrorMessage
                                                    {
                                                        StatusCode = HttpStatusCode.InternalServerError,
                                                        ErrorCode = "504",
                                                        Message = ComException
                                                    }
                                                },
                                             {
                                                "505",
                                                new ErrorMessage
                                                    {
                                                        StatusCode = HttpStatusCode.InternalServerError,
                                                        ErrorCode = "505",
                                                        Message = SqlCeError
                                                    }
                                                }
                                        };
        }

        /// <summary>
        /// The StatusCode kept in the map is not used here; each branch sets its own HTTP status.
        /// </summary>
        public static HttpResponseMessage GetRequestMessage(HttpRequestMessage request, Exception exception)
        {
            // Must run before any lookup; on the first call the field is still null, and indexing
            // it would throw NullReferenceException.
            IntialiseErrorDictionary();
            // Every branch below assigns both locals, so they are always set by the time of the
            // return.
            HttpResponseMessage responseMessage;
            ErrorMessage errorMessage;
            // The order matters only for related types: ArgumentNullException and similar
            // subclasses fall into the ArgumentException branch.
            if (exception is EndpointNotFoundException)
            {
                // EndpointNotFoundException maps to code 502 with the NotFound text.
                errorMessage = GlobalErrorCollection["502"];
                // Sent as 404 although the code is 502, so clients must read ErrorCode instead of
                // the HTTP status.
                responseMessage = request.CreateResponse(HttpStatusCode.NotFound, TranslateToBaseErrorMessage(errorMessage));
            }
            else if (exception is COMException)
            {
                // A COMException gets code 504 and a plain 500 status, so the status and the code
                // differ here as well.
                errorMessage = GlobalErrorCollection["504"];
                responseMessage = request.CreateResponse(HttpStatusCode.InternalServerError, TranslateToBaseErrorMessage(errorMessage));
            }
            else if (exception is ArgumentException)
            {
                // Sent as 500 with code 503 and the invalid-argument text.
                errorMessage = GlobalErrorCollection["503"];
                responseMessage = request.CreateResponse(HttpStatusCode.InternalServerError, TranslateToBaseErrorMessage(errorMessage));
            }
            else if (exception is TimeoutException)
            {
                // TimeoutException is checked after the argument branch but shares no type with
                // it, so the order does not change its result.
                errorMessage = GlobalErrorCollection["501"];
                // A timeout is sent as 408 with code 501.
                responseMessage = request.CreateResponse(HttpStatusCode.RequestTimeout, TranslateToBaseErrorMessage(errorMessage));
            }
			else if (exception is SqlCeException)
			{
				// An exception from the SQL Server Compact provider maps to code 505 with the
				// database-failure text.
				errorMessage = GlobalErrorCollection["505"];
				responseMessage = request.CreateResponse(HttpStatusCode.InternalServerError, TranslateToBaseErrorMessage(errorMessage));
			}
            else
            {
                // Any type not matched above, e.g. InvalidOperationException, ends here with code
                // 500 and the plain InternalServerError text.
                errorMessage = GlobalErrorCollection["500"];
                responseMessage = request.CreateResponse(HttpStatusCode.InternalServerError, TranslateToBaseErrorMessage(errorMessage));
            }
            // Only the stack trace is logged, not the exception message.
            Logger.Info(string.Format(CultureInfo.CurrentCulture, "GLOBAL EXCEPTION OCCURED : {0}", exception.StackTrace));
            // The body is a BaseErrorMessage in every branch, which is the type
            // GlobalExceptionHandler checks before using the response as its result.
            return responseMessage;
        }

        /// <summary>
        /// Drops StatusCode so that only ErrorCode and Message reach the client.
        /// </summary>
        private static BaseErrorMessage TranslateToBaseErrorMessage(ErrorMessage errorMessage)
        {
            // A fresh object is built on each call and the map entry itself is never sent, so no
            // value from the map other than ErrorCode and Message reaches the serialized body.
            return new BaseErrorMessage
                                       {
                                           ErrorCode = errorMessage.ErrorCode,
                                           Message = errorMessage.Message
                                       };
        }
    }
}
