using System.ServiceModel;
using Brarario.WcfServices.Interfaces.Attributes;
using WsSiPass;

namespace Brarario.WcfServices.Interfaces
{
    
    #region Service Contract
    // Exposed as a one-way web service at the relative path below; the attribute sits above the
    // interface summary.
    [WebServiceSingleway(RelativePath = "/SiPass/AuditTrail")]
    [ServiceContract]
    #endregion
    
    /// <summary>
    /// This interface provides functions to log operartors action in audit trail. 
    /// </summary>
    public interface IAuditTrailService
    {
        #region Service Operations


        /// <summary>
        /// This function log operators action in audit trail.
        /// </summary>
        /// <param name="pMessage">A string identifying the message that will be logged</param>
        /// <param name="pLocation">Location from where this is a called.</param>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        void LogMessage(string pMessage,string pLocation);

        /// <summary>
        /// Logs a DVR recording action; start time and duration are passed as longs and the
        /// recording id as a string.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        void LogDvrRecordingMessage(string pMessage, string pLocation,int pPointId,string pRecordingId,long pStartTime,long pDuration);
        #endregion
    }
}
