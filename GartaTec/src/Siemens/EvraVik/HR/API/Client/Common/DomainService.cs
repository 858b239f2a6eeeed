/*
 * Builds and wires the HR API client's shared services: a utility over configuration, an HTTP
 * request service and an authentication service. The constructor chain lets callers use the
 * defaults or pass their own implementations. The innermost constructor starts logging and stores
 * the three objects. It then configures the request service from settings and registers it with
 * Startup. Only after that does it initialize authentication on that same request service with the
 * login URI.
 */
using Siemens.EvraVik.HR.API.Client.Common.Interfaces;
using Siemens.EvraVik.HR.API.Communication;
using Siemens.EvraVik.HR.API.Communication.ClientApiRequestService;
using Siemens.EvraVik.HR.API.Communication.Interfaces;
using Siemens.EvraVik.HR.API.Communication.Services;
using Siemens.EvraVik.Infrastructure.Log;
using System;
using System.IO;


namespace Siemens.EvraVik.HR.API.Client.Common
{
    /// <summary>
    /// DomainService .
    /// </summary>
    public class DomainService : IDomainService
    {
        public IClientApiReqestService ApiReqestService { get; private set; }
        public IAuthtentication AuthenticationService { get; private set; }

        public IUtility UtilityObject { get; private set; }

        public DomainService()
            : this(new ConfigurationReader())
        {
        }

        internal DomainService(IConfigurationReader objCfgReader)
            : this(new Utility(objCfgReader), new HttpClientApiRequestService(), new Authentication())
        {
        }

        internal DomainService(IUtility objUtil, IClientApiReqestService objClientApiReq, IAuthtentication objAuthtentication)
        {
            // Logging is configured from log4net.config in the application's base directory before
            // any service is initialized.
            LogManager.Intialize(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log4net.config"));
            this.UtilityObject = objUtil;
            this.ApiReqestService = objClientApiReq;
            this.AuthenticationService = objAuthtentication;
            // The request service needs its base address, timeout and media type before Startup
            // and the authentication service receive it, so this order must be kept.
            InitialzieApiRequestService();
            Startup.InitializeCommunication(ApiReqestService);
            InitialzieAuthenticationRequestService();
        }

        private void InitialzieApiRequestService()
        {
            // The raw ApiTimeout and HeaderMediaType settings go through the utility's validators
            // before use, and the base address comes from the utility's GetServerAddress.
            var apiTimeOutStr = UtilityObject.GetConfigVal("ApiTimeout");
            var mediaType = UtilityObject.GetConfigVal("HeaderMediaType");
            mediaType = UtilityObject.ValidateMediaType(mediaType);
            int apiTimeOut = UtilityObject.ValidateApiTimeout(apiTimeOutStr);
            string serverAdd = UtilityObject.GetServerAddress();
            ApiReqestService.Initialize(serverAdd, apiTimeOut, mediaType);
        }

        private void InitialzieAuthenticationRequestService()
        {
            this.AuthenticationService.Initialize(ApiReqestService, UriUtils.URI_POST_Login );
        }
    }
}
