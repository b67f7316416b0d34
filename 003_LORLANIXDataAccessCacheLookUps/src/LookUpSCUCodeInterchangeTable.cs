/*
 * Builds rows that pair a record id from position 0 with an interface code read as text from
 * position 1, plus a table whose NewRow override creates one such row from each raw value array.
 */
using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{

    public class LookUpSCUCodeInterchangeRow : LookUpInterfaceRow, ICachedLookUpInterfaceRow
    {
        public LookUpSCUCodeInterchangeRow(Object[] values)
        {
            RecordId            =    Convert.ToInt32(GetValue(values, 0));
            InterfaceCode       =    Convert.ToString(GetValue(values, 1));
        }
    }

    public class LookUpSCUCodeInterchangeTable : LookUpInterfaceTable<LookUpSCUCodeInterchangeRow>, ICachedLookUpInterfaceTable
    {
        public override LookUpSCUCodeInterchangeRow NewRow(Object[] values)
        {
            return new LookUpSCUCodeInterchangeRow(values);
        }
    }
}
