/*
 * Builds region-link rows for locations from two-value arrays and holds them in a typed table.
 * Index 0 becomes the integer record id and index 1 the integer RegionLink. NewRow is the factory
 * override the generic base declares.
 */
using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpLOCLocationRegionLinkRow : LookUpRegionLinkRow, ICachedLookUpRegionLinkRow
    {
        public LookUpLOCLocationRegionLinkRow(object[] values)
        {
            this.RecordId = Convert.ToInt32(GetValue(values, 0));
            this.RegionLink = Convert.ToInt32(GetValue(values, 1));
        }


    }

    public class LookUpLOCLocationRegionLinkTable : LookUpRegionLinkTable<LookUpLOCLocationRegionLinkRow>
    {
        public override LookUpLOCLocationRegionLinkRow NewRow(object[] values)
        {
            return new LookUpLOCLocationRegionLinkRow(values);
        }
    }
}
