/*
 * Builds interface rows for location types from two-value arrays and holds them in a typed table.
 * Index 0 becomes the integer record id and index 1 the InterfaceCode string. NewRow is the
 * factory override the generic base declares.
 */
using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpLOCLocationTypeInterchangeRow : LookUpInterfaceRow, ICachedLookUpInterfaceRow
    {
        public LookUpLOCLocationTypeInterchangeRow(object[] values)
        {
            this.RecordId = Convert.ToInt32(GetValue(values, 0));
            this.InterfaceCode = Convert.ToString(GetValue(values, 1));
        }


    }

    public class LookUpLOCLocationTypeInterchangeTable : LookUpInterfaceTable<LookUpLOCLocationTypeInterchangeRow>
    {
        public override LookUpLOCLocationTypeInterchangeRow NewRow(object[] values)
        {
            return new LookUpLOCLocationTypeInterchangeRow(values);
        }
    }
}
