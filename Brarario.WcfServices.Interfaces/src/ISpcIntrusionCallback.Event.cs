/*
 * Declares the callbacks a server pushes to duplex clients with SPC area, input and controller
 * parameter event data; the known-type attributes let Zone, Area and Controller objects serialize
 * inside that data.
 */
using Brarario.WcfServices.Interfaces.Attributes;

namespace Brarario.WcfServices.Interfaces
{
    using System.ServiceModel;
    using Siemens.EvraVik.SpcInterface;

    // This is another part of the interface of the service, only contain Event definition
    [ServiceKnownType(typeof(Zone))]
    [ServiceKnownType(typeof(Area))]
    [ServiceKnownType(typeof(Controller))]
    public partial interface ISpcIntrusionCallback
    {
        /// <summary>
        /// Being one-way, the server sends no reply and waits for none, so a client-side failure is
        /// not returned to the caller.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void ActionSpcConfig(SpcAreaParamsEventData data);

        [OperationContract(IsOneWay = true)]
        void ActionSpcInputConfig(SpcInputParamsEventData data);

        [OperationContract(IsOneWay = true)]
        void ActionSpcControllerInfo(SpcControllerParamsEventData data);
    
    }
}
