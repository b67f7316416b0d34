/*
 * Maps a record id and an integer hospital link from positions 0 and 1 into a row. NewRow supplies
 * the generic hospital-link table with the factory for this type.
 */
using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpCCNHPIPCodesHospitalLinkRow : LookUpHospitalLinkRow, ICachedLookUpHospitalLinkRow
    {
        #region Constructors

        public LookUpCCNHPIPCodesHospitalLinkRow(object[] values)
        {
            RecordId = Convert.ToInt32(GetValue(values, 0));
            HospitalLink = Convert.ToInt32(GetValue(values, 1));
        }
        #endregion
    }
    public class LookUpCCNHPIPCodesHospitalLinkTable : LookUpHospitalLinkTable<LookUpCCNHPIPCodesHospitalLinkRow>, ICachedLookUpHospitalLinkTable
    {
        #region Constructors

        public override LookUpCCNHPIPCodesHospitalLinkRow NewRow(object[] values)
        {
            return (new LookUpCCNHPIPCodesHospitalLinkRow(values));
        }
        #endregion
    }
}
