/*
 * Maps a record id and an interface code string from positions 0 and 1. NewRow lets the generic
 * interface table build this row type.
 */
using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpINSTInterchangeRow : LookUpInterfaceRow, ICachedLookUpInterfaceRow
    {
        #region Constructors

        public LookUpINSTInterchangeRow(object[] values)
        {
            RecordId = Convert.ToInt32(GetValue(values, 0));
            InterfaceCode = Convert.ToString(GetValue(values, 1));
        }
        #endregion
    }
    public class LookUpINSTInterchangeTable : LookUpInterfaceTable<LookUpINSTInterchangeRow>, ICachedLookUpInterfaceTable
    {
        #region Constructors

        public override LookUpINSTInterchangeRow NewRow(object[] values)
        {
            return (new LookUpINSTInterchangeRow(values));
        }
        #endregion
    }
}
