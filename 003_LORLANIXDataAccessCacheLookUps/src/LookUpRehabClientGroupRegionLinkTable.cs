/*
 * Builds region link rows from two positional values, RecordId then RegionLink. The typed region
 * link table creates them through NewRow.
 */
using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpRehabClientGroupRegionLinkRow : LookUpRegionLinkRow, ICachedLookUpRegionLinkRow, ICachedRecordIdRow, ICachedRow
    {
        public LookUpRehabClientGroupRegionLinkRow(object[] values)
        {
            // A null value in either column converts to 0 rather than raising an error.
            RecordId = Convert.ToInt32(GetValue(values, 0));
            RegionLink = Convert.ToInt32(GetValue(values, 1));
        }
    }

    public class LookUpRehabClientGroupRegionLinkTable : LookUpRegionLinkTable<LookUpRehabClientGroupRegionLinkRow>, ICachedLookUpRegionLinkTable
    {
        public override LookUpRehabClientGroupRegionLinkRow NewRow(object[] values)
        {
            return new LookUpRehabClientGroupRegionLinkRow(values);
        }
    }
}
