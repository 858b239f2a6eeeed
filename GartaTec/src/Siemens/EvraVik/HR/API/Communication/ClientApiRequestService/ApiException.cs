using Siemens.EvraVik.Infrastructure;
using System;
using System.Globalization;
using System.Net.Http;

namespace Siemens.EvraVik.HR.API.Communication.ClientApiRequestService
{
    /// <summary>
    /// Class containing details on what caused the runtime exception 
    /// </summary>
    public class ApiException : Exception
    {
        /// <summary>
        /// If there is an error while calling the API, the last known error will be set here.
        /// </summary>
        public ErrorResponse ErrorReponse { get; set; }

        /// <summary>
        /// Exception tp host all error codes, error messages and corresponding status codes during API call
        /// </summary>
        /// <param name="errorReponse">Error Codes and message as returmed by API call</param>
        public ApiException(ErrorResponse errorReponse)
        {
            ErrorReponse = errorReponse;

        }

        /// <summary>
        /// Exception thrown when there is failure on HTTP request
        /// </summary>
        /// <param name="httpRequestException">Exception thrown when the BACS server details are not configured or when there is no connection established with the BACS/Application server.</param>
        public ApiException(HttpRequestException httpRequestException)
        {
            // Only an ApiException wrapped as the inner exception carries error details; otherwise
            // ErrorReponse stays null.
            if (httpRequestException != null && httpRequestException.InnerException != null)
            {
                var innerException = httpRequestException.InnerException as ApiException;
                if (innerException != null)
                    ErrorReponse = innerException.ErrorReponse;
            }

        }

        /// <summary>
        /// Override ToString to display all the values for Error Messages
        /// </summary>
        /// <returns>
        /// Returns all matching values of the Exceptions
        /// </returns>
        public override string ToString()
        {            
            // The null-conditional operators let this run when no error response was captured,
            // printing empty values.
            return string.Format(CultureInfo.InvariantCulture, "Status Code: {0} \nError Code: {1} \nMessage: {2}", ErrorReponse?.StatusCode, ErrorReponse?.ErrorCode, ErrorReponse?.Message);
        }
    }
}
