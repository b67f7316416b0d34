/*
 * Builds one interchange row from a value array: position 0 becomes RecordId and position 1 the
 * InterfaceCode string.
 */
using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpNurseAreaInterchangeRow : LookUpInterfaceRow, ICachedLookUpInterfaceRow
    {
        public LookUpNurseAreaInterchangeRow(object[] values)
        {
            RecordId = Convert.ToInt32(GetValue(values, 0));
            InterfaceCode = Convert.ToString(GetValue(values, 1));
        }
    }
}
