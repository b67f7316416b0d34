/*
 * Specialises the generic hospital link table for this row type; the NewRow override turns each
 * value array into a LookUpPatientServiceHospitalLinkRow.
 */
namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpPatientServiceHospitalLinkTable : LookUpHospitalLinkTable<LookUpPatientServiceHospitalLinkRow>, ICachedLookUpHospitalLinkTable
    {
        #region ICachedRow Methods

        public override LookUpPatientServiceHospitalLinkRow NewRow(object[] values)
        {
            return new LookUpPatientServiceHospitalLinkRow(values);
        }

        #endregion
    }
}
