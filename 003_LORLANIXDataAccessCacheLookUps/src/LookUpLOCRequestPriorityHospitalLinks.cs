/*
 * Builds hospital-link rows for request priorities from two-value arrays and holds them in a typed
 * table. Index 0 becomes the integer record id and index 1 the integer HospitalLink. NewRow is the
 * factory override the generic base declares.
 */
using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpLOCRequestPriorityHospitalLinkRow : LookUpHospitalLinkRow, ICachedLookUpHospitalLinkRow
    {
        public LookUpLOCRequestPriorityHospitalLinkRow(object[] values)
        {
            this.RecordId = Convert.ToInt32(GetValue(values, 0));
            this.HospitalLink = Convert.ToInt32(GetValue(values, 1));
        }


    }

    public class LookUpLOCRequestPriorityHospitalLinkTable : LookUpHospitalLinkTable<LookUpLOCRequestPriorityHospitalLinkRow>
    {
        public override LookUpLOCRequestPriorityHospitalLinkRow NewRow(object[] values)
        {
            return new LookUpLOCRequestPriorityHospitalLinkRow(values);
        }
    }
}
