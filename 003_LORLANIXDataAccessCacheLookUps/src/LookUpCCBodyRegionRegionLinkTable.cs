/*
 * Reads a record id and an integer region link from positions 0 and 1 into a row. It supplies the
 * generic region-link table with the NewRow factory that its type parameter alone cannot provide.
 */
using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpCCBodyRegionRegionLinkRow : LookUpRegionLinkRow, ICachedLookUpRegionLinkRow
    {
        #region Constructors

        public LookUpCCBodyRegionRegionLinkRow(object[] values)
        {
            RecordId = Convert.ToInt32(GetValue(values, 0));
            RegionLink = Convert.ToInt32(GetValue(values, 1));
        }
        #endregion
    }
    public class LookUpCCBodyRegionRegionLinkTable : LookUpRegionLinkTable<LookUpCCBodyRegionRegionLinkRow>, ICachedLookUpRegionLinkTable
    {
        #region Constructors

        public override LookUpCCBodyRegionRegionLinkRow NewRow(object[] values)
        {
            return (new LookUpCCBodyRegionRegionLinkRow(values));
        }
        #endregion
    }
}
