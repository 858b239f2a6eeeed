/*
 * Classifies tree nodes by kind, from folders and items to access-control, video and site-plan
 * entries; the enum is serializable and COM-visible, so its numeric values are seen outside this
 * assembly.
 */
using System;
using System.Runtime.InteropServices;

namespace DALBEREN.Data.Interface
{
    [Serializable]
    [ComVisible(true)]
    public enum NodeType
    {
        #region VALUES

        None = 0x00000,
        Folder = 0x00001,
        Item = 0x00002,
        Root = 0x00003,
        DataGridItem = 0x00004,
        CustomPageItem = 0x00005,
        UiTriggerItem = 0x00006,
        WatchlistImport = 0x00007,
        LiveAuditGridItem = 0x00008,
        LookupDataImport = 0x00009,
        TimeAttendenceItem = 0x0000A,
        ReportWithExternalData = 0x0000B,
        /// <summary>
        /// From here values continue implicitly from 0x0B, so CLICActivityItem is 12 and
        /// SitePlanFolder 44; inserting a member mid-run renumbers every later one.
        /// </summary>
        CLICActivityItem,
        CLICActivityRootNode,
        VirtualComponentItem,
        VirtualFlagRootNode,
        VirtualCounterRootNode,
        VirtualTimerRootNode,
        HostAuthorizationRootNode,
        HostAuthorizationItem,
        SitePlanRootNode,
        SitePlanItem,
        TkeLookup,
        ManualCommand,
        Cardholder,
        Visitor,
        Workgroup,
        AccessLevel,
        AccessGroup,
        Holiday,
        TimeSchedule,
        VenueManagement,
        VirtualMonitors,
        Camera,
        OfflineAccessGroup,
        AlarmQueue,
        ExpectedVisitor,
        MessageQueue,
        CredentialProfile,
        ProfileViewer,
        EnrollmentReaderConfiguration,
        DailyLogEntry,
        ApbArea,
        DvrUnit,
        SitePlanFolder,
        /// <summary>
        /// Hidden is fixed at 0x08000 (32768), far above the implicit run.
        /// </summary>
        Hidden = 0x08000

        #endregion
    }

}
