/*
 * Builds rows that pair a record id from position 0 with an interface code read as text from
 * position 1, plus a table whose NewRow override creates one such row from each raw value array.
 */
using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{

    public class LookUpROIRequestersInterchangeRow : LookUpInterfaceRow, ICachedLookUpInterfaceRow
    {
        public LookUpROIRequestersInterchangeRow(Object[] values)
        {
            RecordId            =    Convert.ToInt32(GetValue(values, 0));
            InterfaceCode       =    Convert.ToString(GetValue(values, 1));
        }
    }

    public class LookUpROIRequestersInterchangeTable : LookUpInterfaceTable<LookUpROIRequestersInterchangeRow>, ICachedLookUpInterfaceTable
    {
        public override LookUpROIRequestersInterchangeRow NewRow(Object[] values)
        {
            return new LookUpROIRequestersInterchangeRow(values);
        }
    }
}
