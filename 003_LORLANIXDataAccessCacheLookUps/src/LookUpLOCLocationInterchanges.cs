/*
 * Builds interface rows for locations from two-value arrays and holds them in a typed table. Index
 * 0 becomes the integer record id and index 1 the InterfaceCode string. NewRow is the factory
 * override the generic base declares.
 */
using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpLOCLocationInterchangeRow : LookUpInterfaceRow, ICachedLookUpInterfaceRow
    {
        public LookUpLOCLocationInterchangeRow(object[] values)
        {
            this.RecordId = Convert.ToInt32(GetValue(values, 0));
            this.InterfaceCode = Convert.ToString(GetValue(values, 1));
        }


    }

    public class LookUpLOCLocationInterchangeTable : LookUpInterfaceTable<LookUpLOCLocationInterchangeRow>
    {
        public override LookUpLOCLocationInterchangeRow NewRow(object[] values)
        {
            return new LookUpLOCLocationInterchangeRow(values);
        }
    }
}
