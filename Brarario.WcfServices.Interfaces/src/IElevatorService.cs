/*
 * Declares the WCF contract for elevators and their elevator COP entities: create, update, delete,
 * get, list and number lookup. Errors come back as ErrorInfo faults.
 */
using System.Collections.Generic;
using System.ServiceModel;
using Si.Entities;
using Brarario.WcfServices.Interfaces.Attributes;
using WsSiPass;

namespace Brarario.WcfServices.Interfaces
{
    [ServiceContract]
    [WebServiceSingleway(RelativePath = "/SiPass/Elevator")]
    public interface IElevatorService
    {
        /// <summary>
        /// Create and Update return the Elevator sent back by the service, and Delete and Get take
        /// only its integer id.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        Elevator Create(Elevator e);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        Elevator Update(Elevator e);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        void Delete(int elevatorId);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        Elevator Get(int elevatorId);

        /// <summary>
        /// bankId is nullable, so callers can pass null as well as a bank id.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        IEnumerable<Elevator> GetSet(int? bankId);

        /// <summary>
        /// Returns the elevator number for an elevator id, as a value separate from the id.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        int GetElevatorNo(int elevatorId);

        /// <summary>
        /// The COP operations follow the elevator pattern: create and update return the entity,
        /// while delete and get use its integer id.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        ElevatorCop CreateCop(ElevatorCop pCop);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        ElevatorCop UpdateCop(ElevatorCop pCop);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        void DeleteCop(int pCopId);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        ElevatorCop GetCop(int pCopId);

        /// <summary>
        /// Lists the COPs of one elevator by its id.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        IEnumerable<ElevatorCop> GetElevatorCops(int pelevatorId);
    }
}
