/*
 * Maps a two-column value array, RecordId then RegionLink, to a region link row. NewRow is the
 * factory the typed region link table uses.
 */
using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpProjectDataFieldRegionLinkRow : LookUpRegionLinkRow, ICachedLookUpRegionLinkRow, ICachedRecordIdRow, ICachedRow
    {
        public LookUpProjectDataFieldRegionLinkRow(object[] values)
        {
            // Both values pass through Convert.ToInt32, so a null value becomes 0 rather than
            // raising an error.
            RecordId = Convert.ToInt32(GetValue(values, 0));
            RegionLink = Convert.ToInt32(GetValue(values, 1));
        }
    }

    public class LookUpProjectDataFieldRegionLinkTable : LookUpRegionLinkTable<LookUpProjectDataFieldRegionLinkRow>, ICachedLookUpRegionLinkTable
    {
        public override LookUpProjectDataFieldRegionLinkRow NewRow(object[] values)
        {
            return new LookUpProjectDataFieldRegionLinkRow(values);
        }
    }
}
