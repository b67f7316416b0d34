/*
 * Builds a row from a record id and an integer hospital link at positions 0 and 1. NewRow gives
 * the generic hospital-link table the construction step its type parameter cannot provide.
 */
using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpCCMorphologysO3HospitalLinkRow : LookUpHospitalLinkRow, ICachedLookUpHospitalLinkRow
    {
        #region Constructors

        public LookUpCCMorphologysO3HospitalLinkRow(object[] values)
        {
            RecordId = Convert.ToInt32(GetValue(values, 0));
            HospitalLink = Convert.ToInt32(GetValue(values, 1));
        }
        #endregion
    }
    public class LookUpCCMorphologysO3HospitalLinkTable : LookUpHospitalLinkTable<LookUpCCMorphologysO3HospitalLinkRow>, ICachedLookUpHospitalLinkTable
    {
        #region Constructors

        public override LookUpCCMorphologysO3HospitalLinkRow NewRow(object[] values)
        {
            return (new LookUpCCMorphologysO3HospitalLinkRow(values));
        }
        #endregion
    }
}
