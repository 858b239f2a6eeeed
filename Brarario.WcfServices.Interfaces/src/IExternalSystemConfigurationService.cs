using SiPass.Entities.Interfaces;
using Brarario.WcfServices.Interfaces.Attributes;
using System.ServiceModel;

namespace Brarario.WcfServices.Interfaces
{
    /// <summary>
    /// Interface for external system configuration service.
    /// </summary>
    [ServiceContract]
    [ServiceKnownType(typeof(SiPass.Entities.ExternalSystemConfiguration))]
    [ServiceKnownType(typeof(EntityModelFoundation.UniversalPersistentId))]
    [ServiceKnownType(typeof(EntityModelFoundation.UniversalRevision))]
    [WebServiceSingleway(RelativePath = "/SiPass/ExternalSystemConfiguration")]
    public interface IExternalSystemConfigurationService
    {
        /// <summary>
        /// method for external system configuration service
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(Brarario.WcfServices.WsSiPass.ErrorInfo))]
        byte[] GetFeatureSet(IExternalSystemConfiguration pSystemConfig);
    }
}
