using System.ServiceModel;

namespace Brarario.WcfServices.Interfaces
{
    /// <summary>
    /// Session.
    /// </summary>
    public interface ISessionCallback : IDuplexCallback, IOnceCallback
    {

        /// <summary>
        /// Called when [incoming session messages].
        /// </summary>
        /// <param name="msgs">The MSGS.</param>
        [OperationContract(IsOneWay = true)]
        void OnSessionMessages(SessionEventMessage[] msgs);
    }
}
