/*
 * Reads a record id and an integer region link from positions 0 and 1. NewRow supplies the generic
 * region-link table with the factory for this row type.
 */
using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpCCMorphologysO3RegionLinkRow : LookUpRegionLinkRow, ICachedLookUpRegionLinkRow
    {
        #region Constructors

        public LookUpCCMorphologysO3RegionLinkRow(object[] values)
        {
            RecordId = Convert.ToInt32(GetValue(values, 0));
            RegionLink = Convert.ToInt32(GetValue(values, 1));
        }
        #endregion
    }
    public class LookUpCCMorphologysO3RegionLinkTable : LookUpRegionLinkTable<LookUpCCMorphologysO3RegionLinkRow>, ICachedLookUpRegionLinkTable
    {
        #region Constructors

        public override LookUpCCMorphologysO3RegionLinkRow NewRow(object[] values)
        {
            return (new LookUpCCMorphologysO3RegionLinkRow(values));
        }
        #endregion
    }
}
