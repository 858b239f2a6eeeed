/*
 * Session event messages share SessionEventMessage as a serializable root and
 * GenericSessionEventMessage<T> as the holder of a single Value, and each concrete message only
 * closes T. Where T is an interface, the class also lists its concrete implementation as a known
 * type, because the serializer must have the runtime type of Value declared before it can write or
 * read it.
 */
using System.Runtime.Serialization;
using EvraVik.ClientServices.Interfaces.Session;

namespace Brarario.WcfServices.Interfaces
{
    #region Abstract Events

    /// <summary>
    /// Lists each concrete message so that any of them can travel where SessionEventMessage is
    /// declared, and a new subclass must be added here.
    /// </summary>
    [DataContract]
    [KnownType(typeof(AccInitializedEventHolderMessage))]
    [KnownType(typeof(FlnDeviceAppVersionInfoMessage))]
    [KnownType(typeof(FlnDeviceStatsInfoMessage))]
    [KnownType(typeof(AlarmClassTriggeredEventHolderMessage))]
    [KnownType(typeof(ExternalSystemProgressEventHolderMessage))]
    [KnownType(typeof(KeepAliveMessage))]
    [KnownType(typeof(ModelUpdatedMessage))]
    public abstract class SessionEventMessage
    {

    }

    [DataContract]
    public abstract class GenericSessionEventMessage<T> : SessionEventMessage where T : class
    {
        [DataMember]
        public T Value { get; set; }
    }


    #endregion

    #region EventMessage

    [DataContract]
    [KnownType(typeof(AccInitializedEventHolder))]
    public class AccInitializedEventHolderMessage : GenericSessionEventMessage<IAccInitializedEventHolder>
    {
        
    }

    [DataContract]
    [KnownType(typeof(FlnDeviceAppVersionInfo))]
    public class FlnDeviceAppVersionInfoMessage : GenericSessionEventMessage<IFlnDeviceAppVersionInfo>
    {
        
    }

    [DataContract]
    [KnownType(typeof(FlnDeviceStatsInfo))]
    public class FlnDeviceStatsInfoMessage : GenericSessionEventMessage<IFlnDeviceStatsInfo>
    {
        
    }

    [DataContract]
    [KnownType(typeof(AlarmClassTriggeredEventHolder))]
    public class AlarmClassTriggeredEventHolderMessage : GenericSessionEventMessage<IAlarmClassTriggeredEventHolder>
    {
        
    }

    [DataContract]
    [KnownType(typeof(ExternalSystemProgressEventHolder))]
    public class ExternalSystemProgressEventHolderMessage : GenericSessionEventMessage<IExternalSystemProgressEventHolder>
    {
        
    }

    [DataContract]
    public class KeepAliveMessage : GenericSessionEventMessage<string>
    {

    }

    /// <summary>
    /// Value is a byte[], which DataContractSerializer writes as base64 text in XML.
    /// </summary>
    [DataContract]
    public class ModelUpdatedMessage : GenericSessionEventMessage<byte[]>
    {
        
    }

    #endregion
}
