/*
 * Builds one interchange row from a value array: position 0 becomes the integer RecordId and
 * position 1 the InterfaceCode string.
 */
using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpMBTransferFacilityInterchangeRow : LookUpInterfaceRow, ICachedLookUpInterfaceRow
    {
        public LookUpMBTransferFacilityInterchangeRow(object[] values)
        {
            RecordId = Convert.ToInt32(GetValue(values, 0));
            InterfaceCode = Convert.ToString(GetValue(values, 1));
        }
    }
}
