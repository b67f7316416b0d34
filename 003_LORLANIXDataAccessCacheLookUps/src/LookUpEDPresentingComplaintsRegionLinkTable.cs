using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    /// <summary>
    /// Presenting complaint region-link row. Every column is read by the LookUpRegionLinkRow base
    /// constructor.
    /// </summary>
    public class LookUpEDPresentingComplaintsRegionLinkRow : LookUpRegionLinkRow
    {
        public LookUpEDPresentingComplaintsRegionLinkRow(Object[] values)
            : base(values)
        {
        }
    }

    /// <summary>
    /// Separate region-link table type for presenting complaints. NewRow supplies the concrete row.
    /// </summary>
    public class LookUpEDPresentingComplaintsRegionLinkTable : LookUpRegionLinkTable<LookUpEDPresentingComplaintsRegionLinkRow>
    {
        public override LookUpEDPresentingComplaintsRegionLinkRow NewRow(object[] values)
        {
            return new LookUpEDPresentingComplaintsRegionLinkRow(values);
        }
    }
}
