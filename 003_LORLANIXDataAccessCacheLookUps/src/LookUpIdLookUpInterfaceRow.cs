/*
 * Interface row that also carries a lookup id. ToString appends it to the base text, so record 5
 * with code AB and lookup 2 gives RecordID:5;InterfaceIn:AB;LookUpID:2.
 */
namespace LORLANIX.DataAccess.Cache.LookUps
{
    public abstract class LookUpIdLookUpInterfaceRow : LookUpInterfaceRow
    {
        public int LookUpId { get; protected set; }

        public override string ToString()
        {
            return $"{base.ToString()};LookUpID:{LookUpId}";
        }
    }
}
