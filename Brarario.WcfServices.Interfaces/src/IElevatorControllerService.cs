/*
 * Declares the WCF contract for basic create, read, update and delete of ElevatorController
 * entities, with errors returned as ErrorInfo faults.
 */
using System.ServiceModel;
using Si.Entities.Custom;
using Brarario.WcfServices.Interfaces.Attributes;
using WsSiPass;

namespace Brarario.WcfServices.Interfaces
{
    [ServiceContract]
    [WebServiceSingleway(RelativePath = "/SiPass/ElevatorController")]
    public interface IElevatorControllerService
    {
        /// <summary>
        /// Get looks up by integer id, but Delete takes the whole entity.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        ElevatorController Get(int ElevatorControllerId);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        ElevatorController[] GetElevatorControllers();

        /// <summary>
        /// Create and Update send the entity and get an ElevatorController back, so callers should
        /// go on with the returned object.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        ElevatorController Create(ElevatorController newElevatorController);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        ElevatorController Update(ElevatorController newElevatorController);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        void Delete(ElevatorController elevatorController);
    }
}
