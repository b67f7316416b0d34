/*
 * Builds hospital link rows from two positional values, RecordId then HospitalLink. The typed
 * hospital link table creates them through NewRow.
 */
using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpRehabClientGroupHospitalLinkRow : LookUpHospitalLinkRow, ICachedLookUpHospitalLinkRow, ICachedRecordIdRow, ICachedRow
    {
        public LookUpRehabClientGroupHospitalLinkRow(object[] values)
        {
            // Convert.ToInt32 gives 0 for null and throws on non-numeric text, in both columns.
            RecordId = Convert.ToInt32(GetValue(values, 0));
            HospitalLink = Convert.ToInt32(GetValue(values, 1));
        }
    }

    public class LookUpRehabClientGroupHospitalLinkTable : LookUpHospitalLinkTable<LookUpRehabClientGroupHospitalLinkRow>, ICachedLookUpHospitalLinkTable
    {
        public override LookUpRehabClientGroupHospitalLinkRow NewRow(object[] values)
        {
            return new LookUpRehabClientGroupHospitalLinkRow(values);
        }
    }
}
