using System.ServiceModel;
using DALBEREN.Data.Interface;

namespace Brarario.WcfServices.Interfaces
{
    /// <summary>
    /// Reporting callback.
    /// </summary>
    public interface IReportingCallback : IOnceCallback, IDuplexCallback
    {
        /// <summary>
        /// Called when [report data arrives].
        /// </summary>
        /// <param name="pArgs">The report data.</param>
        [OperationContract(IsOneWay = true)]
        void OnDataArrived(ReportDataEventArgs pArgs);
    }
}
