/*
 * Site hospital link rows take their record id from position 0 and the linked hospital id from
 * position 1 of a raw value array, and the table's NewRow builds one row for each array it is
 * given.
 */
using LORLANIX.ClassInterfaces;
using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpSiteHospitalLinkRow : LookUpHospitalLinkRow, ICachedLookUpHospitalLinkRow
    {
        public LookUpSiteHospitalLinkRow(object[] values)
        {
            RecordId = Convert.ToInt32(GetValue(values, 0));
            HospitalLink = Convert.ToInt32(GetValue(values, 1));
        }
    }
    public class LookUpSiteHospitalLinkTable : LookUpHospitalLinkTable<LookUpSiteHospitalLinkRow>, ICachedLookUpHospitalLinkTable
    {
        public override LookUpSiteHospitalLinkRow NewRow(object[] values)
        {
            return new LookUpSiteHospitalLinkRow(values);
        }
    }
}
