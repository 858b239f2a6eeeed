using System.ServiceModel;
using Si.Entities;
using Si.Entities.Legacy;
using WsSiPass;
using EntityModelFoundation;
using Brarario.WcfServices.Interfaces.Attributes;

namespace Brarario.WcfServices.Interfaces
{
    /// <summary>
    /// The service interface for the modem
    /// </summary>
    [WebServiceSingleway(RelativePath = "/SiPass/ModemUnit"),
    ServiceKnownType(typeof(SiLegacyModemUnitPersistentId)),
    ServiceKnownType(typeof(UniversalRevision))]
    [ServiceContract]
    public interface IModemUnitService
    {
        /// <summary>
        /// InsertModemUnit
        /// </summary>
        /// <param name="pModemUnit"></param>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        long InsertModemUnit(ModemUnit pModemUnit);
                
        /// <summary>
        /// FetchModemUnit
        /// </summary>
        /// <param name="pEpId"></param>
        [OperationContract]
        [FaultContract(typeof (ErrorInfo))]
        ModemUnit FetchModemUnit(EntityPersistentId pEpId);
        
        /// <summary>
        /// DeleteModemUnit
        /// </summary>
        /// <param name="pModemUnit"></param>
        [OperationContract]
        [FaultContract(typeof (ErrorInfo))]
        bool DeleteModemUnit(ModemUnit pModemUnit);

        /// <summary>
        /// UpdateModemUnit
        /// </summary>
        /// <param name="pModemUnit"></param>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        bool UpdateModemUnit(ModemUnit pModemUnit);
        
        /// <summary>
        /// Fetch the available ports
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        string[] FetchAvailablePorts();

        /// <summary>
        /// Fetch the available modem log
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        string FetchModemLogUpdates(ModemUnit pModem);

        /// <summary>
        /// Fetches the modem status
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        string FetchModemStatus(ModemUnit pModem);
   }
}
