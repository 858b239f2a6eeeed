/*
 * Maps audit trail category numbers to localized display names from the resource file. The static
 * constructor fills the dictionary once, before any member runs. Lookup turns a number into its
 * name, and the configurable list returns the subset a user may pick.
 */
using DALBEREN.Data.Interface.Properties;
using System.Collections.Generic;
using System.Linq;

namespace DALBEREN.Data.Interface.Constants
{
    public static class AuditTrailCategory
    {
        public enum CategoryEnum
        {
            /// <summary>
            /// The numbers 5 to 9 are unused, so they have no member and no name.
            /// </summary>
            Undefined = -1,
            Alarm = 0,
            Normal = 1,
            Disable = 2,
            Report = 3,
            CodeReset = 4,
            Request = 10,
            Allow = 11,
            Deny = 12,
            ViewOnly = 13,
            DVRRecord = 14,
            Visitor = 15
        }

        private static Dictionary<int, string> mDictionary;

        static AuditTrailCategory()
        {
            Initialise();
        }

        public static List<KeyValuePair<int, string>> GetConfigurableAuditTrailCategoriesList()
        {
            var categoryIds = new[] {
                (int)CategoryEnum.Alarm,
                (int)CategoryEnum.Normal,
            };

            // Returns only Alarm (0) and Normal (1), as number and name pairs taken from the
            // dictionary.
            return mDictionary.Where(e => categoryIds.Contains(e.Key)).ToList();
        }

        public static string Lookup(int pKey)
        {
            string result;
            // An unknown number falls back to its digits; for example, Lookup(7) returns "7"
            // because 7 has no entry.
            if (!mDictionary.TryGetValue(pKey, out result))
                result = pKey.ToString();

            return result;
        }

        private static void Initialise()
        {
            // Dictionary.Add throws on a repeated key, so each category number may appear here
            // only once.
            mDictionary = new Dictionary<int, string>();
            mDictionary.Add((int)CategoryEnum.Undefined, Resources.AuditTrailCategory_Undefined);
            mDictionary.Add((int)CategoryEnum.Alarm, Resources.AuditTrailCategory_Alarm);
            mDictionary.Add((int)CategoryEnum.Normal, Resources.AuditTrailCategory_Normal);
            mDictionary.Add((int)CategoryEnum.Disable, Resources.AuditTrailCategory_Disable);
            mDictionary.Add((int)CategoryEnum.Report, Resources.AuditTrailCategory_Report);
            mDictionary.Add((int)CategoryEnum.CodeReset, Resources.AuditTrailCategory_CodeReset);
            mDictionary.Add((int)CategoryEnum.Request, Resources.AuditTrailCategory_Request);
            mDictionary.Add((int)CategoryEnum.Allow, Resources.AuditTrailCategory_Allow);
            mDictionary.Add((int)CategoryEnum.Deny, Resources.AuditTrailCategory_Deny);
            mDictionary.Add((int)CategoryEnum.ViewOnly, Resources.AuditTrailCategory_ViewOnly);
            mDictionary.Add((int)CategoryEnum.DVRRecord, Resources.AuditTrailCategory_DVRRecord);
            mDictionary.Add((int)CategoryEnum.Visitor, Resources.AuditTrailCategory_Visitor);
        }
    }
}
