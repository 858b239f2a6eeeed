using Microsoft.AspNet.SignalR.Client;
using Siemens.EvraVik.HR.API.Client.Common;
using Siemens.EvraVik.HR.API.Client.Model.Interfaces;
using Siemens.EvraVik.HR.API.Communication;
using Siemens.EvraVik.HR.API.Communication.Interfaces;
using Siemens.EvraVik.HR.API.Model.UIMonitoring;
using Siemens.EvraVik.Infrastructure.Log;

using System;
using System.Collections.Generic;
using System.Globalization;
using DALBEREN.Data.Interface;

namespace Siemens.EvraVik.HR.API.Client.Model
{
    /// <summary>
    /// SubscriberModel Class
    /// </summary>
    public class SubscriberModel : ISubscriberModel, IHubConnectionModel
    {
        /// <summary>
        /// Replaced on every Connect and set to null by StopConnection, so it is null whenever no
        /// connection is live.
        /// </summary>
        private HubConnection _hubConnection;

        private IHubProxy _myHubProxy;

        /// <summary>
        /// Message Subscription Service Object
        /// </summary>
        private IMessageSubscriptionService _objSubsCommService;

        private ILogger _loggerNormal;

        /// <summary>
        /// ApiMessageUri
        /// </summary>
        public HrApiMessageUrl MessageUrl { get; set; }

        /// <summary>
        /// Hub Connection State
        /// </summary>
        public ConnectionState HubState { get; private set; }

        /// <summary>
        /// Subscription Types
        /// </summary>
        public Dictionary<string, SubscriptionTypes> DicSubscriptionType { get; private set; }

        /// <summary>
        /// Constructore
        /// </summary>
        public SubscriberModel() 
        {
            // The helper gets this instance back so it can route hub "acceptMessage" calls to
            // RecievedData here.
            HubConnectionModel = new HubConnectionModel(this);
        }

        /// <summary>
        /// Hub Connection Model
        /// </summary>
        public IHubConnectionModel HubConnectionModel { get; set; }

        /// <summary>
        /// Intialize Objects
        /// </summary>
        public void Intialize() 
        {
            // Must run before any other member, because logging and the subscription service are
            // only set here.
            _loggerNormal = LogManager.GetLogger(typeof(SubscriberModel));

            //For DI
            _objSubsCommService = InstanceFactory.ContainerResolve<IMessageSubscriptionService>("");

            // Maps menu item names to subscription kinds; lookups by any other key will throw.
            DicSubscriptionType = new Dictionary<string, SubscriptionTypes>
            {
                { "EmployeeFieldsEventsToolStripMenuItem", SubscriptionTypes.HrTransactionMessage },
                { "EmployeeCredentialToolStripMenuItem", SubscriptionTypes.HrCredentialMessage }
            }; 
        
        }

        /// <summary>
        /// To Subscribe Message
        /// </summary>
        /// <param name="messageType">messageType</param>
        /// <returns>url and access details</returns>
        public bool SubscribeMessage(SubscriptionTypes messageType)
        {
            // This start message is built but overwritten before logging, so only the completion
            // line is written.
            string msg = string.Format(CultureInfo.InvariantCulture, "Subscribe for {0} Started", Enum.GetName(typeof(SubscriptionTypes), messageType));
            MessageUrl = _objSubsCommService.Subscribe(messageType);
            msg = string.Format(CultureInfo.InvariantCulture, "Subscribe Completed");
            LogMessage(msg, true);
            // A null result means subscription failed, and Connect will later refuse to start
            // because MessageUrl has no Url.
            return MessageUrl != null;
        }

        /// <summary>
        /// To Unsubscribe Message
        /// </summary>
        /// <param name="messageType">message types</param>
        /// <returns>whether UnSubSuccess</returns>
        public bool UnSubscribeMessage(SubscriptionTypes messageType)
        {
            HubState = HubConnectionModel.GetHubConnectionState(_hubConnection);
            string msg = string.Format(CultureInfo.InvariantCulture, "UnSubscribe for {0} Started", messageType.ToString());
            LogMessage(msg, true);
            var res = _objSubsCommService.UnSubscribeMessage(messageType);
            msg = string.Format(CultureInfo.InvariantCulture, "UnSubscrib for {0} Completed, Status: {1}, Hub Connection State: {2}", messageType.ToString(), res, HubState.ToString());
            LogMessage(msg, true);
            return res;
        }

