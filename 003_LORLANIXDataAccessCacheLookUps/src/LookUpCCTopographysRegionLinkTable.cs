using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    /// <summary>
    /// Topography region-link row. The base LookUpRegionLinkRow constructor reads every column.
    /// </summary>
    public class LookUpCCTopographysRegionLinkRow : LookUpRegionLinkRow
    {
        public LookUpCCTopographysRegionLinkRow(Object[] values)
            : base(values)
        {
        }
    }

    /// <summary>
    /// Separate region-link table type for topographies. NewRow supplies the concrete row.
    /// </summary>
    public class LookUpCCTopographysRegionLinkTable : LookUpRegionLinkTable<LookUpCCTopographysRegionLinkRow>
    {
        public override LookUpCCTopographysRegionLinkRow NewRow(object[] values)
        {
            return new LookUpCCTopographysRegionLinkRow(values);
        }
    }
}
