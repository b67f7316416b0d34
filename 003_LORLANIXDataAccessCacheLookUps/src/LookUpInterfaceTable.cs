/*
 * Record-id table limited to interface rows. It adds no indexes of its own.
 */
namespace LORLANIX.DataAccess.Cache.LookUps
{
    public abstract class LookUpInterfaceTable<T> : RecordIdTable<T> where T : LookUpInterfaceRow
    {
    }
}
