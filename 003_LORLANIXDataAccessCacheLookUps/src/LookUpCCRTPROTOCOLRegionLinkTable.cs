using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    /// <summary>
    /// Protocol region-link row. All columns are read by the LookUpRegionLinkRow base constructor.
    /// </summary>
    public class LookUpCCRTPROTOCOLRegionLinkRow : LookUpRegionLinkRow
    {
        public LookUpCCRTPROTOCOLRegionLinkRow(Object[] values)
            : base(values)
        {
        }
    }

    /// <summary>
    /// Gives the protocol list its own region-link table type. NewRow supplies the concrete row.
    /// </summary>
    public class LookUpCCRTPROTOCOLRegionLinkTable : LookUpRegionLinkTable<LookUpCCRTPROTOCOLRegionLinkRow>
    {
        public override LookUpCCRTPROTOCOLRegionLinkRow NewRow(object[] values)
        {
            return new LookUpCCRTPROTOCOLRegionLinkRow(values);
        }
    }
}
