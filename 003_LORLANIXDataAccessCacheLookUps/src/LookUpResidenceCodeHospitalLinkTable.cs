/*
 * Builds hospital link rows from two positional values, RecordId then HospitalLink. The typed
 * hospital link table creates them through NewRow.
 */
using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpResidenceCodeHospitalLinkRow : LookUpHospitalLinkRow, ICachedLookUpHospitalLinkRow, ICachedRecordIdRow, ICachedRow
    {
        public LookUpResidenceCodeHospitalLinkRow(object[] values)
        {
            // Convert.ToInt32 turns a null value into 0 and throws on non-numeric text.
            RecordId = Convert.ToInt32(GetValue(values, 0));
            HospitalLink = Convert.ToInt32(GetValue(values, 1));
        }
    }

    public class LookUpResidenceCodeHospitalLinkTable : LookUpHospitalLinkTable<LookUpResidenceCodeHospitalLinkRow>, ICachedLookUpHospitalLinkTable
    {
        public override LookUpResidenceCodeHospitalLinkRow NewRow(object[] values)
        {
            return new LookUpResidenceCodeHospitalLinkRow(values);
        }
    }
}
