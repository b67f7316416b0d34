/*
 * Converts the first two array entries into a record id and an interface code string. NewRow gives
 * the generic interface table a way to create this concrete row type.
 */
using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpCCMorphologysO3InterchangeRow : LookUpInterfaceRow, ICachedLookUpInterfaceRow
    {
        #region Constructors

        public LookUpCCMorphologysO3InterchangeRow(object[] values)
        {
            RecordId = Convert.ToInt32(GetValue(values, 0));
            InterfaceCode = Convert.ToString(GetValue(values, 1));
        }
        #endregion
    }
    public class LookUpCCMorphologysO3InterchangeTable : LookUpInterfaceTable<LookUpCCMorphologysO3InterchangeRow>, ICachedLookUpInterfaceTable
    {
        #region Constructors

        public override LookUpCCMorphologysO3InterchangeRow NewRow(object[] values)
        {
            return (new LookUpCCMorphologysO3InterchangeRow(values));
        }
        #endregion
    }
}
