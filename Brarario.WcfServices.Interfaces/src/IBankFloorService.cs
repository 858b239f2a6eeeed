/*
 * Declares the WCF contract at "/SiPass/BankFloor" for bank floors and, for each floor, two kinds
 * of child records, FloorDsct and FloorLop, each with operations to get, list, create, update and
 * delete. Every operation declares ErrorInfo as its fault type. Create and Update for BankFloor
 * return a BankFloor, while the FloorDsct and FloorLop updates and every delete return nothing.
 */
using System.ServiceModel;
using Brarario.WcfServices.Interfaces.Attributes;
using Si.Entities.Custom;
using System.Collections.Generic;
using WsSiPass;

namespace Brarario.WcfServices.Interfaces
{
    /// <summary>
    /// Description : This interface provides functions to perform CRUD Operations with Bank Floor.
    /// </summary>
    #region Service Contract
    [WebServiceSingleway(RelativePath = "/SiPass/BankFloor")]
    [ServiceContract]
    #endregion
    public interface IBankFloorService
    {
        #region Service Operations
        /// <summary>
        /// Get BankFloor from BankFloorId
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        BankFloor Get(int BankFloorId);

        /// <summary>
        /// Fetch Floors of Bank
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        BankFloor[] GetBankFloors(int BankId);

        /// <summary>
        /// Create new floor in Bank
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        BankFloor Create(BankFloor newBankFloor);

        /// <summary>
        /// Update Bank Floor already present in Bank
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        BankFloor Update(BankFloor newBankFloor);

        /// <summary>
        /// Delete BankFloor
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        void Delete(BankFloor currBankFloor);

        /// <summary>
        /// Returns nothing, so to see the floors that result, a caller has to list them afterwards,
        /// for example with GetBankFloors.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        void CreateBulkBankFloors(BankFloorConfiguration currentConfiguration);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        FloorDsct GetFloorDsct(int pId);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        FloorLop GetFloorLop(int pId);

        /// <summary>
        /// The IEnumerable result is serialized as a whole collection, so all of the floor's
        /// FloorDsct records are sent in one reply rather than being read lazily.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        IEnumerable<FloorDsct> GetFloorDscts(int pFloorId);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        IEnumerable<FloorLop> GetFloorLops(int pFloorId);

        /// <summary>
        /// Returns a FloorDsct, whereas UpdateFloorDsct below returns nothing, so only the create
        /// result carries the stored record back to the caller.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        FloorDsct CreateFloorDsct(FloorDsct pDsct);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        void UpdateFloorDsct(FloorDsct pDsct);

        /// <summary>
        /// Takes the whole FloorDsct rather than an id, unlike GetFloorDsct, which takes pId.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        void DeleteFloorDsct(FloorDsct pDsct);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        FloorLop CreateFloorLop(FloorLop pLop);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        void UpdateFloorLop(FloorLop pLop);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        void DeleteFloorLop(FloorLop pLop);
        #endregion
    }
}
