/*
 * Specialises the generic hospital link table for this row type; NewRow turns each value array
 * into a LookUpMISCodeHospitalLinkRow.
 */
namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpMISCodeHospitalLinkTable : LookUpHospitalLinkTable<LookUpMISCodeHospitalLinkRow>, ICachedLookUpHospitalLinkTable
    {
        #region ICachedRow Methods

        public override LookUpMISCodeHospitalLinkRow NewRow(object[] values)
        {
            return new LookUpMISCodeHospitalLinkRow(values);
        }

        #endregion
    }
}
