/*
 * Creates record-to-region link rows, taking the record id from position 0 and the linked region
 * id from position 1 of each raw value array; NewRow returns one such row per array.
 */
using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpPRVDRRegionLinkRow : LookUpRegionLinkRow, ICachedLookUpRegionLinkRow
    {
        public LookUpPRVDRRegionLinkRow(object[] values)
        {
            RecordId = Convert.ToInt32(GetValue(values, 0));
            RegionLink = Convert.ToInt32(GetValue(values, 1));
        }
    }
    public class LookUpPRVDRRegionLinkTable : LookUpRegionLinkTable<LookUpPRVDRRegionLinkRow>, ICachedLookUpRegionLinkTable
    {
        public override LookUpPRVDRRegionLinkRow NewRow(object[] values)
        {
            return new LookUpPRVDRRegionLinkRow(values);
        }
    }
}
