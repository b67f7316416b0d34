/*
 * Builds interface rows from two-value arrays and stores them in a typed table. Index 0 becomes
 * the integer record id and index 1 the InterfaceCode string. The table's NewRow override is the
 * factory that the generic base declares for this row type.
 */
using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpLOCBorrowerInterchangeRow : LookUpInterfaceRow, ICachedLookUpInterfaceRow
    {
        public LookUpLOCBorrowerInterchangeRow(object[] values)
        {
            this.RecordId = Convert.ToInt32(GetValue(values, 0));
            this.InterfaceCode = Convert.ToString(GetValue(values, 1));
        }


    }

    public class LookUpLOCBorrowerInterchangeTable : LookUpInterfaceTable<LookUpLOCBorrowerInterchangeRow>
    {
        public override LookUpLOCBorrowerInterchangeRow NewRow(object[] values)
        {
            return new LookUpLOCBorrowerInterchangeRow(values);
        }
    }
}
