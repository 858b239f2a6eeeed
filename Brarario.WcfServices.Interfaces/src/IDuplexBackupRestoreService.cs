/*
 * Declares the duplex WCF contract for backup and restore. Every operation is one-way, so the
 * client gets no reply message, and any results must come through IBackupRestoreCallback on the
 * same channel.
 */
using System.ServiceModel;
using Common.IO;
using Si.Common;
using Brarario.WcfServices.Interfaces.Attributes;

namespace Brarario.WcfServices.Interfaces
{
    /// <summary>
    /// BackupSummaryFile is a known type because RestoreEntities takes it as its argument.
    /// </summary>
    [ServiceKnownType(typeof(BackupSummaryFile))]
    [ServiceContract(CallbackContract = typeof(IBackupRestoreCallback))]
    [WebServiceDuplex(RelativePath = "/SiPass/Duplex/Backup")]
    public interface IDuplexBackupRestoreService
    {
        [OperationContract(IsOneWay = true)]
        void BackupEntities();

        [OperationContract(IsOneWay = true)]
        void GetBackupObject();

        /// <summary>
        /// Takes a ZippedFileHolder from the client.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void ConstructRestoreFile(ZippedFileHolder fileHolder);

        [OperationContract(IsOneWay = true)]
        void RestoreEntities(BackupSummaryFile summaryFile);
    }
}
