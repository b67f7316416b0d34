/*
 * Specialises the generic region link table for this row type; NewRow turns each value array into
 * a LookUpProjectRegionLinkRow.
 */
namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpProjectRegionLinkTable : LookUpRegionLinkTable<LookUpProjectRegionLinkRow>, ICachedLookUpRegionLinkTable
    {
        #region ICachedRow Methods

        public override LookUpProjectRegionLinkRow NewRow(object[] values)
        {
            return new LookUpProjectRegionLinkRow(values);
        }

        #endregion
    }
}
