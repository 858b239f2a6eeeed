namespace Siemens.EvraVik.Infrastructure.Factory
{
	using System.Linq;
	using Unity;
	using Microsoft.Practices.Unity.Configuration;
	using Siemens.EvraVik.Infrastructure.ExceptionHandling;
	using Siemens.EvraVik.Infrastructure.Log;

	/// <summary>
	/// static class which is responsible for instantiating unity container.
	/// Will load unity configuration from the root configuration section of web.config
	/// </summary>
	public static class InstanceFactory
	{
		#region variables

		/// <summary>
		/// Variable to hold the current container
		/// </summary>
		private static IUnityContainer _container;

		#endregion variables

		#region Load

		/// <summary>
		/// Created the container and loads the configurations associated with it.
		/// Load will be called before Intilaize as intially the unity container will be empty with any of the configurations.
		/// </summary>
		/// <returns>returns true if the loading is successful.Else throws exception</returns>
		public static bool Load()
		{
			// The container is replaced outright, so any earlier container is dropped without
			// being disposed; call Unload first to release it.
			_container = new UnityContainer();
			// With no arguments, LoadConfiguration reads the default unity section of the
			// application config file, and a missing or invalid section throws here.
			_container.LoadConfiguration();

			return true;
		}
		#endregion Load

		#region Load

		/// <summary>
		/// Uses the given container as the current container.
		/// </summary>
		/// <param name="unityContainer">The container to be used</param>
		/// <returns>returns true</returns>
		public static bool Load(IUnityContainer unityContainer)
		{
			// The caller keeps ownership until Unload is called, and Unload disposes whatever
			// container was passed in here.
			_container = unityContainer;

			return true;
		}

		#endregion Load

		#region Resolve

		/// <summary>
		/// Resolves the service/component with the given name from the container
		/// </summary>
		/// <typeparam name="T">The type or reference of type which have to be resolved</typeparam>
		/// <param name="resolveName">The name of the service or component to be resolved</param>
		/// <returns>returns the resolved type of type T</returns>
		public static T ContainerResolve<T>(string resolveName)
		{
			// Until Load has run, or after Unload, _container is null and this call throws a
			// NullReferenceException.
			return _container.Resolve<T>(resolveName);
		}
		#endregion Resolve

		#region Unload

		/// <summary>
		/// Disposes and clears the current container; calling it again, or before any Load, does
		/// nothing and still returns true.
		/// </summary>
		public static bool Unload()
		{
			if (_container != null)
			{
				_container.Dispose();
				_container = null;
			}

			return true;
		}
		#endregion

		#region Resolve

		/// <summary>
		/// Resolves the default service/component of the given type from the container
		/// </summary>
		/// <typeparam name="T">The type or reference of type which have to be resolved</typeparam>
		/// <returns>returns the resolved type of type T</returns>
		public static T ContainerResolve<T>()
		{
			// Resolves the unnamed registration, so a type registered only under a name is not
			// found through this overload.
			return _container.Resolve<T>();
		}
		#endregion Resolve
	}

}
