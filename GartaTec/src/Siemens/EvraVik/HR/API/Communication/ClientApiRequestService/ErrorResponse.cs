/*
 * Carries an API error's status code, error code and message, all as strings.
 */
namespace Siemens.EvraVik.HR.API.Communication.ClientApiRequestService
{
    public class ErrorResponse
    {
        public string StatusCode { get; set; }
        public string ErrorCode { get; set; }
        public string Message { get; set; }
    }
}
