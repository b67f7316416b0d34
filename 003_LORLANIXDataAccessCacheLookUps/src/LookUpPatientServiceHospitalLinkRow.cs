/*
 * Builds one hospital link row from a value array: position 0 becomes RecordId and position 1 the
 * integer HospitalLink, both via Convert.ToInt32.
 */
using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpPatientServiceHospitalLinkRow : LookUpHospitalLinkRow, ICachedLookUpHospitalLinkRow
    {
        #region ctor

        public LookUpPatientServiceHospitalLinkRow(object[] values)
        {
            RecordId = Convert.ToInt32(GetValue(values, 0));
            HospitalLink = Convert.ToInt32(GetValue(values, 1));
        }

        #endregion  ctor
    }
}
