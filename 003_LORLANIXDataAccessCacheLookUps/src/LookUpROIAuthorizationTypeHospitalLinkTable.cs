/*
 * Builds rows that pair a record id from position 0 with an integer hospital link from position 1,
 * plus a table whose NewRow override creates one such row from each raw value array.
 */
using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{

    public class LookUpROIAuthorizationTypeHospitalLinkRow : LookUpHospitalLinkRow, ICachedLookUpHospitalLinkRow
    {
        public LookUpROIAuthorizationTypeHospitalLinkRow(Object[] values)
        {
            RecordId        =       Convert.ToInt32(GetValue(values, 0));
            HospitalLink    =       Convert.ToInt32(GetValue(values, 1));
        }
    }

    public class LookUpROIAuthorizationTypeHospitalLinkTable : LookUpHospitalLinkTable<LookUpROIAuthorizationTypeHospitalLinkRow>, ICachedLookUpHospitalLinkTable
    {
        public override LookUpROIAuthorizationTypeHospitalLinkRow NewRow(Object[] values)
        {
            return new LookUpROIAuthorizationTypeHospitalLinkRow(values);
        }
    }
}
