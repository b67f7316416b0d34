/*
 * Reads SensitvityLevel hospital link rows from raw arrays: position 0 is converted to the record
 * id and position 1 to the linked hospital id. NewRow is the override through which the base table
 * constructs these rows.
 */
using LORLANIX.ClassInterfaces;
using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpSensitvityLevelHospitalLinkRow : LookUpHospitalLinkRow, ICachedLookUpHospitalLinkRow
    {
        public LookUpSensitvityLevelHospitalLinkRow(object[] values)
        {
            RecordId = Convert.ToInt32(GetValue(values, 0));
            HospitalLink = Convert.ToInt32(GetValue(values, 1));
        }
    }
    public class LookUpSensitvityLevelHospitalLinkTable : LookUpHospitalLinkTable<LookUpSensitvityLevelHospitalLinkRow>, ICachedLookUpHospitalLinkTable
    {
        public override LookUpSensitvityLevelHospitalLinkRow NewRow(object[] values)
        {
            return new LookUpSensitvityLevelHospitalLinkRow(values);
        }
    }
}
