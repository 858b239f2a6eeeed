/*
 * Supplies SingletonFactory with the object it hands out for IAuditTrailDataStore: each
 * CreateInstance call returns a new AuditTrailDataStore.
 */
using Common.Patterns.Singleton;

namespace DALBEREN.Data.Interface.AuditTrail
{
    public class AuditTrailDataStoreFactory : SingletonFactory<IAuditTrailDataStore>
    {
        public override IAuditTrailDataStore CreateInstance()
        {
            return new AuditTrailDataStore();
        }
    }
}
