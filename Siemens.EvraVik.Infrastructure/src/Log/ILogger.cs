#define CODE_ANALYSIS

namespace Siemens.EvraVik.Infrastructure.Log
{
	using System;
	using System.Diagnostics.CodeAnalysis;
	using System.Runtime.CompilerServices;

	/// <summary>
	/// Interface which defindes the method signatures for providing logging capabilities.
	/// Will be inherited by any classes which wants to provide logging capabilities
	/// </summary>
	public interface ILogger
	{
		/// <summary>
		/// Method to log information in FATAL level
		/// </summary>
		/// <param name="message">Message to be logged</param>
		/// <param name="methodName">Method which invokes this logging method</param>
		/// <param name="sourceLineNumber">Line number of the source file</param>
		[SuppressMessage("Microsoft.Design", "CA1026:DefaultParametersShouldNotBeUsed", Justification = "To avoid user to provide data for all the parameters")]
		void Fatal(string message, [CallerMemberName] string methodName = "", [CallerLineNumber] int sourceLineNumber = 0);

		/// <summary>
		/// Method to log information in Error level
		/// </summary>
		/// <param name="message">Message to be logged</param>
		/// <param name="methodName">Method which invokes this logging method</param>
		/// <param name="sourceLineNumber">Line number of the source file</param>
		[SuppressMessage("Microsoft.Design", "CA1026:DefaultParametersShouldNotBeUsed", Justification = "To avoid user to provide data for all the parameters")]
		void Error(string message, [CallerMemberName] string methodName = "", [CallerLineNumber] int sourceLineNumber = 0);

		/// <summary>
		/// Method to log information in Error level
		/// </summary>
		/// <param name="message">Message to be logged</param>
		/// <param name="exception">Exception to be logged</param>
		/// <param name="methodName">Method which invokes this logging method</param>
		/// <param name="sourceLineNumber">Line number of the source file</param>
		[SuppressMessage("Microsoft.Design", "CA1026:DefaultParametersShouldNotBeUsed", Justification = "To avoid user to provide data for all the parameters")]
		void Error(string message, Exception exception, [CallerMemberName] string methodName = "", [CallerLineNumber] int sourceLineNumber = 0);

		/// <summary>
		/// Method to log information in Warning level
		/// </summary>
		/// <param name="message">Message to be logged</param>
		/// <param name="methodName">Method which invokes this logging method</param>
		/// <param name="sourceLineNumber">Line number of the source file</param>
		[SuppressMessage("Microsoft.Design", "CA1026:DefaultParametersShouldNotBeUsed", Justification = "To avoid user to provide data for all the parameters")]
		void Warning(string message, [CallerMemberName] string methodName = "", [CallerLineNumber] int sourceLineNumber = 0);

		/// <summary>
		/// Method to log information in Info level
		/// </summary>
		/// <param name="message">Message to be logged</param>
		/// <param name="methodName">Method which invokes this logging method</param>
		/// <param name="sourceLineNumber">Line number of the source file</param>
		[SuppressMessage("Microsoft.Design", "CA1026:DefaultParametersShouldNotBeUsed", Justification = "To avoid user to provide data for all the parameters")]
		void Info(string message, [CallerMemberName] string methodName = "", [CallerLineNumber] int sourceLineNumber = 0);

		/// <summary>
		/// Method to log information in Debug level
		/// </summary>
		/// <param name="message">Message to be logged</param>
		/// <param name="methodName">Method which invokes this logging method</param>
		/// <param name="sourceLineNumber">Line number of the source file</param>
		[SuppressMessage("Microsoft.Design", "CA1026:DefaultParametersShouldNotBeUsed", Justification = "To avoid user to provide data for all the parameters")]
		void Debug(string message, [CallerMemberName] string methodName = "", [CallerLineNumber] int sourceLineNumber = 0);
	}
}
