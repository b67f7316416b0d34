/*
 * Turns one positional value array into a read-only interchange row and gives the generic
 * interface table a NewRow factory that builds rows of this type. Column 0 becomes RecordId, and
 * columns 1 to 3 become FilterLink, InterfaceCode and LookUpID, in that order.
 */
using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpProjectDataFieldInterchangeRow : LookUpInterfaceRow, ICachedLookUpInterfaceRow, ICachedRecordIdRow, ICachedRow
    {
        /// <summary>
        /// Reads four columns, 0 to 3, by position. A change in the source column order silently
        /// moves every value into the wrong property.
        /// </summary>
        public LookUpProjectDataFieldInterchangeRow(object[] values)
        {
            RecordId = Convert.ToInt32(GetValue(values, 0));
            FilterLink = Convert.ToString(GetValue(values, 1));
            InterfaceCode = Convert.ToString(GetValue(values, 2));
            LookUpID = Convert.ToInt32(GetValue(values, 3));
        }
        
        public string FilterLink { get; }

        public int LookUpID { get; }
    }

    public class LookUpProjectDataFieldInterchangeTable : LookUpInterfaceTable<LookUpProjectDataFieldInterchangeRow>, ICachedLookUpInterfaceTable 
    {
        public override LookUpProjectDataFieldInterchangeRow NewRow(object[] values)
        {
            return new LookUpProjectDataFieldInterchangeRow(values);
        }
    }

}
