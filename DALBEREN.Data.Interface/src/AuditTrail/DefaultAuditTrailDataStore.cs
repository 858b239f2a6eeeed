/*
 * Binds IAuditTrailDataStore to AuditTrailDataStoreFactory through the Singleton base and adds no
 * members of its own.
 */
using Common.Patterns.Singleton;

namespace DALBEREN.Data.Interface.AuditTrail
{
    public class DefaultAuditTrailDataStore : Singleton<IAuditTrailDataStore, AuditTrailDataStoreFactory>
    {
    }
}
