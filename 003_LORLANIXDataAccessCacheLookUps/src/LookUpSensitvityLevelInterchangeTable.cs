/*
 * Each SensitvityLevel interface row takes its record id from position 0 and its interface code,
 * as a string, from position 1, and the table's NewRow override builds these rows from raw arrays.
 */
using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpSensitvityLevelInterchangeRow : LookUpInterfaceRow, ICachedLookUpInterfaceRow
    {
        public LookUpSensitvityLevelInterchangeRow(object[] values)
        {
            RecordId = Convert.ToInt32(GetValue(values, 0));
            InterfaceCode = Convert.ToString(GetValue(values, 1));
        }
    }
    public class LookUpSensitvityLevelInterchangeTable : LookUpInterfaceTable<LookUpSensitvityLevelInterchangeRow>, ICachedLookUpInterfaceTable
    {
        public override LookUpSensitvityLevelInterchangeRow NewRow(object[] values)
        {
            return new LookUpSensitvityLevelInterchangeRow(values);
        }
    }
}
