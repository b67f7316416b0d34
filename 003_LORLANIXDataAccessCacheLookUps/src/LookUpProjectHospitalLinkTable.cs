/*
 * Specialises the generic hospital link table for this row type; NewRow turns each value array
 * into a LookUpProjectHospitalLinkRow.
 */
namespace LORLANIX.DataAccess.Cache.LookUps
{    
    public class LookUpProjectHospitalLinkTable : LookUpHospitalLinkTable<LookUpProjectHospitalLinkRow>, ICachedLookUpHospitalLinkTable
    {
        #region ICachedRow Methods

        public override LookUpProjectHospitalLinkRow NewRow(object[] values)
        {
            return new LookUpProjectHospitalLinkRow(values);
        }

        #endregion
    }
}
