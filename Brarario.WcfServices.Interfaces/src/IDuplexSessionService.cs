/*
 * Declares the duplex WCF contract through which a client registers a session token and receives
 * ISessionCallback messages.
 */
using System.ServiceModel;
using Brarario.WcfServices.Interfaces.Attributes;

namespace Brarario.WcfServices.Interfaces
{
    [ServiceContract(CallbackContract = typeof(ISessionCallback))]
    [WebServiceDuplex(RelativePath = "/SiPass/Duplex/Session")]
    public interface IDuplexSessionService
    {
        /// <summary>
        /// Being one-way, registration returns nothing, so any confirmation must come through the
        /// callback.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void Register(string sessionToken);
    }
}
