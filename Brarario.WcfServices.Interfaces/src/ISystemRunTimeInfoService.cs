using Brarario.WcfServices.Interfaces.Attributes;
using Si.Common;

namespace Brarario.WcfServices.Interfaces
{
    using System.ServiceModel;
    using WsSiPass;

    /// <summary>
    /// A single call with no arguments, so clients can use it as a cheap connectivity probe. A
    /// declared ErrorInfo fault means the server was reached but the call failed, while a
    /// communication exception means the server was not reached.
    /// </summary>
    [ServiceContract]
    [WebServiceSingleway(RelativePath = @"/SiPass/SystemRuntimeInfo")]
    public interface ISystemRuntimeInfoService
    {
		/// <summary>
        /// This function return system runtime information, client can use this to check connectivity to SiPass Server
		/// </summary>
		/// <returns>SystemRuntimeInfo</returns>
        [OperationContract]
		[FaultContract(typeof(ErrorInfo))]
        SystemRuntimeInformation RequestSystemRuntimeInfo();
    }
}
