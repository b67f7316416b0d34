/*
 * Builds region-link rows from two-value arrays and stores them in a typed table. Index 0 becomes
 * the integer record id and index 1 the integer RegionLink. The table's NewRow override supplies
 * rows of this concrete type to its generic base.
 */
using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpLOCBorrowerRegionLinkRow : LookUpRegionLinkRow, ICachedLookUpRegionLinkRow
    {
        public LookUpLOCBorrowerRegionLinkRow(object[] values)
        {
            this.RecordId = Convert.ToInt32(GetValue(values, 0));
            this.RegionLink = Convert.ToInt32(GetValue(values, 1));
        }


    }

    public class LookUpLOCBorrowerRegionLinkTable : LookUpRegionLinkTable<LookUpLOCBorrowerRegionLinkRow>
    {
        public override LookUpLOCBorrowerRegionLinkRow NewRow(object[] values)
        {
            return new LookUpLOCBorrowerRegionLinkRow(values);
        }
    }
}
