/*
 * Reads a record id and an integer region link from positions 0 and 1 into a row. NewRow gives the
 * generic region-link table the factory it needs to create this row type from a value array.
 */
using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpICDSNOMEDCTDischargeDiagnosisRegionLinkRow : LookUpRegionLinkRow, ICachedLookUpRegionLinkRow
    {
        #region Constructors

        public LookUpICDSNOMEDCTDischargeDiagnosisRegionLinkRow(object[] values)
        {
            RecordId = Convert.ToInt32(GetValue(values, 0));
            RegionLink = Convert.ToInt32(GetValue(values, 1));
        }
        #endregion
    }
    public class LookUpICDSNOMEDCTDischargeDiagnosisRegionLinkTable : LookUpRegionLinkTable<LookUpICDSNOMEDCTDischargeDiagnosisRegionLinkRow>, ICachedLookUpRegionLinkTable
    {
        #region Constructors

        public override LookUpICDSNOMEDCTDischargeDiagnosisRegionLinkRow NewRow(object[] values)
        {
            return (new LookUpICDSNOMEDCTDischargeDiagnosisRegionLinkRow(values));
        }
        #endregion
    }
}
