/*
 * Builds rows that pair a record id from position 0 with an interface code read as text from
 * position 1, plus a table whose NewRow override creates one such row from each raw value array.
 */
using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{

    public class LookUpROIContactsInterchangeRow : LookUpInterfaceRow, ICachedLookUpInterfaceRow
    {
        public LookUpROIContactsInterchangeRow(Object[] values)
        {
            RecordId            =    Convert.ToInt32(GetValue(values, 0));
            InterfaceCode       =    Convert.ToString(GetValue(values, 1));
        }
    }

    public class LookUpROIContactsInterchangeTable : LookUpInterfaceTable<LookUpROIContactsInterchangeRow>, ICachedLookUpInterfaceTable
    {
        public override LookUpROIContactsInterchangeRow NewRow(Object[] values)
        {
            return new LookUpROIContactsInterchangeRow(values);
        }
    }
}
