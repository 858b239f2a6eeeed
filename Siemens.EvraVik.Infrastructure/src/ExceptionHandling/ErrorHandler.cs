/*
 * Lets derived classes raise business errors by code: ThrowException looks the code up in a shared
 * static dictionary and throws the result as a FaultException<ErrorMessage>, which
 * HttpResponseCreation turns into an HTTP response.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.ServiceModel;

namespace Siemens.EvraVik.Infrastructure.ExceptionHandling
{
    public abstract class ErrorHandler
    {
        /// <summary>
        /// Shared by all derived classes; it must be assigned before ThrowException runs, because
        /// ContainsKey on a null dictionary throws NullReferenceException.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public static Dictionary<string, ErrorMessage> ErrorCodeDictionary { get; set; }

        protected static void ThrowException(string errorCode)
        {
            // An unknown code falls back to a 500 "Internal server error" message; a null code
            // makes ContainsKey throw ArgumentNullException.
            var errorMessage = ErrorCodeDictionary.ContainsKey(errorCode) ? ErrorCodeDictionary[errorCode] : new ErrorMessage
                                                                                                                 {
                                                                                                                     StatusCode = System.Net.HttpStatusCode.InternalServerError,
                                                                                                                     ErrorCode = "500",
                                                                                                                     Message = "Internal server error"
                                                                                                                 };
            throw new FaultException<ErrorMessage>(errorMessage);
        }
    }
}
