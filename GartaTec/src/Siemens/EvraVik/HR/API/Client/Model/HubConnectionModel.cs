using Siemens.EvraVik.HR.API.Client.Model.Interfaces;
using System;
using Microsoft.AspNet.SignalR.Client;


namespace Siemens.EvraVik.HR.API.Client.Model
{
    /// <summary>
    /// HubConnectionModel Class
    /// </summary>
    public class HubConnectionModel : IHubConnectionModel
    {
        /// <summary>
        /// The owner that receives hub messages; this class only forwards to it.
        /// </summary>
        private readonly IHubConnectionModel _objSubscriberModel;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="objSubscriberModel">objSubscriberModel</param>
        public HubConnectionModel(IHubConnectionModel objSubscriberModel)
        {
            _objSubscriberModel = objSubscriberModel;
        }

        /// <summary>
        /// IHubProxy
        /// </summary>
        /// <param name="hubConn">hubConn</param>
        /// <param name="hubName">hubName</param>
        /// <returns>IHub Proxy Object</returns>
        public IHubProxy CreateHubProxy(HubConnection hubConn, string hubName)
        {
            // Returns null when no connection is given, rather than throwing.
            return hubConn?.CreateHubProxy(hubName);
        }

        /// <summary>
        /// To Create Hub Connection
        /// </summary>
        /// <param name="uniResLoc">URI</param>
        /// <param name="token">token</param>
        /// <returns>Hub Connection</returns>
        public HubConnection CreateHubConnection(string uniResLoc, string token)
        {
            var hubConn = new HubConnection(uniResLoc);
            // The raw session token is sent as the Authorization header value, with no scheme
            // prefix.
            hubConn.Headers.Add("Authorization", token);
            return hubConn;
        }

        /// <summary>
        /// To Get Hub Connection State
        /// </summary>
        /// <param name="hubConn">hubConn</param>
        /// <returns>State Of Hub Connection</returns>
        public ConnectionState GetHubConnectionState(HubConnection hubConn)
        {
           return hubConn?.State ?? ConnectionState.Disconnected;
        }

        /// <summary>
        /// To Start Hub Connection
        /// </summary>
        /// <param name="hubConn">hubConn</param>
        /// <param name="hubProxy">hub Proxy Object</param>
        public void StartHubConnection(HubConnection hubConn, IHubProxy hubProxy)
        {
            // Call the 'received' method 
            hubProxy.On<string>("acceptMessage", _objSubscriberModel.RecievedData);

            // Start is not awaited, so this returns before the connection is up and start failures
            // are not seen here.
            hubConn?.Start();
        }

        /// <summary>
        /// To Stop Hub Connection
        /// </summary>
        /// <param name="hubConn">hub Conn</param>
        public void StopHubConnection(HubConnection hubConn)
        {
            if (hubConn == null)
            {
                return;
            }
            // Stop comes before Dispose; the connection cannot be reused afterwards.
            hubConn.Stop();
            hubConn.Dispose();
        }

        /// <summary>
        /// To Recieved Data
        /// </summary>
        /// <param name="info">received info</param>
        public void RecievedData(string info)
        {
            _objSubscriberModel.RecievedData(info);
        }
    }
}
