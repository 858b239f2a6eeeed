/*
 * Turns point type codes into localized display names read from the resource file. A static
 * constructor fills one dictionary before first use, and Lookup reads it, returning the code's
 * digits when no name exists. TypeEnum names only five of the codes. The dictionary also covers
 * group types, virtual and system points, and their groups.
 */
using System.Collections.Generic;
using DALBEREN.Data.Interface.Properties;

namespace DALBEREN.Data.Interface.Constants
{
    public static class PointType
    {
        /// <summary>
        /// Member values equal the dictionary keys for the same types, so
        /// Lookup((int)TypeEnum.FloorPoint) returns the floor point name. Codes without a member
        /// can still be looked up by number.
        /// </summary>
        public enum TypeEnum
        {
            AccessPoint = 21,
            InputPoint = 22,
            OutputPoint = 23,
            FloorPoint = 25,
            LiftPoint = 29,
        }

        /// <summary>
        /// One shared map from point type code to display name, which only Initialise writes.
        /// </summary>
        private static Dictionary<int, string> mDictionary;

        static PointType()
        {
            Initialise();
        }

        public static string Lookup(int pKey)
        {
            string result;
            // For a missing code such as 20 or 41, Lookup returns "20" or "41" instead of failing.
            if (!mDictionary.TryGetValue(pKey, out result))
                result = pKey.ToString();

            return result;
        }

