/*
 * Reads a record id and an interface code string from the first two positions. NewRow lets the
 * generic interface table create rows of this type.
 */
using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpCCNHPIPCodesInterchangeRow : LookUpInterfaceRow, ICachedLookUpInterfaceRow
    {
        #region Constructors

        public LookUpCCNHPIPCodesInterchangeRow(object[] values)
        {
            RecordId = Convert.ToInt32(GetValue(values, 0));
            InterfaceCode = Convert.ToString(GetValue(values, 1));
        }
        #endregion
    }
    public class LookUpCCNHPIPCodesInterchangeTable : LookUpInterfaceTable<LookUpCCNHPIPCodesInterchangeRow>, ICachedLookUpInterfaceTable
    {
        #region Constructors

        public override LookUpCCNHPIPCodesInterchangeRow NewRow(object[] values)
        {
            return (new LookUpCCNHPIPCodesInterchangeRow(values));
        }
        #endregion
    }
}
