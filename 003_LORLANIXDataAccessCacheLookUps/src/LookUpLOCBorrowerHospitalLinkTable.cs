/*
 * Specializes the hospital-link table base for LookUpLOCBorrowerHospitalLinkRow; NewRow wraps each
 * raw column-value array in a typed row.
 */
namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpLOCBorrowerHospitalLinkTable : LookUpHospitalLinkTable<LookUpLOCBorrowerHospitalLinkRow>, ICachedLookUpHospitalLinkTable
    {
        public override LookUpLOCBorrowerHospitalLinkRow NewRow(object[] values)
        {
            return new LookUpLOCBorrowerHospitalLinkRow(values);
        }

    }
}
