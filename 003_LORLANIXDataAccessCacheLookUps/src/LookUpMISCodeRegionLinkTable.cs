/*
 * Specialises the generic region link table for this row type; NewRow turns each value array into
 * a LookUpMISCodeRegionLinkRow.
 */
namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpMISCodeRegionLinkTable : LookUpRegionLinkTable<LookUpMISCodeRegionLinkRow>, ICachedLookUpRegionLinkTable
    {
        #region ICachedRow Methods

        public override LookUpMISCodeRegionLinkRow NewRow(object[] values)
        {
            return new LookUpMISCodeRegionLinkRow(values);
        }

        #endregion
    }
}
