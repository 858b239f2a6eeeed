using System.ServiceModel;

namespace Brarario.WcfServices.Interfaces
{
    /// <summary>
    /// Description : This is the duplex callback interface for backup/restore 
    /// </summary>

    #region OperationContract

    public interface IBackupRestoreCallback : IOnceCallback, IDuplexCallback
    {

        #region Service Contract

        /// <summary>
        /// Description : This method receives the backup/restore progress from service
        /// </summary>
        [OperationContract(IsOneWay=true)]
        void OnProgress(int stepIndex, int percentage, string message);

        /// <summary>
        /// Description : This notifies the backup/restore process has completed
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void OnCompleted(bool state, byte[] result);

        /// <summary>
        /// Description : This notifies about service error
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void OnError(bool timeout, string errorMsg);
        #endregion Service Contract

    }
    #endregion
}
