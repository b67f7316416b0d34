using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    /// <summary>
    /// Deficiency code region-link row. The LookUpRegionLinkRow base constructor reads every
    /// column.
    /// </summary>
    public class LookUpDEFDeficiencyCodeRegionLinkRow : LookUpRegionLinkRow
    {
        public LookUpDEFDeficiencyCodeRegionLinkRow(Object[] values)
            : base(values)
        {
        }
    }

    /// <summary>
    /// Separate region-link table type for deficiency codes. NewRow supplies the concrete row.
    /// </summary>
    public class LookUpDEFDeficiencyCodeRegionLinkTable : LookUpRegionLinkTable<LookUpDEFDeficiencyCodeRegionLinkRow>
    {
        public override LookUpDEFDeficiencyCodeRegionLinkRow NewRow(object[] values)
        {
            return new LookUpDEFDeficiencyCodeRegionLinkRow(values);
        }
    }
}
