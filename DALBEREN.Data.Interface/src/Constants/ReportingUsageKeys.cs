/*
 * String keys for reporting usage; the value of each constant is spelled exactly like its name.
 */
namespace DALBEREN.Data.Interface.Constants
{
    public class ReportingUsageKeys
    {
        public const string Reports = "Reports";
        public const string TriggerEvents = "TriggerEvents";
        public const string EventTaskReporting = "EventTaskReporting";
        public const string EventTaskActionableReport = "EventTaskActionableReport";
    }
}
