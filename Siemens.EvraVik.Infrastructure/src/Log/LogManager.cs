namespace Siemens.EvraVik.Infrastructure.Log
{
	using System;
	using System.IO;
	using System.Linq;
	using log4net.Config;

	/// <summary>
	/// This is static wrapper for managing log4net - A .Net Logging Framework and this utility will be used
	/// by all the other utilities
	/// </summary>
	public static class LogManager
	{
		/// <summary>
		/// Gets the logger.
		/// This method will be invoked by the other utilities.
		/// It passes the type (namespace and class level details) to log4Net utility which will update logger
		/// information appropriately
		/// </summary>
		/// <param name="type">Type information</param>
		/// <returns>returns the logger object with the parameter type configured</returns>
		public static ILogger GetLogger(Type type)
		{
			// A new wrapper is made on each call, so callers may keep the one they get rather than
			// fetching it again.
			return new Log4NetWrapper(type);
		}

		/// <summary>
		/// Gets the logger.
		/// This method will be invoked by the other utilities.
		/// It passes the type (namespace and class level details) to log4Net utility which will update logger
		/// information appropriately
		/// </summary>
		/// <param name="type">Type information</param>
		/// <returns>returns the logger object with the parameter type configured</returns>
		public static ILogger GetLogger(string type)
		{
			return new Log4NetWrapper(type);
		}

		/// <summary>
		/// This method initilizes the logger.
		/// Reads from configuration file and initialize the framework appropriately
		/// </summary>
		/// <param name="fileName">File name which specifies the configuration</param>
		public static void Intialize(string fileName)
		{
			// A relative name is resolved against the application base directory rather than the
			// working directory, which in a hosted web application is often elsewhere.
			FileInfo configFileName =
				Path.IsPathRooted(fileName) ? new FileInfo(fileName) : new FileInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fileName));

			// ConfigureAndWatch reloads the configuration whenever this file changes, so logging
			// settings can be altered without a restart.
			XmlConfigurator.ConfigureAndWatch(configFileName);
		}
	}
}
