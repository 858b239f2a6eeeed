/*
 * Declares a WCF contract with one operation that takes a session token and requests standard
 * notifications. The operation is not IsOneWay, so callers wait for the reply and may get an
 * ErrorInfo fault.
 */
using System.ServiceModel;
using Brarario.WcfServices.Interfaces.Attributes;
using WsSiPass;

namespace Brarario.WcfServices.Interfaces
{
    [ServiceContract]
    [WebServiceSingleway(RelativePath = "/SiPass/Session/Oneway")]
    public interface IOnewaySessionService
    {
        

        /// <summary>
        /// request to start notification    
        /// </summary>
        /// <param name="sessionToken">Session Token</param>       
       
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        void StartStandardNotifications(string sessionToken);      
            
    }
}
