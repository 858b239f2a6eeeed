using System.Collections.Generic;
using System.ServiceModel;
using EntityModelFoundation;
using Si.Entities.Legacy;
using Brarario.WcfServices.Interfaces.Attributes;
using WsSiPass;

namespace Brarario.WcfServices.Interfaces
{
    /// <summary>
    /// The known types let the legacy persistent id and revision classes travel where base types
    /// are declared.
    /// </summary>
    [ServiceContract]
    [ServiceKnownType(typeof(SiLegacyUnitPersistentId))]
    [ServiceKnownType(typeof(UniversalRevision))]
    [WebServiceSingleway(RelativePath = "/SiPass/Point")]
    public interface IPointService
    {


        /// <summary>
        /// Gets list of online ACC units.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        List<SiPass.Entities.Unit> GetOnlineAccUnits();
        /// <summary>
        /// Gets the operation mode.
        /// </summary>
        /// <param name="pId">The p id.</param>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        int GetOperationMode(SiPassLegacyPointPersistentId pId);


        /// <summary>
        /// Gets the acc unit.
        /// </summary>
        /// <param name="pUnitId">The p unit id.</param>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        Si.Common.Unit GetAccUnit(int pUnitId);

       
    }
}
