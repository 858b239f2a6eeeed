using System.ServiceModel;
using Si.Entities;
using Brarario.WcfServices.Interfaces.Attributes;
using Si.Entities.Custom;
using WsSiPass;

namespace Brarario.WcfServices.Interfaces
{

    /// <summary>
    /// Description : This interface provides functions to perform CRUD Operations with Bank.
    /// </summary>
    #region Service Contract
    [WebServiceSingleway(RelativePath = "/SiPass/Bank")]
    [ServiceContract]
    #endregion
    public interface IBankService
    {
        #region Service Operations
        /// <summary>
        /// Create Bank service creates new entry with Bank in Database.
        /// </summary>
        /// <param name="newBank"> Bank object that needs to create new entry in database</param>
        /// <returns>Returns Newly created Bank object</returns>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        Bank Create(Bank newBank);

        /// <summary>
        /// Update Bank service updates the Bank entry in Database.
        /// </summary>
        /// <param name="newBank"> Bank to be updated(id field is mandatory)</param>
        /// <returns>Returns Bank object that is updated in database.</returns>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        Bank Update(Bank newBank);

        /// <summary>
        /// Delete Bank service deletes the Bank entry in Database.
        /// </summary>
        /// <param name="bankId"> Id of Bank to be deleted in Database</param>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]

        void Delete(int bankId);

        /// <summary>
        /// Get Bank service retrieves the Bank from Database.
        /// </summary>
        /// <param name="bankId"> Id of Bank that is to be retrieved..</param>
        /// <returns> Returns Bank object containing data form database</returns>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        Bank Get(int bankId);

        /// <summary>
        /// Get all Banks of Bank for particular elevator controller
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        Bank[] GetAll(ElevatorControllerType type);
        #endregion
    }
}
