/*
 * Holds a bounded, bindable list of audit trail records. Initialise loads a starting list and a
 * limit. Add appends a record and then removes the entries at the front of the list that go past
 * the limit. Lowering MaximumRows trims the list while notifications are suspended, so bound views
 * refresh once. Changes to the list go through one lock object.
 */
using System.ComponentModel;
using System.IO;
using System.Collections.Generic;
using System.Data;

namespace DALBEREN.Data.Interface.AuditTrail
{
    public class AuditTrailDataStore : IAuditTrailDataStore
    {
        private const int cDefaultMaxRows = 50000;
        private BindingList<ISCFAuditTrailData> mAuditTrailCollection = new BindingList<ISCFAuditTrailData>();
        private int mMaxRows = cDefaultMaxRows;
        private object mLock = new object();
        /// <summary>
        /// SuspendBinding sets this flag and ResumeBinding clears it; the MaximumRows setter reads
        /// it after trimming to decide whether to resume.
        /// </summary>
        private bool mBindingSuspended;

        public void Initialise(List<ISCFAuditTrailData> pAuditTrailList)
        {
            Initialise(pAuditTrailList, cDefaultMaxRows);
        }

        public void Initialise(List<ISCFAuditTrailData> pAuditTrailList, int pMaxRows)
        {
            // A limit of zero or less keeps the current one, which starts at 50000.
            if (pMaxRows > 0)
                mMaxRows = pMaxRows;

            lock (mLock)
            {
                // Anyone still holding the previous DataSource sees it emptied, and a null list
                // leaves the store empty.
                mAuditTrailCollection.Clear();
                if (pAuditTrailList != null)
                {
                    mAuditTrailCollection = new BindingList<ISCFAuditTrailData>(pAuditTrailList);
                }
            }
        }

        public void Add(ISCFAuditTrailData pAuditTrailMessage)
        {
            lock (mLock)
            {
                mAuditTrailCollection.Add(pAuditTrailMessage);
            }
            // Trimming takes the lock again after the add has released it; with a limit of 3, a
            // fourth Add removes the record at index 0.
            TrimAuditTrailCollection();
        }

        public int MaximumRows
        {
            get { return mMaxRows; }
            set 
            {
                if (value > 0)
                {
                    // List events are muted only when shrinking, which avoids one ListChanged per
                    // removed row; ResumeBinding then sends a single reset. A SuspendBinding that
                    // a caller made earlier is also ended here.
                    if (value < mMaxRows)
                        SuspendBinding();

                    mMaxRows = value; 
                    TrimAuditTrailCollection();

                    if (mBindingSuspended)
                        ResumeBinding();
                }
            }
        }

        public BindingList<ISCFAuditTrailData> DataSource
        {
            get { return mAuditTrailCollection; }
        }

        public string XMLSchema
        {
            get
            {
                DataTable schemaTable = new DataTable("SchemaTable");

                foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(typeof(ISCFAuditTrailData)))
                {
                    DataColumn column = new DataColumn(property.Name, property.PropertyType);
                    schemaTable.Columns.Add(column);
                }

                using (StringWriter w = new StringWriter())
                {
                    schemaTable.WriteXmlSchema(w);
                    return w.ToString();
                }
            }
        }

        private void TrimAuditTrailCollection()
        {
            lock (mLock)
            {
                while (mAuditTrailCollection.Count > mMaxRows)
                {
                    mAuditTrailCollection.RemoveAt(0);
                }
            }
        }

        public void SuspendBinding()
        {
            mAuditTrailCollection.RaiseListChangedEvents = false;
            mBindingSuspended = true;
        }

        public void ResumeBinding()
        {
            mAuditTrailCollection.RaiseListChangedEvents = true;
            mAuditTrailCollection.ResetBindings();
            mBindingSuspended = false;
        }
    }
}
