/*
 * Row contract that adds an integer region link to a record-id row.
 */
namespace LORLANIX.DataAccess.Cache.LookUps
{
    public interface ICachedLookUpRegionLinkRow : ICachedRecordIdRow
    {
        int RegionLink { get; }
    }
}
