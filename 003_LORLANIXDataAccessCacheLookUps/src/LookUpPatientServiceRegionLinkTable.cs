/*
 * Specialises the generic region link table for this row type; the NewRow override turns each
 * value array into a LookUpPatientServiceRegionLinkRow.
 */
namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpPatientServiceRegionLinkTable : LookUpRegionLinkTable<LookUpPatientServiceRegionLinkRow>, ICachedLookUpRegionLinkTable
    {
        #region ICachedRow Methods

        public override LookUpPatientServiceRegionLinkRow NewRow(object[] values)
        {
            return new LookUpPatientServiceRegionLinkRow(values);
        }

        #endregion
    }
}
