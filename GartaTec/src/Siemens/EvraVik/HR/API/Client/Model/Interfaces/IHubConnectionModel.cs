using Microsoft.AspNet.SignalR.Client;

namespace Siemens.EvraVik.HR.API.Client.Model.Interfaces
{
    /// <summary>
    /// IHubConnectionModel Service Interface
    /// </summary>
    public interface IHubConnectionModel
    {
        /// <summary>
        /// To Create Hub Proxy
        /// </summary>
        /// <param name="hubConn"> hub Connection object</param>
        /// <param name="hubName">hub Name</param>
        /// <returns>Ihub Proxy object</returns>
        IHubProxy CreateHubProxy(HubConnection hubConn, string hubName);

        /// <summary>
        /// To Create Hub Connection
        /// </summary>
        /// <param name="uniResLoc">URI</param>
        /// <param name="token">token</param>
        /// <returns>hub connection</returns>
        HubConnection CreateHubConnection(string uniResLoc, string token);

        /// <summary>
        /// To Start Hub Connection
        /// </summary>
        /// <param name="hubConn"> hub connection object</param>
        /// <param name="hubProxy">hub Proxy</param>
        void StartHubConnection(HubConnection hubConn, IHubProxy hubProxy);

        /// <summary>
        /// To Stop Hub Connection
        /// </summary>
        /// <param name="hubConn"> hub connection object</param>
        void StopHubConnection(HubConnection hubConn);

        /// <summary>
        /// To Recieved Data
        /// </summary>
        /// <param name="info">info</param>
        void RecievedData(string info);

        /// <summary>
        /// To Get Hub Connection State
        /// </summary>
        /// <param name="hubConn"> hub connection object</param>
        /// <returns>hub connection state</returns>
        ConnectionState GetHubConnectionState(HubConnection hubConn);
    }
}
