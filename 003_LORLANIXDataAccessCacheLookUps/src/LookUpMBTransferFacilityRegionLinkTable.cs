/*
 * Specialises the generic region link table for this row type; the NewRow override turns each
 * value array into a LookUpMBTransferFacilityRegionLinkRow.
 */
namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpMBTransferFacilityRegionLinkTable : LookUpRegionLinkTable<LookUpMBTransferFacilityRegionLinkRow>, ICachedLookUpRegionLinkTable
    {
        #region ICachedRow Methods

        public override LookUpMBTransferFacilityRegionLinkRow NewRow(object[] values)
        {
            return new LookUpMBTransferFacilityRegionLinkRow(values);
        }

        #endregion
    }
}
