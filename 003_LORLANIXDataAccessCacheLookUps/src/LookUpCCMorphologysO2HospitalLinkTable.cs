/*
 * Reads a record id and an integer hospital link from positions 0 and 1 into a row. NewRow lets
 * the generic hospital-link table create these rows, which it cannot do from its type parameter
 * alone.
 */
using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpCCMorphologysO2HospitalLinkRow : LookUpHospitalLinkRow, ICachedLookUpHospitalLinkRow
    {
        #region Constructors

        public LookUpCCMorphologysO2HospitalLinkRow(object[] values)
        {
            RecordId = Convert.ToInt32(GetValue(values, 0));
            HospitalLink = Convert.ToInt32(GetValue(values, 1));
        }
        #endregion
    }
    public class LookUpCCMorphologysO2HospitalLinkTable : LookUpHospitalLinkTable<LookUpCCMorphologysO2HospitalLinkRow>, ICachedLookUpHospitalLinkTable
    {
        #region Constructors

        public override LookUpCCMorphologysO2HospitalLinkRow NewRow(object[] values)
        {
            return (new LookUpCCMorphologysO2HospitalLinkRow(values));
        }
        #endregion
    }
}
