/*
 * Region interface rows read a record id at position 0 and an interface code at position 1, and
 * the table's NewRow builds each row from a raw array.
 */
using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpREGNInterchangeRow : LookUpInterfaceRow, ICachedLookUpInterfaceRow
    {
        public LookUpREGNInterchangeRow(object[] values)
        {
            RecordId = Convert.ToInt32(GetValue(values, 0));
            InterfaceCode = Convert.ToString(GetValue(values, 1));
        }
    }
    public class LookUpREGNInterchangeTable : LookUpInterfaceTable<LookUpREGNInterchangeRow>, ICachedLookUpInterfaceTable
    {
        public override LookUpREGNInterchangeRow NewRow(object[] values)
        {
            return new LookUpREGNInterchangeRow(values);
        }
    }
}
