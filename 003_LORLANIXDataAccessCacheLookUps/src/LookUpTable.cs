/*
 * Record-id table limited to lookup rows, with only the unique record-id index from its base.
 */
namespace LORLANIX.DataAccess.Cache.LookUps
{
    public abstract class LookUpTable<T> : RecordIdTable<T> where T : LookUpRow
    {
    }
}
