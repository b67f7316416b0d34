/*
 * Builds rows that pair a record id from position 0 with an integer region link from position 1,
 * plus a table whose NewRow override creates one such row from each raw value array.
 */
using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{

    public class LookUpROIRequestTypesRegionLinkRow : LookUpRegionLinkRow, ICachedLookUpRegionLinkRow
    {
        public LookUpROIRequestTypesRegionLinkRow(Object[] values)
        {
            RecordId        =       Convert.ToInt32(GetValue(values, 0));
            RegionLink      =       Convert.ToInt32(GetValue(values, 1));
        }
    }


    public class LookUpROIRequestTypesRegionLinkTable : LookUpRegionLinkTable<LookUpROIRequestTypesRegionLinkRow>, ICachedLookUpRegionLinkTable
    {
        public override LookUpROIRequestTypesRegionLinkRow NewRow(Object[] values)
        {
            return new LookUpROIRequestTypesRegionLinkRow(values);
        }
    }
}
