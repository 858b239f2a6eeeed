/*
 * Maps audit trail type numbers 0 to 20 to localized display names read from the resource file.
 * The static constructor builds the dictionary once, before first use. Lookup then reads it and
 * falls back to the number itself. GetConfigurableAuditTrailTypesList filters it down to the types
 * a user may configure.
 */
using System.Collections.Generic;
using System.Linq;
using DALBEREN.Data.Interface.Properties;

namespace DALBEREN.Data.Interface.Constants
{
    public static class AuditTrailType
    {
        /// <summary>
        /// The numbers run without gaps from 0 to 20, and each has a dictionary entry below; a new
        /// member needs its own Add call, or Lookup will show only its number.
        /// </summary>
        public enum TypeEnum
        {
            Undefined = 0,
            LogOnOff = 1,
            CommsActions = 2,
            ServerAlarm = 3,
            AlarmAction = 4,
            DatabaseAction = 5,
            EventTask = 6,
            GuardTour = 7,
            BatchCardPrinting = 8,
            ImageVerification = 9,
            PagerSystem = 10,
            ForwardingMessage = 11,
            ExternalMessage = 12,
            BusMessage = 13,
            ActioningMessage = 14,
            DEDSystem = 15,
            ExternalSystem = 16,
            AckMessage = 17,
            DVRMessage = 18,
            EmailMessage = 19,
            DatabaseActionDetailed = 20
        }

        private static Dictionary<int, string> mDictionary;

        static AuditTrailType()
        {
            Initialise();
        }

        public static List<KeyValuePair<int, string>> GetConfigurableAuditTrailTypesList()
        {
            // Five types are offered: LogOnOff, CommsActions, AlarmAction, DatabaseAction and
            // EventTask. ServerAlarm (3) and everything from GuardTour (7) upward stay out of the
            // list.
            var typeIds = new[] {
                (int)TypeEnum.LogOnOff,
                (int)TypeEnum.CommsActions,
                (int)TypeEnum.AlarmAction,
                (int)TypeEnum.DatabaseAction,
                (int)TypeEnum.EventTask,
            };

            // Entries are matched on their number, and the array holds no duplicates, so each
            // chosen type appears once.
            return mDictionary.Where(e => typeIds.Contains(e.Key)).ToList();
        }

        public static string Lookup(int pKey)
        {
            string result;
            // An unknown number comes back as its digits; for example, Lookup(25) gives "25".
            if (!mDictionary.TryGetValue(pKey, out result))
                result = pKey.ToString();

            return result;
        }// Lookup
        
        private static void Initialise()
        {
            // A fresh dictionary replaces any earlier one, and Add throws if two lines use the
            // same number.
            mDictionary = new Dictionary<int, string>();
            mDictionary.Add((int)TypeEnum.Undefined, Resources.AT_TYPE_UNDEFINED);
            mDictionary.Add((int)TypeEnum.LogOnOff, Resources.AT_TYPE_LOG_ON_OFF);
            mDictionary.Add((int)TypeEnum.CommsActions, Resources.AT_TYPE_COMMS_ACTIONS);
            mDictionary.Add((int)TypeEnum.ServerAlarm, Resources.AT_TYPE_SERVER_ALARM);
            mDictionary.Add((int)TypeEnum.AlarmAction, Resources.AT_TYPE_ALARM_ACTION);
            mDictionary.Add((int)TypeEnum.DatabaseAction, Resources.AT_TYPE_DATABASE_ACTION);
            mDictionary.Add((int)TypeEnum.EventTask, Resources.AT_TYPE_EVENT_TASK);
            mDictionary.Add((int)TypeEnum.GuardTour, Resources.AT_TYPE_GUARD_TOUR);
            mDictionary.Add((int)TypeEnum.BatchCardPrinting, Resources.AT_TYPE_BATCH_CARD_PRINTING);
            mDictionary.Add((int)TypeEnum.ImageVerification, Resources.AT_TYPE_IMAGE_VERIFICATION);
            mDictionary.Add((int)TypeEnum.PagerSystem, Resources.AT_TYPE_PAGER_SYSTEM);
            mDictionary.Add((int)TypeEnum.ForwardingMessage, Resources.AT_TYPE_FORWARDING_MESSAGE);
            mDictionary.Add((int)TypeEnum.ExternalMessage, Resources.AT_TYPE_EXTERNAL_MESSAGE);
            mDictionary.Add((int)TypeEnum.BusMessage, Resources.AT_TYPE_BUS_MSG);
            mDictionary.Add((int)TypeEnum.ActioningMessage, Resources.AT_TYPE_ACTIONING_MESSAGE);
            mDictionary.Add((int)TypeEnum.DEDSystem, Resources.AT_TYPE_DED_SYSTEM);
            mDictionary.Add((int)TypeEnum.ExternalSystem, Resources.AT_TYPE_EXTERNAL_SYSTEM);
            mDictionary.Add((int)TypeEnum.AckMessage, Resources.AT_TYPE_ACK_MESSAGE);
            mDictionary.Add((int)TypeEnum.DVRMessage, Resources.AT_TYPE_DVR_MESSAGE);
            mDictionary.Add((int)TypeEnum.EmailMessage, Resources.AT_TYPE_EMAIL_MESSAGE);
            mDictionary.Add((int)TypeEnum.DatabaseActionDetailed, Resources.AT_TYPE_DATABASE_ACTION_DETAILED);
        }
    }
}
