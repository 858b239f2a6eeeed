using FlnConfiguratorInterface;
using Brarario.Entities;
using Brarario.WcfServices.Interfaces.Attributes;
using System;
using System.ServiceModel;

namespace Brarario.WcfServices.Interfaces
{
    /// <summary>
    /// Callback
    /// </summary>
    public interface IFlnConfiguratorServerCallback : IOnceCallback, IDuplexCallback
    {
        /// <summary>
        /// Audit trail event proxy.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void AuditTrail(ActionResultCallbackArgs args);

        /// <summary>
        /// Event proxy.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void UpdateFinished(EventArgs args);

        /// <summary>
        /// proxy for ReaderStatusEvent.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void ReaderStatus(ReaderStatusCallbackArgs args);

        /// <summary>
        /// proxy.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void SearchProgress(SearchProgressEventArgs args);

        /// <summary>
        /// Proxy for Flash add event.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void FlashImageAddEventProxy_Event(FlashImageEventArgs args);

        /// <summary>
        /// Proxy callback for Flash drop event.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void FlashImageRemoveEventProxy_Event(FlashImageEventArgs args);

        /// <summary>
        /// Proxy for bootrom receiver.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void BootromReceiver(BootromCallbackArgs args);

        /// <summary>
        /// Proxy for APP version receiver.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void AppVersionReceiver(AppVersionCallbackArgs args);

        /// <summary>
        /// Proxy for RawCard Event.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void RawCardEventProxy_Event(RawCardEventArgs args);

        /// <summary>
        /// Proxy for card profile event.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void CustomCardProfileEventProxy_Event(CustomCardProfileEventArgs args);

        /// <summary>
        /// Proxy for ConfigEvent.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void ConfigEventProxy_Event(ConfigEventArgs args);

        /// <summary>
        /// Proxy for Probe Progress Event.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void ProbeProxy_ProgressEvent(ProbeEventArgs args);
    }
}
