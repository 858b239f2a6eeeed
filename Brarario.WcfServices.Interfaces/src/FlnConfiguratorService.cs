/*
 * Declares two WCF contracts for configuring devices on FLN lines: a request/reply service, and a
 * duplex service whose one-way operations report back through IFlnConfiguratorServerCallback. The
 * request/reply contract reads and saves bus, unit, FLN, device and reader data, stores and queues
 * device images, and sends device commands. It also accepts event reports and manages reader
 * config files, custom card profiles and probe sessions. Probing is session based:
 * CreateNewProbeManagerSession yields a Guid that Probe, ProbeReader, DisposeProbeManagerSession
 * and the duplex SubscribeProbeManagerProgressEvent all take. Every request/reply operation
 * declares ErrorInfo as a typed fault, and the duplex operations declare none.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.ServiceModel;
using FlnConfiguratorInterface;

using WsSiPass;

namespace Brarario.WcfServices.Interfaces
{
    /// <summary>
    /// The known-type list lets the data contract serializer accept these runtime types where a
    /// signature shows only a base or non-generic type. Examples are the Queue arguments of the
    /// image update operations and the IDictionary and ArrayList results. A type that travels in
    /// such a slot but is absent here fails at serialization.
    /// </summary>
    [ServiceKnownType(typeof(Siemens.Foundation.FileContentConsumer))]
    [ServiceKnownType(typeof(CustomCardProfile))]
    [ServiceKnownType(typeof(DeviceTypes))]
    [ServiceKnownType(typeof(Version[]))]
    [ServiceKnownType(typeof(DeviceImageUpdateData))]
    [ServiceKnownType(typeof(ReaderImageUpdateData))]
    [ServiceKnownType(typeof(ReaderConfigImageUpdateData))]
    [ServiceContract]
    [Attributes.WebServiceSingleway(RelativePath = "/SiPass/FlnConfiguration/Singleway")]

    public interface IFlnConfiguratorServerService
    {
        #region DataLoader

        /// <summary>
        /// Loader operations return untyped DataTables, so callers read columns by name, and the
        /// column layout is set by the server implementation, not by this contract.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        DataTable GetAccBus();

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        DataTable GetDeviceDetails(int iDeviceId);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        DataTable GetAccList(int iBusId);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        DataTable GetFlnList(int iUnitId);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        DataTable GetFlnDevices(int iUnitId, int iFlnNumber);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        DataTable GetDeviceReaders(int iDeviceId);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        DataTable GetReaderTechnologies();

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        DataTable GetDeviceReaderTechnologies();

        /// <summary>
        /// Only a bool comes back, so a caller learns pass or fail for the proposed door set but no
        /// reason.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        bool CheckDoorLimit(int newDoorSet, int deviceID, int nFlnID);

        /// <summary>
        /// The unit and FLN are passed both as database ids (unitId, flnId) and as numbers (unitNo,
        /// flnNo), together with the bus name, so callers must supply both forms. The int result is
        /// the only value returned.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        int SaveDeviceToDb(
            String busName,
            int unitId,
            int unitNo,
            int unitType,
            int flnId,
            int flnNo,
            int deviceNo,
            int deviceType,
            String deviceName,
            int doorSet,
            DeviceConfig config);

        /// <summary>
        /// The FLN is addressed by unitId and flnNo, and its protocol is saved with it; the int
        /// result is the only output.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        int SaveFlnToDb(
            int unitId,
            int flnNo,
            string flnName,
            FlnProtocol protocol);

        /// <summary>
        /// The add and remove operations for smart card and OSDP configurations return a DataTable
        /// rather than a status, so the caller gets rows back from the same call that changed them.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        DataTable AddSmartCardConfiguration(SmartCardConfiguration config);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        DataTable AddOSDPConfiguration(OSDPConfiguration config);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        DataTable RemoveSmartCardConfiguration(int nSmartCardId);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        DataTable RemoveOSDPConfiguration(int pOSDPId);
        
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        DataTable GetSmartCardConfigurations();

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        DataTable GetSmartCardConfiguration(int nSmartCardId);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        DataTable GetOSDPConfigurations();

        #endregion

        #region Authentication Code

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        string DESEncrypt(string key);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        string DESDecrypt(string key);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        string DESDecrypt2(string key);

        #endregion

        #region Device Image Transfer Methods

        /// <summary>
        /// The whole image travels as one byte array in a single message, so its size is bounded by
        /// the binding's message size quota.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        void TransferImageToStore(string path, Byte[] imgBytes);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        void RemoveImage(DeviceTypes deviceType, Version imageVersion);

        /// <summary>
        /// GetImageVersions and GetReaderImageVersions return a non-generic IDictionary, so the
        /// contract does not fix key and value types. Entries deserialize only as types the
        /// serializer knows, such as those in the known-type list above.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        IDictionary GetImageVersions();

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        IDictionary GetReaderImageVersions();

        /// <summary>
        /// The three queue operations take a non-generic Queue, whose items deserialize only as
        /// known types such as DeviceImageUpdateData, ReaderImageUpdateData or
        /// ReaderConfigImageUpdateData. The bool result is the only feedback.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        bool QueueDeviceImageUpdate(Queue queueData);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        bool QueueDeviceReaderImageUpdate(Queue queueData);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        bool QueueDeviceReaderConfigImageUpdate(Queue queueData);

        #endregion

        #region Device Management Methods

        /// <summary>
        /// Device commands address a device by busName, unitId, unitNo, unitType, flnNo and
        /// deviceNo. SetDeviceNo instead takes deviceDbId and serialNumber and assigns newDeviceNo.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        bool SetDeviceNo(string busName, int unitId, int unitNo, int unitType, int flnNo, int deviceDbId, int serialNumber, int newDeviceNo);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        bool ClearDeviceNo(string busName, int unitId, int unitNo, int unitType, int flnNo, int deviceNo);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        bool GetDeviceVersionInfo(string busName, int unitId, int unitNo, int unitType, int flnNo, int deviceNo, FlnProtocol protocol);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        ISetDeviceNumberCommand CreateSetDeviceNumberCommand();

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        void DeviceDropToBootrom(string busName, int unitId, int unitNo, int unitType, int flnNo, int deviceNo);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        void DeviceJumpToApplication(string busName, int unitId, int unitNo, int unitType, int flnNo, int deviceNo);

        /// <summary>
        /// Beyond the device address, ReaderJump takes an image Version and readerNo, so it names
        /// one reader on that device.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        void ReaderJump(string busName, int unitId, int unitNo, int unitType, int flnNo, int deviceNo, Version iamgeVersion, int readerNo);

        /// <summary>
        /// One operation covers both reset kinds, chosen by the hardReset flag.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        void DeviceReset(string busName, int unitId, int unitNo, int unitType, int flnNo, int deviceNo, bool hardReset);

        #endregion

        #region Action Event Callbacks

        /// <summary>
        /// These event operations take an event data object into the service and answer with a bool
        /// only.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        bool DeviceBootromInfoEvent(DeviceBootromEventData data);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        bool DeviceAppVersionInfoEvent(DeviceAppVersionEventData data);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        bool DeviceConfigInfoEvent(DeviceParamsEventData devParams);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        bool DeviceConfigExtensionInfoEvent(DeviceParamsExtensionEventData devParams);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        bool DeviceActionResultInfoEvent(DeviceActionResultEventData data);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        bool DirectoryReportEvent(DirectoryReportEventData data);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        bool OnRawCardEvent(RawCardEventData data);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        bool DeviceReaderStatusInfoEvent(DeviceReaderStatusData data);

        #endregion

        #region ReaderConfigFile

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        ReaderConfigFile CreateReaderConfigFile(ReaderConfigFile pReaderConfigFile);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        void DeleteReaderConfigFile(ReaderConfigFile pReaderConfigFile);

        /// <summary>
        /// Lookup is by Version alone, with no name or device argument.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        ReaderConfigFile GetReaderConfigFile(Version pVersion);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        bool ValidateConfigFile(string pName);

        #endregion

        #region Custom Card Profile

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        ArrayList GetCustomCardProfiles();

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        void RemoveCustomCardProfile(CustomCardProfile profile);

        /// <summary>
        /// A second typed fault, CustomCardProfileException, lets clients catch
        /// FaultException&lt;CustomCardProfileException&gt; separately from
        /// FaultException&lt;ErrorInfo&gt;. The saved profile is returned.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(CustomCardProfileException))]
        [FaultContract(typeof(ErrorInfo))]
        CustomCardProfile SaveCustomCardProfile(CustomCardProfile profile);

        #endregion

        #region Probing
        /// <summary>
        /// CancelOperation takes no arguments, so it cannot name a probe session, device or
        /// operation to cancel.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        void CancelOperation();

        /// <summary>
        /// The returned Guid is the probe session key: callers obtain it before Probe or
        /// ProbeReader, and end the session by passing it to DisposeProbeManagerSession.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        Guid CreateNewProbeManagerSession();

        /// <summary>
        /// The device range is given as two bytes, so each bound lies in 0 to 255.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        void Probe(Guid probManagerInstanceSessionId, string bussName, int unitId, int unitNo, int unitType, int flnNumber, byte startDeviceNumber, byte endDeviceNumber, FlnProtocol protocol);

        /// <summary>
        /// ProbeReader also takes a byte deviceNo, in addition to the byte start and end bounds.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        void ProbeReader(Guid probManagerInstanceSessionId, string bussName, int unitId, int unitNo, int unitType, int flnNumber, byte deviceNo, byte startDeviceNumber, byte endDeviceNumber, FlnProtocol protocol);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        void DisposeProbeManagerSession(Guid probManagerInstanceSessionId);
        #endregion
    }

    #region Duplex Service

    /// <summary>
    /// IFlnConfiguratorServerCallback is bound as the callback contract, so a client must open this
    /// service with a callback implementation in its instance context. The known-type list covers
    /// the event args and data types that pass through it.
    /// </summary>
    [ServiceKnownType(typeof(SearchProgressEventArgs))]
    [ServiceKnownType(typeof(DeviceRuntimeDetails))]
    [ServiceKnownType(typeof(SearchProgressEventType))]
    [ServiceKnownType(typeof(FlashImageEventArgs))]
    [ServiceKnownType(typeof(FlashImageEventType))]
    [ServiceKnownType(typeof(DeviceTypes))]
    [ServiceKnownType(typeof(BootromCallbackArgs))]
    [ServiceKnownType(typeof(DeviceBootromEventData))]
    [ServiceKnownType(typeof(BootromCallbackArgs))]
    [ServiceKnownType(typeof(AppVersionCallbackArgs))]
    [ServiceKnownType(typeof(DeviceAppVersionEventData))]
    [ServiceKnownType(typeof(ReaderStatusCallbackArgs))]
    [ServiceKnownType(typeof(DeviceReaderStatusData))]
    [ServiceKnownType(typeof(ActionResultCallbackArgs))]
    [ServiceKnownType(typeof(DeviceActionResultEventData))]
    [ServiceKnownType(typeof(RawCardEventArgs))]
    [ServiceKnownType(typeof(RawCard))]
    [ServiceKnownType(typeof(CustomCardProfileEventArgs))]
    [ServiceKnownType(typeof(CustomCardProfile))]
    [ServiceKnownType(typeof(FlnConfiguratorInterface.CustomCardProfileEventType))]
    [ServiceKnownType(typeof(ConfigEventArgs))]
    [ServiceKnownType(typeof(DeviceAddressData))]
    [ServiceKnownType(typeof(ConfigEventType))]
    [ServiceContract(CallbackContract = typeof(IFlnConfiguratorServerCallback))]
    [Attributes.WebServiceDuplex(RelativePath = "/SiPass/Duplex/FlnConfiguration")]
    public interface IFlnConfiguratorServerDuplexService
    {
        /// <summary>
        /// Every duplex operation is one-way: it returns void, the client does not wait for the
        /// server's work, and server exceptions do not come back as a reply. SearchForFlnDevices
        /// takes int bounds, unlike the byte bounds of Probe.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void SearchForFlnDevices(
            string busName,
            int bussId,
            int unitId,
            int unitNo,
            int flnNo,
            int startDeviceNo,
            int endDeviceNo,
            FlnProtocol protocol);

        [OperationContract(IsOneWay = true)]
        void GetDeviceConfig(DeviceAddressData deviceData);

        [OperationContract(IsOneWay = true)]
        void SetDeviceConfig(DeviceAddressData deviceData, DeviceConfig devParams);

        [OperationContract(IsOneWay = true)]
        void NormalFunction();

        /// <summary>
        /// The subscribe operations carry no filter, except the eventType taken by
        /// SubscribeFlashImageEvent and the session Guid taken by
        /// SubscribeProbeManagerProgressEvent.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void SubscribeActionResultEvent();

        [OperationContract(IsOneWay = true)]
        void SubscribeOperationFinishedEvent();

        [OperationContract(IsOneWay = true)]
        void SubscribeReaderStatusEvent();

        [OperationContract(IsOneWay = true)]
        void SubscribeAppVersionEvent();

        [OperationContract(IsOneWay = true)]
        void SubscribeBootromEvent();

        [OperationContract(IsOneWay = true)]
        void SubscribeFlashImageEvent(FlashImageEventType eventType);

        [OperationContract(IsOneWay = true)]
        void SubscribeSearchProgressEvent();

        [OperationContract(IsOneWay = true)]
        void SubscribeRawCardEvent();

        [OperationContract(IsOneWay = true)]
        void SubscribeCustomCardProfileEvent();

        /// <summary>
        /// The Guid comes from CreateNewProbeManagerSession on the request/reply contract, which
        /// links progress on this channel to that probe session.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void SubscribeProbeManagerProgressEvent(System.Guid probManagerInstanceSessionId);
    }

    #endregion
}
