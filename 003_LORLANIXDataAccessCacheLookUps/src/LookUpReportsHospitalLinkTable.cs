/*
 * Builds hospital link rows from RecordId and HospitalLink, read by position. The typed hospital
 * link table creates them through NewRow.
 */
using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpReportsHospitalLinkRow : LookUpHospitalLinkRow, ICachedLookUpHospitalLinkRow, ICachedRecordIdRow, ICachedRow
    {
        public LookUpReportsHospitalLinkRow(object[] values)
        {
            // A null value in either column converts to 0.
            RecordId = Convert.ToInt32(GetValue(values, 0));
            HospitalLink = Convert.ToInt32(GetValue(values, 1));
        }
    }

    public class LookUpReportsHospitalLinkTable : LookUpHospitalLinkTable<LookUpReportsHospitalLinkRow>, ICachedLookUpHospitalLinkTable
    {
        public override LookUpReportsHospitalLinkRow NewRow(object[] values)
        {
            return new LookUpReportsHospitalLinkRow(values);
        }
    }
}
