/*
 * Builds region link rows from RecordId and RegionLink, read by position. The typed region link
 * table creates them through NewRow.
 */
using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpReportsRegionLinkRow : LookUpRegionLinkRow, ICachedLookUpRegionLinkRow, ICachedRecordIdRow, ICachedRow
    {
        public LookUpReportsRegionLinkRow(object[] values)
        {
            // A null value in either column converts to 0.
            RecordId = Convert.ToInt32(GetValue(values, 0));
            RegionLink = Convert.ToInt32(GetValue(values, 1));
        }
    }

    public class LookUpReportsRegionLinkTable : LookUpRegionLinkTable<LookUpReportsRegionLinkRow>, ICachedLookUpRegionLinkTable
    {
        public override LookUpReportsRegionLinkRow NewRow(object[] values)
        {
            return new LookUpReportsRegionLinkRow(values);
        }
    }
}
