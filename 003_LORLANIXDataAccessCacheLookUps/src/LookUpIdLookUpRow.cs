/*
 * Lookup row base that also carries the id of the lookup it belongs to.
 */
namespace LORLANIX.DataAccess.Cache.LookUps
{
    public abstract class LookUpIdLookUpRow : LookUpRow
    {
        public int LookUpId { get; protected set; }
    }
}
