/*
 * Row base that adds an integer region link to the record id.
 */
namespace LORLANIX.DataAccess.Cache.LookUps
{
    public abstract class LookUpRegionLinkRow : RecordIdRow, ICachedLookUpRegionLinkRow
    {
        public int RegionLink { get; protected set; }
    }
}
