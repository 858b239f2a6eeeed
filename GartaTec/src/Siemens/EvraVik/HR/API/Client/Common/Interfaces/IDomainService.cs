using Siemens.EvraVik.HR.API.Communication.Interfaces;

namespace Siemens.EvraVik.HR.API.Client.Common.Interfaces
{
    /// <summary>
    /// Domain Service Interface
    /// </summary>
    public interface IDomainService
    {
        /// <summary>
        /// Api Request Service 
        /// </summary>
        IClientApiReqestService ApiReqestService { get;  }
        /// <summary>
        /// Authentication Service
        /// </summary>
        IAuthtentication AuthenticationService { get;  }
        /// <summary>
        /// IUtility
        /// </summary>
        IUtility UtilityObject { get;  }

    }
}
