/*
 * Builds one hospital link row from a value array: position 0 becomes RecordId and position 1 the
 * integer HospitalLink.
 */
using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpProjectHospitalLinkRow : LookUpHospitalLinkRow, ICachedLookUpHospitalLinkRow
    {
        #region ctor

        public LookUpProjectHospitalLinkRow(object[] values)
        {
            RecordId = Convert.ToInt32(GetValue(values, 0));
            HospitalLink = Convert.ToInt32(GetValue(values, 1));
        }

        #endregion  ctor
    }
}
