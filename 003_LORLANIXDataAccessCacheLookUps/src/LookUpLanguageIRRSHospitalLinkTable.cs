/*
 * Specializes the hospital-link table base for LookUpLanguageIRRSHospitalLinkRow; NewRow wraps
 * each raw column-value array in a typed row.
 */
namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpLanguageIRRSHospitalLinkTable : LookUpHospitalLinkTable<LookUpLanguageIRRSHospitalLinkRow>, ICachedLookUpHospitalLinkTable
    {
        public override LookUpLanguageIRRSHospitalLinkRow NewRow(object[] values)
        {
            return new LookUpLanguageIRRSHospitalLinkRow(values);
        }
    }
}
