/*
 * Maps positions 0 and 1 into a record id and an integer region link. NewRow lets the generic
 * region-link table build this row type, which it cannot construct through its type parameter.
 */
using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpCCMorphologysO2RegionLinkRow : LookUpRegionLinkRow, ICachedLookUpRegionLinkRow
    {
        #region Constructors

        public LookUpCCMorphologysO2RegionLinkRow(object[] values)
        {
            RecordId = Convert.ToInt32(GetValue(values, 0));
            RegionLink = Convert.ToInt32(GetValue(values, 1));
        }
        #endregion
    }
    public class LookUpCCMorphologysO2RegionLinkTable : LookUpRegionLinkTable<LookUpCCMorphologysO2RegionLinkRow>, ICachedLookUpRegionLinkTable
    {
        #region Constructors

        public override LookUpCCMorphologysO2RegionLinkRow NewRow(object[] values)
        {
            return (new LookUpCCMorphologysO2RegionLinkRow(values));
        }
        #endregion
    }
}
