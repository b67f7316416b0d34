/*
 * Specialises the generic hospital link table for this row type; the NewRow override turns each
 * value array into a LookUpProjectDataFieldHospitalLinkRow.
 */
namespace LORLANIX.DataAccess.Cache.LookUps
{    
    public class LookUpProjectDataFieldHospitalLinkTable : LookUpHospitalLinkTable<LookUpProjectDataFieldHospitalLinkRow>, ICachedLookUpHospitalLinkTable
    {
        #region ICachedRow Methods

        public override LookUpProjectDataFieldHospitalLinkRow NewRow(object[] values)
        {
            return new LookUpProjectDataFieldHospitalLinkRow(values);
        }

        #endregion
    }
}
