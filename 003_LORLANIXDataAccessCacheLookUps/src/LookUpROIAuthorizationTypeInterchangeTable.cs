/*
 * Builds rows that pair a record id from position 0 with an interface code read as text from
 * position 1, plus a table whose NewRow override creates one such row from each raw value array.
 */
using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{

    public class LookUpROIAuthorizationTypeInterchangeRow : LookUpInterfaceRow, ICachedLookUpInterfaceRow
    {
        public LookUpROIAuthorizationTypeInterchangeRow(Object[] values)
        {
            RecordId            =    Convert.ToInt32(GetValue(values, 0));
            // Convert.ToString turns a non-text value into text, so a numeric code 12 becomes
            // "12".
            InterfaceCode       =    Convert.ToString(GetValue(values, 1));
        }
    }

    public class LookUpROIAuthorizationTypeInterchangeTable : LookUpInterfaceTable<LookUpROIAuthorizationTypeInterchangeRow>, ICachedLookUpInterfaceTable
    {
        public override LookUpROIAuthorizationTypeInterchangeRow NewRow(Object[] values)
        {
            return new LookUpROIAuthorizationTypeInterchangeRow(values);
        }
    }
}
