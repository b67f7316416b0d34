/*
 * Specialises the generic hospital link table for this row type; the NewRow override turns each
 * value array into a LookUpNurseAreaHospitalLinkRow.
 */
namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpNurseAreaHospitalLinkTable : LookUpHospitalLinkTable<LookUpNurseAreaHospitalLinkRow>, ICachedLookUpHospitalLinkTable
    {
        #region ICachedRow Methods

        public override LookUpNurseAreaHospitalLinkRow NewRow(object[] values)
        {
            return new LookUpNurseAreaHospitalLinkRow(values);
        }

        #endregion
    }
}
