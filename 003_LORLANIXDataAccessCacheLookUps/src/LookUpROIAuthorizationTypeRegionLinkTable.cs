/*
 * Builds rows that pair a record id from position 0 with an integer region link from position 1,
 * plus a table whose NewRow override creates one such row from each raw value array.
 */
using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{

    public class LookUpROIAuthorizationTypeRegionLinkRow : LookUpRegionLinkRow, ICachedLookUpRegionLinkRow
    {
        public LookUpROIAuthorizationTypeRegionLinkRow(Object[] values)
        {
            // Both values go through Convert.ToInt32, which rounds fractions to the nearest even
            // number, so 6.5 becomes 6 and 7.5 becomes 8.
            RecordId        =       Convert.ToInt32(GetValue(values, 0));
            RegionLink      =       Convert.ToInt32(GetValue(values, 1));
        }
    }


    public class LookUpROIAuthorizationTypeRegionLinkTable : LookUpRegionLinkTable<LookUpROIAuthorizationTypeRegionLinkRow>, ICachedLookUpRegionLinkTable
    {
        public override LookUpROIAuthorizationTypeRegionLinkRow NewRow(Object[] values)
        {
            return new LookUpROIAuthorizationTypeRegionLinkRow(values);
        }
    }
}
