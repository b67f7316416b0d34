/*
 * Builds rows that pair a record id from position 0 with an integer hospital link from position 1,
 * plus a table whose NewRow override creates one such row from each raw value array.
 */
using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{

    public class LookUpROISentItemTypesHospitalLinkRow : LookUpHospitalLinkRow, ICachedLookUpHospitalLinkRow
    {
        public LookUpROISentItemTypesHospitalLinkRow(Object[] values)
        {
            RecordId        =       Convert.ToInt32(GetValue(values, 0));
            HospitalLink    =       Convert.ToInt32(GetValue(values, 1));
        }
    }

    public class LookUpROISentItemTypesHospitalLinkTable : LookUpHospitalLinkTable<LookUpROISentItemTypesHospitalLinkRow>, ICachedLookUpHospitalLinkTable
    {
        public override LookUpROISentItemTypesHospitalLinkRow NewRow(Object[] values)
        {
            return new LookUpROISentItemTypesHospitalLinkRow(values);
        }
    }
}
