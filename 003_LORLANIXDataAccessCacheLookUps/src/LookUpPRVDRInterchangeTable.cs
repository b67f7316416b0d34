/*
 * Maps a raw value array to a record id at position 0 and an interface code string at position 1,
 * and the table's NewRow override builds one such row from each array.
 */
using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpPRVDRInterchangeRow : LookUpInterfaceRow, ICachedLookUpInterfaceRow
    {
        public LookUpPRVDRInterchangeRow(object[] values)
        {
            RecordId = Convert.ToInt32(GetValue(values, 0));
            InterfaceCode = Convert.ToString(GetValue(values, 1));
        }
    }
    public class LookUpPRVDRInterchangeTable : LookUpInterfaceTable<LookUpPRVDRInterchangeRow>, ICachedLookUpInterfaceTable
    {
        public override LookUpPRVDRInterchangeRow NewRow(object[] values)
        {
            return new LookUpPRVDRInterchangeRow(values);
        }
    }
}