        /// <summary>
        /// To Start Or Stop Message Communication Based On Flag
        /// </summary>
        /// <param name="isStart">isStart</param>
        /// <param name="isSessionRenewed">isSessionRenewed</param>
        /// <returns>true for success</returns>
        public bool StartStopMessageCommunication(bool isStart, bool isSessionRenewed)
        {
            bool retVal;
            try
            {
                // A null connection is read as Disconnected, so Stop with no connection is refused
                // and Start is allowed.
                ConnectionState hubConnState = GetHubConnectionState(_hubConnection);
                retVal = isStart ? Connect(hubConnState, isSessionRenewed) : DisConnect(hubConnState);
            }
            catch(AggregateException aex)
            {
                _loggerNormal.Error(aex.Message);
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// To Connect To Hub
        /// </summary>
        /// <param name="isSessionRenewed">is Session Renewed</param>
        /// <param name="hubConnState">hub Conn State</param>
        /// <returns>success or fail</returns>
        private bool Connect(ConnectionState hubConnState, bool isSessionRenewed)
        {
            if(!IsValidMessageUri())
            {
                return false;
            }

            // An already connected hub is left alone unless the session was renewed, which forces
            // a rebuild with the new token.
            if(!ValidateHubState(hubConnState, ConnectionState.Connected, "Connected") && (!isSessionRenewed))
            {
                return false;
            }

            // The token is read at connect time, so a renewed session only reaches the hub after
            // reconnecting.
            _hubConnection = CreateHubConnection(MessageUrl.Url, Siemens.EvraVik.HR.API.Communication.ClientApiRequestService.AuthenticationInfo.Token);
            _myHubProxy = CreateHubProxy(_hubConnection, "HrApiTransactionMessageHub");
            // Handlers are attached to the new connection each time, since the previous one was
            // disposed.
            ConfigureHubConnection();
            StartHubConnection(_hubConnection, _myHubProxy);
            return true;
        }

        /// <summary>
        /// To Disconnect Hub
        /// </summary>
        /// <param name="hubConnState">hub Conn State</param>
        /// <returns>Fail or Success</returns>
        private bool DisConnect(ConnectionState hubConnState)
        {
            // Returns false when already disconnected, which includes the case where no connection
            // exists.
            if(!ValidateHubState(hubConnState, ConnectionState.Disconnected, "DisConnected"))
            {
                return false;
            }

            StopConnection();
            return true;
        }

        /// <summary>
        /// Validate Hub State
        /// </summary>
        /// <param name="hubConnState">hub Conn State</param>
        /// <param name="expectedState">expected State</param>
        /// <param name="msg">message</param>
        /// <returns>valid or invalid</returns>
        private bool ValidateHubState(ConnectionState hubConnState, ConnectionState expectedState, string msg)
        {
            // Returns false when the state already equals the target, meaning there is nothing to
            // do.
            if(hubConnState == expectedState)
            {
                string msgStr = string.Format(CultureInfo.InvariantCulture, "Message communication already in '{0}' state...", msg);
                LogMessage(msgStr, true);
                return false;
            }

            return true;
        }

        private bool IsValidMessageUri()
        {
            if(string.IsNullOrEmpty(MessageUrl?.Url))
            {
                string msgStr = string.Format(CultureInfo.InvariantCulture, "{0}", "No message subscribed...");
                LogMessage(msgStr, true);
                return false;
            }

            return true;
        }

        /// <summary>
        /// To Create Hub Connection
        /// </summary>
        /// <param name="url">url</param>
        /// <param name="token">token</param>
        /// <returns>hub connection</returns>
        public HubConnection CreateHubConnection(string url, string token)
        {
            // Any existing connection is stopped and disposed before a new one is made, so two
            // never run at once.
            if(_hubConnection != null)
            {
                StopConnection();
                _hubConnection = null;
            }

            return HubConnectionModel.CreateHubConnection(url, token);
        }

        /// <summary>
        /// To Configure Hub Connection
        /// </summary>
        public void ConfigureHubConnection()
        {
            _hubConnection.StateChanged += HubConnectionStateChanged;
            _hubConnection.ConnectionSlow += HubConnectionConnectionSlow;
            _hubConnection.Error += HubConnectionError;
        }

        /// <summary>
        /// To Create Hub Proxy
        /// </summary>
        /// <param name="hubConn">hubConn</param>
        /// <param name="hubName">hub name</param>
        /// <returns>hub proxy</returns>
        public IHubProxy CreateHubProxy(HubConnection hubConn, string hubName)
        {
            return HubConnectionModel.CreateHubProxy(hubConn, hubName);
        }

        /// <summary>
        /// To Start Hub Connection
        /// </summary>
        /// <param name="hubConn">hub Conn</param>
        /// <param name="hubProxy">hub Proxy</param>
        public void StartHubConnection(HubConnection hubConn, IHubProxy hubProxy)
        {
            HubConnectionModel.StartHubConnection(hubConn, hubProxy);
        }

        /// <summary>
        /// To Handle Hub Connection Error
        /// </summary>
        /// <param name="obj">exception parameter</param>
        private void HubConnectionError(Exception obj)
        {
            _loggerNormal.Error(String.Format(CultureInfo.InvariantCulture, "HubConnectionError: {0}", obj.Message));
        }

        /// <summary>
        /// To Handle Hub Connection Connection Slow
        /// </summary>
        private void HubConnectionConnectionSlow()
        {
            LogMessage("Hub Connection is Slow", true);
        }

        /// <summary>
        /// Handle Hub Connection State Changed
        /// </summary>
        /// <param name="signalrState">hub state</param>
        private void HubConnectionStateChanged(StateChange signalrState)
        {
            LogMessage(String.Format(CultureInfo.InvariantCulture, "HubConnectionState: {0}", signalrState.NewState.ToString()), true);
            HubState = signalrState.NewState;
            // A drop from Connected to Disconnected tears the connection down; nothing here
            // reconnects, so Start must be called again.
            if(signalrState.OldState == ConnectionState.Connected && signalrState.NewState == ConnectionState.Disconnected)
            {
                StopConnection();
            }
        }

        /// <summary>
        /// To Stop Hub Connection
        /// </summary>
        /// <param name="hubConn">hubConn</param>
        public void StopHubConnection(HubConnection hubConn)
        {
            HubConnectionModel.StopHubConnection(hubConn);
            string msg = String.Format(CultureInfo.InvariantCulture, "{0}", "Hub Connected Stopped");
            LogMessage(msg, true);
        }
        
        /// <summary>
        /// To Received Data
        /// </summary>
        /// <param name="info">info</param>
        public void RecievedData(string info)
        {
            ReceivedMessage(info);
        }

        /// <summary>
        /// To Get Hub Connection State
        /// </summary>
        /// <param name="hubConn">hubConn</param>
        /// <returns>hub connection state</returns>
        public ConnectionState GetHubConnectionState(HubConnection hubConn)
        {
            return HubConnectionModel.GetHubConnectionState(hubConn);
        }

        /// <summary>
        /// To Received Message
        /// </summary>
        /// <param name="info">info</param>
        public void ReceivedMessage(string info)
        {
            // Each message builds a new adapter, so no adapter state carries over between
            // messages.
            _loggerNormal.Debug(GartaTec.Properties.Resources.SubscriberModel_ReceivedMessage_Message_Recived__SubscriptionType_ + info);
            var adapter = new GartaTec.SiPassAdapter();
            adapter.ProcessMessage(new HrEventArgs(info));
        }

        /// <summary>
        /// To Log Message
        /// </summary>
        /// <param name="msg">msg</param>
        /// <param name="canWriteToLog">can Write To Log</param>
        public void LogMessage(string msg, bool canWriteToLog)
        {
            // When the flag is false nothing is logged.
            if(canWriteToLog)
            {
                _loggerNormal.Info(msg);
            }
        }

        /// <summary>
        /// To Stop Connection
        /// </summary>
        private void StopConnection()
        {
            // Exceptions from stopping are logged and swallowed so shutdown paths and the state
            // handler keep going.
            try
            {
                if(_hubConnection is null)
                {
                    _loggerNormal.Info(GartaTec.Properties.Resources.SubscriberModel_StopConnection_Hub_Connection_is_null__Stop_not_called___);
                    return;
                }

                StopHubConnection(_hubConnection);
                _myHubProxy = null;
                _hubConnection = null;
            }
            catch(Exception ex)
            {
                _loggerNormal.Error(ex.Message);
                LogMessage(ex.Message, false);
            }
        }

        /// <summary>
        /// To Dispose
        /// </summary>
        public void Dispose()
        {
            try
            {
                // StopConnection already clears both fields; clearing them again here is harmless.
                StopConnection();
                _myHubProxy = null;
                _hubConnection = null;
            }
            catch(Exception ex)
            {
                _loggerNormal.Error(ex.Message);
            }
        }
    }
}
