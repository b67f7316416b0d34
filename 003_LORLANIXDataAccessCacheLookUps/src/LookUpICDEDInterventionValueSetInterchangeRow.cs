/*
 * Reads a two-value interchange record: the record id from position 0 and the interface code from
 * position 1.
 */
using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpICDEDInterventionValueSetInterchangeRow : LookUpInterfaceRow, ICachedLookUpInterfaceRow
    {
        public LookUpICDEDInterventionValueSetInterchangeRow(object[] values)
        {
            RecordId = Convert.ToInt32(GetValue(values, 0));
            InterfaceCode = Convert.ToString(GetValue(values, 1));
        }
    }
}
