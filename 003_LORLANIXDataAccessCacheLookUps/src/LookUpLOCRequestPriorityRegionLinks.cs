/*
 * Builds region-link rows for request priorities from two-value arrays and holds them in a typed
 * table. Index 0 becomes the integer record id and index 1 the integer RegionLink. NewRow is the
 * factory override the generic base declares.
 */
using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpLOCRequestPriorityRegionLinkRow : LookUpRegionLinkRow, ICachedLookUpRegionLinkRow
    {
        public LookUpLOCRequestPriorityRegionLinkRow(object[] values)
        {
            this.RecordId = Convert.ToInt32(GetValue(values, 0));
            this.RegionLink = Convert.ToInt32(GetValue(values, 1));
        }


    }

    public class LookUpLOCRequestPriorityRegionLinkTable : LookUpRegionLinkTable<LookUpLOCRequestPriorityRegionLinkRow>
    {
        public override LookUpLOCRequestPriorityRegionLinkRow NewRow(object[] values)
        {
            return new LookUpLOCRequestPriorityRegionLinkRow(values);
        }
    }
}
