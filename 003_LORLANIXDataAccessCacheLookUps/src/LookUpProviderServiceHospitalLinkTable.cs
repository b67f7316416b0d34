/*
 * Builds hospital link rows from two positional values, RecordId and HospitalLink. The typed
 * hospital link table uses NewRow to create them.
 */
using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpProviderServiceHospitalLinkRow : LookUpHospitalLinkRow, ICachedLookUpHospitalLinkRow, ICachedRecordIdRow, ICachedRow
    {
        public LookUpProviderServiceHospitalLinkRow(object[] values)
        {
            // Both columns go through Convert.ToInt32, so null gives 0 and non-numeric text throws
            // FormatException.
            RecordId = Convert.ToInt32(GetValue(values, 0));
            HospitalLink = Convert.ToInt32(GetValue(values, 1));
        }
    }

    public class LookUpProviderServiceHospitalLinkTable : LookUpHospitalLinkTable<LookUpProviderServiceHospitalLinkRow>, ICachedLookUpHospitalLinkTable
    {
        public override LookUpProviderServiceHospitalLinkRow NewRow(object[] values)
        {
            return new LookUpProviderServiceHospitalLinkRow(values);
        }
    }
}
