/*
 * Serializable event data that carries one maximum row count, set once in the constructor and
 * stored without any range check.
 */
using System;

namespace DALBEREN.Data.Interface.AuditTrail
{
    [Serializable]
    public class DALBERENAuditTrailPreferencesEventArgs : EventArgs
    {
        private int mMaxRows;

        public DALBERENAuditTrailPreferencesEventArgs(int pMaxRows)
        {
            mMaxRows = pMaxRows;
        }

        public int MaxRows
        {
            get
            {
                return mMaxRows;
            }
        }
    }
}
