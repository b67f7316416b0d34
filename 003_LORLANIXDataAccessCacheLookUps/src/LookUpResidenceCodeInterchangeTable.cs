/*
 * Maps a two-value array, RecordId then InterfaceCode, to an interchange row. The interface table
 * creates these rows through NewRow.
 */
using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpResidenceCodeInterchangeRow : LookUpInterfaceRow, ICachedLookUpInterfaceRow, ICachedRecordIdRow, ICachedRow
    {
        public LookUpResidenceCodeInterchangeRow(object[] values)
        {
            RecordId = Convert.ToInt32(GetValue(values, 0));
            // A null value becomes an empty string rather than null.
            InterfaceCode = Convert.ToString(GetValue(values, 1));
        }
    }

    public class LookUpResidenceCodeInterchangeTable : LookUpInterfaceTable<LookUpResidenceCodeInterchangeRow>, ICachedLookUpInterfaceTable 
    {
        public override LookUpResidenceCodeInterchangeRow NewRow(object[] values)
        {
            return new LookUpResidenceCodeInterchangeRow(values);
        }
    }
}
