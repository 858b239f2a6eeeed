using Microsoft.AspNet.SignalR.Client;
using Siemens.EvraVik.HR.API.Model.UIMonitoring;
using DALBEREN.Data.Interface;
using System.Collections.Generic;


namespace Siemens.EvraVik.HR.API.Client.Model.Interfaces
{
    /// <summary>
    /// Manages one subscription URL and one hub connection; Intialize must run before any other
    /// member.
    /// </summary>
    public interface ISubscriberModel
    {
        /// <summary>
        /// Subscription Types
        /// </summary>
        Dictionary<string, SubscriptionTypes> DicSubscriptionType { get; }

        /// <summary>
        /// Hub Connection State
        /// </summary>
        ConnectionState HubState { get; }

        /// <summary>
        /// Message Url
        /// </summary>
        HrApiMessageUrl MessageUrl { get; set; }

        /// <summary>
        /// Hub Connection Model
        /// </summary>
        IHubConnectionModel HubConnectionModel { get; set; }
        
        /// <summary>
        /// To Subscribe Message
        /// </summary>
        /// <param name="messageType">messageType</param>
        /// <returns>true for success or false</returns>
        bool SubscribeMessage(SubscriptionTypes messageType);

        /// <summary>
        /// To UnSubscribe Message
        /// </summary>
        /// <param name="messageType">messageType</param>
        /// <returns>true for success or false</returns>
        bool UnSubscribeMessage(SubscriptionTypes messageType);

        /// <summary>
        /// To Dispose
        /// </summary>
        void Dispose();

        /// <summary>
        /// To Received Message
        /// </summary>
        /// <param name="info">info</param>
        void ReceivedMessage(string info);

        /// <summary>
        /// To Intialize
        /// </summary>
        void Intialize();

        /// <summary>
        /// To Log Message
        /// </summary>
        /// <param name="msg">msg</param>
        /// <param name="canWriteToLog"> canWriteToLog flag</param>
        void LogMessage(string msg, bool canWriteToLog);

        /// <summary>
        /// To Start-Stop Message Communication Hub connection
        /// </summary>
        /// <param name="isStart">isStart</param>
        /// <param name="isSessionRenewed">isSessionRenewed</param>
        /// <returns>true for success</returns>
        bool StartStopMessageCommunication(bool isStart, bool isSessionRenewed);
    }
}
