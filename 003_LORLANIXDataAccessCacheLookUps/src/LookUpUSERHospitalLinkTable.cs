/*
 * User hospital link rows are built from raw arrays: Convert.ToInt32 turns position 0 into the
 * record id and position 1 into the linked hospital id. NewRow is the table's row factory.
 */
using LORLANIX.ClassInterfaces;
using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpUSERHospitalLinkRow : LookUpHospitalLinkRow, ICachedLookUpHospitalLinkRow
    {
        public LookUpUSERHospitalLinkRow(object[] values)
        {
            RecordId = Convert.ToInt32(GetValue(values, 0));
            HospitalLink = Convert.ToInt32(GetValue(values, 1));
        }
    }
    public class LookUpUSERHospitalLinkTable : LookUpHospitalLinkTable<LookUpUSERHospitalLinkRow>, ICachedLookUpHospitalLinkTable
    {
        public override LookUpUSERHospitalLinkRow NewRow(object[] values)
        {
            return new LookUpUSERHospitalLinkRow(values);
        }
    }
}
