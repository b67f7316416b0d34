/*
 * Specialises the generic region link table for this row type; NewRow turns each value array into
 * a LookUpNurseAreaRegionLinkRow.
 */
namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpNurseAreaRegionLinkTable : LookUpRegionLinkTable<LookUpNurseAreaRegionLinkRow>, ICachedLookUpRegionLinkTable
    {
        #region ICachedRow Methods

        public override LookUpNurseAreaRegionLinkRow NewRow(object[] values)
        {
            return new LookUpNurseAreaRegionLinkRow(values);
        }

        #endregion
    }
}
