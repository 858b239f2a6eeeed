using Siemens.EvraVik.HR.API.Communication.Interfaces;
using Siemens.EvraVik.HR.API.Communication.Services;
using Unity;
using Unity.Injection;
using Unity.Lifetime;
using Unity.Resolution;
using System;
using Microsoft.Practices.Unity.Configuration;

namespace Siemens.EvraVik.HR.API.Communication
{
    /// <summary>
    /// Class for mapping abstract types to concrete types using Unity Framework.
    /// </summary>
    public static class InstanceFactory
    {
        /// <summary>
        /// One shared container for the whole process; every method except Load throws if Load has
        /// not run or Unload has cleared it.
        /// </summary>
        private static IUnityContainer _container;
        private static ContainerControlledLifetimeManager _containerControlledLifetimeMgr;
        /// <summary>
        /// Loads all the mapping Register through configuration file
        /// </summary>
        /// <param name="fromConfig"></param>
        /// <returns></returns>
        public static bool Load(bool fromConfig)
        {
            // Each Load replaces the container without disposing the previous one.
            _container = new UnityContainer();

            if (fromConfig)
            {
                _container.LoadConfiguration();
            }
            return true;
        }

        public static void Register(Type abstractType, Type concreteType, object[] constructorObjects)
        {
            // A new container-controlled lifetime per registration makes each registered type a
            // singleton within the container.
            _containerControlledLifetimeMgr = new ContainerControlledLifetimeManager();
            // The given objects are used as fixed constructor arguments for the concrete type.
            _container.RegisterType(abstractType, concreteType, _containerControlledLifetimeMgr, new InjectionConstructor(constructorObjects));
        }
        /// <summary>
        /// Loads the containers from the passed abstract and concrete types
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static bool Load(IUnityContainer container)
        {
            _container = container;
            return true;
        }
        /// <summary>
        /// Resolves to concrete implementation from passed abstract type. 
        /// </summary>
        /// <typeparam name="T">abstract Type</typeparam>
        /// <param name="resolveName"></param>
        /// <returns>the result Type is determined by the passed abstract type.</returns>
        public static T ContainerResolve<T>(string resolveName)
        {
            // Unity 5 keeps "" apart from the default (null) name; "" means the default, as in Unity 4.
            return _container.Resolve<T>(string.IsNullOrEmpty(resolveName) ? null : resolveName);
        }

        public static bool IsRegistered(Type typeToCheck, string resolveName)
        {
            return _container.IsRegistered(typeToCheck, resolveName);
        }

        public static void RegisterSingleInstance(Type type, object instance, string resolveName)
        {
            // The instance is kept for the container's lifetime and disposed with it if it is
            // disposable.
            _container.RegisterInstance(type, resolveName, instance, new ContainerControlledLifetimeManager());
        }

        /// <summary>
        /// Safe to call repeatedly; later calls find a null container and do nothing.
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

    }

    public static class Startup
    {
        
        /// <summary>
        /// Both services are built around the same request service instance and resolved as
        /// singletons.
        /// </summary>
        public static void InitializeCommunication(IClientApiReqestService clientApiReqestService)
        {
            // Passing false skips the configuration file, so only the registrations below exist.
            InstanceFactory.Load(false);
            object[] constructorObjects = new object[] { clientApiReqestService };
            InstanceFactory.Register(typeof(IMessageSubscriptionService), typeof(MessageSubscriptionService), constructorObjects);
            InstanceFactory.Register(typeof(IEvraVikCommunicationService), typeof(SiPassCommunicationService), constructorObjects);
        }

        public static void DeInitializeCommunication()
        {
            InstanceFactory.Unload();
        }

    }
}
