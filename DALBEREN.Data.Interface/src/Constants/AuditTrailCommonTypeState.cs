using System;
using System.Collections.Generic;

namespace DALBEREN.Data.Interface.Constants
{
    /// <summary>
    /// This class is a dummy class to house common audit trail type settings message
    /// </summary>
    public static class AuditTrailCommonTypeState
    {
        /// <summary>
        /// Return Common Audit Trail type and state strings
        /// This will combine all the audit trail type multiplies the audit trail state, e.g. 
        /// Save Card (Normal, Viewonly, VISITOR, etc), Delete Card (Normal, Viewonly, VISITOR, etc)
        /// </summary>
        /// <returns></returns>
        public static IEnumerable<Tuple<string, bool>> GetCommonTypeStateStrings()
        {
            var eTypes = AuditTrailType.GetConfigurableAuditTrailTypesList();
            var eCategories = AuditTrailCategory.GetConfigurableAuditTrailCategoriesList();
            var lObjects = new List<Tuple<string, bool>>();

            foreach (var category in eCategories)
            {
                foreach (var type in eTypes)
                {
                    var sState = string.Format("{0} ({1})", 
                        type.Value,
                        category.Value);
                    // The flag marks the rows of the Alarm category.
                    lObjects.Add(new Tuple<string, bool>(sState, category.Key == (int)AuditTrailCategory.CategoryEnum.Alarm));
                }
                // Each category gets one extra row for the "Other" type, so the result holds
                // (types + 1) × categories entries.
                var sStateOthers = string.Format("{0} ({1})", 
                    Type_Other,
                    category.Value);
                lObjects.Add(new Tuple<string, bool>(sStateOthers, category.Key == (int)AuditTrailCategory.CategoryEnum.Alarm));
            }
            
            // Tuple sorting compares the label first and the flag second, ordinally on the string,
            // so types appear alphabetically across all categories rather than grouped by
            // category.
            lObjects.Sort();
            return lObjects;
        }

        /// <summary>
        /// This field is read from the resources once, when the type is initialized, so it keeps
        /// the culture that was current at that moment.
        /// </summary>
        public static readonly String Type_Other = Properties.Resources.Other;
    }
}
