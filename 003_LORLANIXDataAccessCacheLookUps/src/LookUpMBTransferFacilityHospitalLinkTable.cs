/*
 * Specialises the generic hospital link table for this row type; the NewRow override turns each
 * value array into a LookUpMBTransferFacilityHospitalLinkRow.
 */
namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpMBTransferFacilityHospitalLinkTable : LookUpHospitalLinkTable<LookUpMBTransferFacilityHospitalLinkRow>, ICachedLookUpHospitalLinkTable
    {
        #region ICachedRow Methods

        public override LookUpMBTransferFacilityHospitalLinkRow NewRow(object[] values)
        {
            return new LookUpMBTransferFacilityHospitalLinkRow(values);
        }

        #endregion
    }
}
