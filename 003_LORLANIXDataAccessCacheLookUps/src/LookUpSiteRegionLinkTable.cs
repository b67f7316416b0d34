/*
 * Site region link rows pair a record id at position 0 with a linked region id at position 1, both
 * converted with Convert.ToInt32, and the table's NewRow wraps each raw array in such a row.
 */
using LORLANIX.ClassInterfaces;
using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpSiteRegionLinkRow : LookUpRegionLinkRow, ICachedLookUpRegionLinkRow
    {
        public LookUpSiteRegionLinkRow(object[] values)
        {
            RecordId = Convert.ToInt32(GetValue(values, 0));
            RegionLink = Convert.ToInt32(GetValue(values, 1));
        }
    }
    public class LookUpSiteRegionLinkTable : LookUpRegionLinkTable<LookUpSiteRegionLinkRow>, ICachedLookUpRegionLinkTable
    {
        public override LookUpSiteRegionLinkRow NewRow(object[] values)
        {
            return new LookUpSiteRegionLinkRow(values);
        }
    }
}
