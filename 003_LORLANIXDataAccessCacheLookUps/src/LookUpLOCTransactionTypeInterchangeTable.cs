/*
 * Specialises the generic interface table for this row type; the NewRow override turns each value
 * array into a LookUpLOCTransactionTypeInterchangeRow.
 */
namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpLOCTransactionTypeInterchangeTable : LookUpInterfaceTable<LookUpLOCTransactionTypeInterchangeRow>, ICachedLookUpInterfaceTable
    {
        #region ICachedRow Methods

        public override LookUpLOCTransactionTypeInterchangeRow NewRow(object[] values)
        {
            return new LookUpLOCTransactionTypeInterchangeRow(values);
        }

        #endregion
    }
}
