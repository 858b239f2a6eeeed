/*
 * One-method request and reply contract with its own binding name. TestMethod neither takes nor
 * returns data, so a normal return or an ErrorInfo fault is its only result.
 */
using System.ServiceModel;
using Brarario.WcfServices.Interfaces.Attributes;
using WsEvraVik;

namespace Brarario.WcfServices.Interfaces
{
    [ServiceContract]
    [WebServiceSingleway(RelativePath = "/EvraVik/ConnectionTest", BindingName = "ConnectionTestBinding")]
    public interface IConnectionTestService
    {
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        void TestMethod();
    }
}
