/*
 * Builds site interface rows from raw arrays, converting position 0 to the record id and position
 * 1 to the interface code, with NewRow as the factory override for the base table.
 */
using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpSiteInterchangeRow : LookUpInterfaceRow, ICachedLookUpInterfaceRow
    {
        public LookUpSiteInterchangeRow(object[] values)
        {
            RecordId = Convert.ToInt32(GetValue(values, 0));
            InterfaceCode = Convert.ToString(GetValue(values, 1));
        }
    }
    public class LookUpSiteInterchangeTable : LookUpInterfaceTable<LookUpSiteInterchangeRow>, ICachedLookUpInterfaceTable
    {
        public override LookUpSiteInterchangeRow NewRow(object[] values)
        {
            return new LookUpSiteInterchangeRow(values);
        }
    }
}
