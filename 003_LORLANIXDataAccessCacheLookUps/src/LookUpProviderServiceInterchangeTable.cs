/*
 * Maps a two-value array, RecordId then InterfaceCode, to an interchange row. The interface table
 * builds these rows through NewRow.
 */
using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpProviderServiceInterchangeRow : LookUpInterfaceRow, ICachedLookUpInterfaceRow, ICachedRecordIdRow, ICachedRow
    {
        public LookUpProviderServiceInterchangeRow(object[] values)
        {
            RecordId = Convert.ToInt32(GetValue(values, 0));
            // Convert.ToString turns a null value into an empty string, so InterfaceCode never
            // comes back null from this constructor.
            InterfaceCode = Convert.ToString(GetValue(values, 1));
        }
    }

    public class LookUpProviderServiceInterchangeTable : LookUpInterfaceTable<LookUpProviderServiceInterchangeRow>, ICachedLookUpInterfaceTable 
    {
        public override LookUpProviderServiceInterchangeRow NewRow(object[] values)
        {
            return new LookUpProviderServiceInterchangeRow(values);
        }
    }
}
