/*
 * Turns positions 0 and 1 of a value array into a record id and an interface code string. It gives
 * the generic interface table its NewRow factory for this row type.
 */
using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpCCMorphologysO2InterchangeRow : LookUpInterfaceRow, ICachedLookUpInterfaceRow
    {
        #region Constructors

        public LookUpCCMorphologysO2InterchangeRow(object[] values)
        {
            RecordId = Convert.ToInt32(GetValue(values, 0));
            InterfaceCode = Convert.ToString(GetValue(values, 1));
        }
        #endregion
    }
    public class LookUpCCMorphologysO2InterchangeTable : LookUpInterfaceTable<LookUpCCMorphologysO2InterchangeRow>, ICachedLookUpInterfaceTable
    {
        #region Constructors

        public override LookUpCCMorphologysO2InterchangeRow NewRow(object[] values)
        {
            return (new LookUpCCMorphologysO2InterchangeRow(values));
        }
        #endregion
    }
}
