/*
 * Builds hospital-link rows for locations from two-value arrays and holds them in a typed table.
 * Index 0 becomes the integer record id and index 1 the integer HospitalLink. NewRow is the
 * factory override the generic base declares.
 */
using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpLOCLocationHospitalLinkRow : LookUpHospitalLinkRow, ICachedLookUpHospitalLinkRow
    {
        public LookUpLOCLocationHospitalLinkRow(object[] values)
        {
            this.RecordId = Convert.ToInt32(GetValue(values, 0));
            this.HospitalLink = Convert.ToInt32(GetValue(values, 1));
        }


    }

    public class LookUpLOCLocationHospitalLinkTable : LookUpHospitalLinkTable<LookUpLOCLocationHospitalLinkRow>
    {
        public override LookUpLOCLocationHospitalLinkRow NewRow(object[] values)
        {
            return new LookUpLOCLocationHospitalLinkRow(values);
        }
    }
}
