/*
 * Maps a two-value array, RecordId then InterfaceCode, to an interchange row. The interface table
 * creates these rows through NewRow.
 */
using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpRehabClientGroupInterchangeRow : LookUpInterfaceRow, ICachedLookUpInterfaceRow, ICachedRecordIdRow, ICachedRow
    {
        public LookUpRehabClientGroupInterchangeRow(object[] values)
        {
            RecordId = Convert.ToInt32(GetValue(values, 0));
            // A null value becomes an empty string through Convert.ToString.
            InterfaceCode = Convert.ToString(GetValue(values, 1));
        }
    }

    public class LookUpRehabClientGroupInterchangeTable : LookUpInterfaceTable<LookUpRehabClientGroupInterchangeRow>, ICachedLookUpInterfaceTable 
    {
        public override LookUpRehabClientGroupInterchangeRow NewRow(object[] values)
        {
            return new LookUpRehabClientGroupInterchangeRow(values);
        }
    }
}
