/*
 * Builds interface rows for request priorities from two-value arrays and holds them in a typed
 * table. Index 0 becomes the integer record id and index 1 the InterfaceCode string. NewRow is the
 * factory override the generic base declares.
 */
using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpLOCRequestPriorityInterchangeRow : LookUpInterfaceRow, ICachedLookUpInterfaceRow
    {
        public LookUpLOCRequestPriorityInterchangeRow(object[] values)
        {
            this.RecordId = Convert.ToInt32(GetValue(values, 0));
            this.InterfaceCode = Convert.ToString(GetValue(values, 1));
        }


    }

    public class LookUpLOCRequestPriorityInterchangeTable : LookUpInterfaceTable<LookUpLOCRequestPriorityInterchangeRow>
    {
        public override LookUpLOCRequestPriorityInterchangeRow NewRow(object[] values)
        {
            return new LookUpLOCRequestPriorityInterchangeRow(values);
        }
    }
}
