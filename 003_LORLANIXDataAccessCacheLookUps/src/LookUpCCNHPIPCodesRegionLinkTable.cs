/*
 * Turns positions 0 and 1 into a record id and an integer region link. NewRow gives the generic
 * region-link table the factory for this row type.
 */
using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpCCNHPIPCodesRegionLinkRow : LookUpRegionLinkRow, ICachedLookUpRegionLinkRow
    {
        #region Constructors

        public LookUpCCNHPIPCodesRegionLinkRow(object[] values)
        {
            RecordId = Convert.ToInt32(GetValue(values, 0));
            RegionLink = Convert.ToInt32(GetValue(values, 1));
        }
        #endregion
    }
    public class LookUpCCNHPIPCodesRegionLinkTable : LookUpRegionLinkTable<LookUpCCNHPIPCodesRegionLinkRow>, ICachedLookUpRegionLinkTable
    {
        #region Constructors

        public override LookUpCCNHPIPCodesRegionLinkRow NewRow(object[] values)
        {
            return (new LookUpCCNHPIPCodesRegionLinkRow(values));
        }
        #endregion
    }
}
