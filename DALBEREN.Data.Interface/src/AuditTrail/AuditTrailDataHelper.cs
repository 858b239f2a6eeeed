/*
 * Static checks that classify one audit trail record by its fields. A positive id marks point and
 * cardholder records, and a card number that is neither empty nor "0" marks card records. Category
 * checks compare the stored number with AuditTrailCategory.CategoryEnum values.
 */
using DALBEREN.Data.Interface.Constants;

namespace DALBEREN.Data.Interface.AuditTrail
{
    public class AuditTrailDataHelper
    {
        public static bool IsPointAuditTrail(ISCFAuditTrailData pData)
        {
            return (pData.PointId > 0);
        }

        public static bool IsCardholderAuditTrail(ISCFAuditTrailData pData)
        {
            return pData.EmployeeId > 0;
        }

        public static bool IsCardAuditTrail(ISCFAuditTrailData pData)
        {
            return pData.CardNumber != "0" && !string.IsNullOrEmpty(pData.CardNumber);
        }

        public static bool IsVisitorAuditTrail(ISCFAuditTrailData pData)
        {
            // Every record that passes this check also passes IsCardholderAuditTrail, so a chain
            // that tests that one first never reaches this check.
            return pData.EmployeeId > 0 && pData.Floor == "1";
        }

        public static bool IsPassbackViolationAuditTrail(ISCFAuditTrailData pData)
        {
            // Uses the same card test as IsCardAuditTrail, and also needs a point state that
            // IsAPBAlarmState accepts.
            return pData.CardNumber != "0" && !string.IsNullOrEmpty(pData.CardNumber) && IsAPBAlarmState(pData);
        }

        public static bool IsAPBAlarmState(ISCFAuditTrailData pData)
        {
            return pData.PointState == 65L || 
                   pData.PointState == 39L || 
                   pData.PointState == 40L || 
                   pData.PointState == 42L;
        }

        public static bool IsImageVerificationMessage(ISCFAuditTrailData pData)
        {
            // Covers only categories 10 to 13; DVRRecord (14) and Visitor (15) are left out.
            return pData.AuditTrailCategoryEnum == (int)AuditTrailCategory.CategoryEnum.Request ||
                   pData.AuditTrailCategoryEnum == (int)AuditTrailCategory.CategoryEnum.Allow ||
                   pData.AuditTrailCategoryEnum == (int)AuditTrailCategory.CategoryEnum.Deny ||
                   pData.AuditTrailCategoryEnum == (int)AuditTrailCategory.CategoryEnum.ViewOnly;
        }

        public static bool IsDVRRecordingMessage(ISCFAuditTrailData pData)
        {
            return pData.AuditTrailCategoryEnum == (int)AuditTrailCategory.CategoryEnum.DVRRecord;
        }
    }
}
