/*
 * Declares the WCF contract at /SiPass/Backup/Singleway, using a CustomBinding configured under
 * the name transportBinding, for preparing, cleaning and transferring backup data as byte buffers
 * addressed by file name, plus removing the temporary backup file; every operation reports
 * failures as an ErrorInfo fault.
 */
using System.ServiceModel;
using Common.IO;
using WsSiPass;
using Brarario.WcfServices.Interfaces.Attributes;
using System.ServiceModel.Channels;

namespace Brarario.WcfServices.Interfaces
{
    [WebServiceSingleway(
        RelativePath = "/SiPass/Backup/Singleway",
        BaseBinding = typeof(CustomBinding),
        BindingName = "transportBinding")]
    [ServiceContract]
    public interface IOnewayBackupRestoreService
    {
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        bool CleanBackupObject(ZippedFileHolder ZippedObj);

        [OperationContract, FaultContract(typeof(ErrorInfo))]
        int PrepareBackupObject(string pFileNameFormat);     

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        void DeleteTemporaryBackupFile();

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        void PutEntities(string fileName, byte[] buf);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        byte[] GetEntities(string fileName, bool removeFile);
    }    
}
