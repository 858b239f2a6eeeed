namespace Siemens.EvraVik.Infrastructure.ExceptionHandling
{
	/// <summary>
	/// Provides error messages from the exception files
	/// </summary>
	public interface IErrorHandler
	{
		/// <summary>
		/// What is returned when the code is unknown depends on the implementation.
		/// </summary>
		ErrorMessage GetErrorCode(string errorCode);
	}
}
