/*
 * Builds hospital-link rows for location types from two-value arrays and holds them in a typed
 * table. Index 0 becomes the integer record id and index 1 the integer HospitalLink. NewRow is the
 * factory override the generic base declares.
 */
using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpLOCLocationTypeHospitalLinkRow : LookUpHospitalLinkRow, ICachedLookUpHospitalLinkRow
    {
        public LookUpLOCLocationTypeHospitalLinkRow(object[] values)
        {
            this.RecordId = Convert.ToInt32(GetValue(values, 0));
            this.HospitalLink = Convert.ToInt32(GetValue(values, 1));
        }


    }

    public class LookUpLOCLocationTypeHospitalLinkTable : LookUpHospitalLinkTable<LookUpLOCLocationTypeHospitalLinkRow>
    {
        public override LookUpLOCLocationTypeHospitalLinkRow NewRow(object[] values)
        {
            return new LookUpLOCLocationTypeHospitalLinkRow(values);
        }
    }
}
