/*
 * Holds an error code paired with a readable message describing that error.
 */
namespace Siemens.EvraVik.Infrastructure.ExceptionHandling
{
    public class BaseErrorMessage
    {
        public string ErrorCode { get; set; }
        public string Message { get; set; }
    }
}
