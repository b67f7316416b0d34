/*
 * Record-id row base that also carries a lookup id. The hospital and region link rows derive from
 * it.
 */
namespace LORLANIX.DataAccess.Cache.LookUps
{
    public abstract class LookUpIdRow : RecordIdRow
    {
        public int LookUpId { get; protected set; }
    }
}
