/*
 * Builds rows that pair a record id from position 0 with an integer region link from position 1,
 * plus a table whose NewRow override creates one such row from each raw value array.
 */
using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{

    public class LookUpSCUCodeRegionLinkRow : LookUpRegionLinkRow, ICachedLookUpRegionLinkRow
    {
        public LookUpSCUCodeRegionLinkRow(Object[] values)
        {
            RecordId        =       Convert.ToInt32(GetValue(values, 0));
            RegionLink      =       Convert.ToInt32(GetValue(values, 1));
        }
    }


    public class LookUpSCUCodeRegionLinkTable : LookUpRegionLinkTable<LookUpSCUCodeRegionLinkRow>, ICachedLookUpRegionLinkTable
    {
        public override LookUpSCUCodeRegionLinkRow NewRow(Object[] values)
        {
            return new LookUpSCUCodeRegionLinkRow(values);
        }
    }
}
