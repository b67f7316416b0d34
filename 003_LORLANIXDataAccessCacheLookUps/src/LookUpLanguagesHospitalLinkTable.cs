/*
 * Specializes the hospital-link table base for LookUpLanguagesHospitalLinkRow; NewRow turns each
 * raw column-value array into that typed row.
 */
namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpLanguagesHospitalLinkTable : LookUpHospitalLinkTable<LookUpLanguagesHospitalLinkRow>, ICachedLookUpHospitalLinkTable
    {
        public override LookUpLanguagesHospitalLinkRow NewRow(object[] values)
        {
            return new LookUpLanguagesHospitalLinkRow(values);
        }
    }
}
