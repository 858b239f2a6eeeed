/*
 * Adds the HTTP status that a coded error is returned with.
 */
using System.Net;

namespace Siemens.EvraVik.Infrastructure.ExceptionHandling
{
    public class ErrorMessage : BaseErrorMessage
    {
        public HttpStatusCode StatusCode { get; set; }
    }
}