        private static void Initialise()
        {
            // The codes are grouped by range. 1 to 19 are group types and 21 to 65 are point
            // types, while 100, 128, 130 and 140 stand alone. The thousands, added further down,
            // hold the virtual, system and generic entries.
            mDictionary = new Dictionary<int, string>();

            mDictionary.Add(1, Resources.PointType_AccessPointGroup);
            mDictionary.Add(2, Resources.PointType_InputPointGroup);
            mDictionary.Add(3, Resources.PointType_OutputPointGroup);
            mDictionary.Add(4, Resources.PointType_AreaPointGroup);
            mDictionary.Add(5, Resources.PointType_LiftPointGroup);
            mDictionary.Add(6, Resources.PointType_SubUnitPointGroup);
            mDictionary.Add(7, Resources.PointType_DefaultPointGroup);
            mDictionary.Add(8, Resources.PointType_CCTVMonitorPointGroup);
            mDictionary.Add(9, Resources.PointType_CCTVCameraPointGroup);
            mDictionary.Add(10, Resources.PointType_CCTVAuxiliaryPointGroup);
            mDictionary.Add(11, Resources.PointType_OPCAreaPointGroup);
            mDictionary.Add(12, Resources.PointType_ExternalPointGroup);
            mDictionary.Add(13, Resources.PointType_DVRCameraPointGroup);
            mDictionary.Add(14, Resources.PointType_CCTVAlarmPointGroup);
            mDictionary.Add(15, Resources.PointType_NotificationZoneGroup);
            mDictionary.Add(16, Resources.PointType_IntrusionPointGroup);
            mDictionary.Add(17, Resources.PointType_UnitGroup);
            mDictionary.Add(18, Resources.PointType_FlnGroup);
            mDictionary.Add(19, Resources.PointType_DeviceGroup);

            // The keys 21, 22, 23, 25 and 29 here must stay equal to the TypeEnum values;
            // otherwise Lookup of an enum member would show a different name.
            mDictionary.Add(21, Resources.PointType_AccessPoint);
            mDictionary.Add(22, Resources.PointType_InputPoint);
            mDictionary.Add(23, Resources.PointType_OutputPoint);
            mDictionary.Add(24, Resources.PointType_SubUnitPoint);
            mDictionary.Add(25, Resources.PointType_FloorPoint);
            mDictionary.Add(26, Resources.PointType_AreaPoint);
            mDictionary.Add(27, Resources.PointType_SubAreaPoint);
            mDictionary.Add(28, Resources.PointType_ProcessInfoPoint);
            mDictionary.Add(29, Resources.PointType_LiftPoint);
            mDictionary.Add(30, Resources.PointType_Intrusion);
            mDictionary.Add(31, Resources.PointType_CCTVCameraPoint);
            mDictionary.Add(32, Resources.PointType_CCTVMonitorPoint);
            mDictionary.Add(33, Resources.PointType_CCTVAuxiliaryPoint);
            mDictionary.Add(34, Resources.PointType_CCTVVideoRecorderPoint);
            mDictionary.Add(35, Resources.PointType_CCTVVideoPlayerPoint);
            mDictionary.Add(36, Resources.PointType_CCTVAlarmPoint);
            mDictionary.Add(37, Resources.PointType_OPCAreaPoint);
            mDictionary.Add(38, Resources.PointType_ExternalPoint);
            mDictionary.Add(39, Resources.PointType_LogicalPoint);
            mDictionary.Add(40, Resources.PointType_DVRCameraPoint);
            mDictionary.Add(48, Resources.PointType_DVRMonitorPoint);
            mDictionary.Add(49, Resources.PointType_IPCameraPoint);
            mDictionary.Add(50, Resources.PointType_FLN);
            mDictionary.Add(60, Resources.PointType_NotificationZone);
            mDictionary.Add(65, Resources.PointType_DevicePoint);
            mDictionary.Add(100, Resources.PointType_Apogee);
            mDictionary.Add(128, Resources.PointType_PointGroup);
            mDictionary.Add(130, Resources.PointType_BussDriver);
            mDictionary.Add(140, Resources.PointType_SintonyController);
            //Virtual Points
            mDictionary.Add(1001, Resources.PointType_Interlock);
            mDictionary.Add(1002, Resources.PointType_Entity);
            mDictionary.Add(1003, Resources.PointType_NonAlarmableEntity);
            mDictionary.Add(1004, Resources.PointType_Flag);
            mDictionary.Add(1005, Resources.PointType_Counter);
            mDictionary.Add(1006, Resources.PointType_Timer);

            //Virtual Group Points
            mDictionary.Add(1101, Resources.PointType_InterlockGroup);
            mDictionary.Add(1102, Resources.PointType_RestrictedResourceGroup);

            //System Points
            mDictionary.Add(1200, Resources.PointType_TimePeriod);
            mDictionary.Add(1201, Resources.PointType_Holiday);
            mDictionary.Add(1202, Resources.PointType_DALBERENNode);

            //System Group Points
            mDictionary.Add(1300, Resources.PointType_TimePeriodGroup);
            mDictionary.Add(1301, Resources.PointType_HolidayGroup);
            mDictionary.Add(1302, Resources.PointType_DefaultObjectGroup);
            mDictionary.Add(1303, Resources.PointType_DALBERENNodeGroup);
            mDictionary.Add(1304, Resources.PointType_IPCameraPointGroup);
            // Code 1305 reuses the DVRCameraPointGroup name that code 13 already has, so two codes
            // show the same text and a name cannot be mapped back to one code.
            mDictionary.Add(1305, Resources.PointType_DVRCameraPointGroup);
            
            // The 1400 range covers the generic unit, FLN and device groups, plus the default
            // create, edit and view groups.
            mDictionary.Add(1400, Resources.PointType_GenericUnitGroup);
            mDictionary.Add(1401, Resources.PointType_GenericFlnGroup);
            mDictionary.Add(1402, Resources.PointType_GenericDeviceGroup);
            mDictionary.Add(1403, Resources.PointType_DefaultCreateGroup);
            mDictionary.Add(1404, Resources.PointType_DefaultEditGroup);
            mDictionary.Add(1405, Resources.PointType_DefaultViewGroup);

            // 1501 is the last code. Any Add with a key already used above throws and stops the
            // static constructor, which leaves the whole type unusable.
            mDictionary.Add(1501, Resources.PointType_AvailableActionObjectGroup);
        }
    }
}
