#define CODE_ANALYSIS

namespace Siemens.EvraVik.Infrastructure.Log
{
	using System;
	using System.Diagnostics.CodeAnalysis;
	using System.Globalization;
	using log4net;

	/// <summary>
	/// Class to provide log4net logging capabilities to the caller
	/// </summary>
	public class Log4NetWrapper : ILogger
	{
		#region variables

		/// <summary>
		/// Reference of the logger provided by log4Net
		/// </summary>
		private readonly ILog _log4Netlogger;

		#endregion variables

		#region Constructor
		/// <summary>
		/// Initializes a new instance of the <see cref="Log4NetWrapper"/> class.
		/// sets the dependancy object with the parameterised value
		/// </summary>
		/// <param name="type">The type information which called the logger</param>
		public Log4NetWrapper(Type type)
		{
			// log4net returns the same logger for the same type name, so wrappers made for one
			// type all write through one logger.
			_log4Netlogger = log4net.LogManager.GetLogger(type);
		}

		#endregion Constructor

		#region Constructor
		/// <summary>
		/// Initializes a new instance of the <see cref="Log4NetWrapper"/> class.
		/// sets the dependancy object with the parameterised value
		/// </summary>
		/// <param name="type">The type information which called the logger</param>
		public Log4NetWrapper(string type)
		{
			_log4Netlogger = log4net.LogManager.GetLogger(type);
		}

		#endregion Constructor

		#region ILogger

		/// <summary>
		/// Method to log information in FATAL level
		/// </summary>
		/// <param name="message">Message to be logged</param>
		/// <param name="methodName">Method which invokes this logging method</param>
		/// <param name="sourceLineNumber">Line number of the source file</param>
		[SuppressMessage("Microsoft.Design", "CA1026:DefaultParametersShouldNotBeUsed", Justification = "To avoid user to provide data for all the parameters")]
		public void Fatal(string message, string methodName = "", int sourceLineNumber = 0)
		{
				// The caller details come first so each line reads, for example, "42 | Save | disk
				// full" for line 42 of method Save.
				_log4Netlogger.Fatal(
					string.Format(CultureInfo.CurrentCulture, "{0} | {1} | {2}", sourceLineNumber, methodName, message));
		}

		/// <summary>
		/// Method to log information in Error level
		/// </summary>
		/// <param name="message">Message to be logged</param>
		/// <param name="methodName">Method which invokes this logging method</param>
		/// <param name="sourceLineNumber">Line number of the source file</param>
		[SuppressMessage("Microsoft.Design", "CA1026:DefaultParametersShouldNotBeUsed", Justification = "To avoid user to provide data for all the parameters")]
		public void Error(string message, string methodName = "", int sourceLineNumber = 0)
		{
				// CurrentCulture formats the line number, so the prefix follows the culture of the
				// thread that logs.
				_log4Netlogger.Error(
					string.Format(CultureInfo.CurrentCulture, "{0} | {1} | {2}", sourceLineNumber, methodName, message));
		}

		/// <summary>
		/// Method to log information in Warning level
		/// </summary>
		/// <param name="message">Message to be logged</param>
		/// <param name="methodName">Method which invokes this logging method</param>
		/// <param name="sourceLineNumber">Line number of the source file</param>
		[SuppressMessage("Microsoft.Design", "CA1026:DefaultParametersShouldNotBeUsed", Justification = "To avoid user to provide data for all the parameters")]
		public void Warning(string message, string methodName = "", int sourceLineNumber = 0)
		{
				_log4Netlogger.Warn(
					string.Format(CultureInfo.CurrentCulture, "{0} | {1} | {2}", sourceLineNumber, methodName, message));
		}

		/// <summary>
		/// Method to log information in Info level
		/// </summary>
		/// <param name="message">Message to be logged</param>
		/// <param name="methodName">Method which invokes this logging method</param>
		/// <param name="sourceLineNumber">Line number of the source file</param>
		[SuppressMessage("Microsoft.Design", "CA1026:DefaultParametersShouldNotBeUsed", Justification = "To avoid user to provide data for all the parameters")]
		public void Info(string message, string methodName = "", int sourceLineNumber = 0)
		{
				_log4Netlogger.Info(
					string.Format(CultureInfo.CurrentCulture, "{0} | {1} | {2}", sourceLineNumber, methodName, message));
		}

		/// <summary>
		/// Method to log information in Debug level
		/// </summary>
		/// <param name="message">Message to be logged</param>
		/// <param name="methodName">Method which invokes this logging method</param>
		/// <param name="sourceLineNumber">Line number of the source file</param>
		[SuppressMessage("Microsoft.Design", "CA1026:DefaultParametersShouldNotBeUsed", Justification = "To avoid user to provide data for all the parameters")]
		public void Debug(string message, string methodName = "", int sourceLineNumber = 0)
		{
				_log4Netlogger.Debug(
					string.Format(CultureInfo.CurrentCulture, "{0} | {1} | {2}", sourceLineNumber, methodName, message));
		}

		/// <summary>
		/// Method to log information in Error level
		/// </summary>
		/// <param name="message">Message to be logged</param>
		/// <param name="exception">Exception to be logged</param>
		/// <param name="methodName">Method which invokes this logging method</param>
		/// <param name="sourceLineNumber">Line number of the source file</param>
		[SuppressMessage("Microsoft.Design", "CA1026:DefaultParametersShouldNotBeUsed", Justification = "To avoid user to provide data for all the parameters")]
		public void Error(string message, Exception exception, string methodName = "", int sourceLineNumber = 0)
		{
				// The exception is passed apart from the text so the appenders can write its stack
				// trace after the message.
				_log4Netlogger.Error(
					string.Format(CultureInfo.CurrentCulture, "{0} | {1} | {2}", sourceLineNumber, methodName, message), exception);
		}

		#endregion ILogger
	}
}
