/*
 * Builds region-link rows for location types from two-value arrays and holds them in a typed
 * table. Index 0 becomes the integer record id and index 1 the integer RegionLink. NewRow is the
 * factory override the generic base declares.
 */
using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpLOCLocationTypeRegionLinkRow : LookUpRegionLinkRow, ICachedLookUpRegionLinkRow
    {
        public LookUpLOCLocationTypeRegionLinkRow(object[] values)
        {
            this.RecordId = Convert.ToInt32(GetValue(values, 0));
            this.RegionLink = Convert.ToInt32(GetValue(values, 1));
        }


    }

    public class LookUpLOCLocationTypeRegionLinkTable : LookUpRegionLinkTable<LookUpLOCLocationTypeRegionLinkRow>
    {
        public override LookUpLOCLocationTypeRegionLinkRow NewRow(object[] values)
        {
            return new LookUpLOCLocationTypeRegionLinkRow(values);
        }
    }
}
