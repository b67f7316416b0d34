/*
 * Reads a two-value interchange record: the record id comes from position 0 and the interface code
 * from position 1.
 */
using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpHOSPInterchangeRow : LookUpInterfaceRow, ICachedLookUpInterfaceRow
    {
        public LookUpHOSPInterchangeRow(object[] values)
        {
            RecordId = Convert.ToInt32(GetValue(values, 0));
            InterfaceCode = Convert.ToString(GetValue(values, 1));
        }
    }
}
