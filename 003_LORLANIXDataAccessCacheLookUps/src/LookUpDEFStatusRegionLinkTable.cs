using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    /// <summary>
    /// Status region-link row. The base LookUpRegionLinkRow constructor reads all columns.
    /// </summary>
    public class LookUpDEFStatusRegionLinkRow : LookUpRegionLinkRow
    {
        public LookUpDEFStatusRegionLinkRow(Object[] values)
            : base(values)
        {
        }
    }

    /// <summary>
    /// Separate region-link table type for statuses. NewRow supplies the concrete row.
    /// </summary>
    public class LookUpDEFStatusRegionLinkTable : LookUpRegionLinkTable<LookUpDEFStatusRegionLinkRow>
    {
        public override LookUpDEFStatusRegionLinkRow NewRow(object[] values)
        {
            return new LookUpDEFStatusRegionLinkRow(values);
        }
    }
}
