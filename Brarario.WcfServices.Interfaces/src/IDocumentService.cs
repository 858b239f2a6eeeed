/*
 * Declares the WCF contract for getting client download file sets, with errors returned as
 * ErrorInfo faults.
 */
using System.ServiceModel;
using SiPass.Common.ExternalSystems;
using Brarario.WcfServices.Interfaces.Attributes;
using WsSiPass;

namespace Brarario.WcfServices.Interfaces
{
    [ServiceContract]
    [WebServiceSingleway(RelativePath = "/SiPass/Document")]
    public interface IDocumentService
    {
        /// <summary>
        /// The client sends a culture id and the ModuleInfo entries it already has, and gets back
        /// AdapterInfo entries.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        AdapterInfo[] GetClientDownloadFileSets(int cultureId, ModuleInfo[] existedFiles);
    }
}
