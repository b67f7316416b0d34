/*
 * Specialises the generic region link table for this row type; the NewRow override turns each
 * value array into a LookUpLOCTransactionTypeRegionLinkRow.
 */
namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpLOCTransactionTypeRegionLinkTable : LookUpRegionLinkTable<LookUpLOCTransactionTypeRegionLinkRow>, ICachedLookUpRegionLinkTable
    {
        #region ICachedRow Methods

        public override LookUpLOCTransactionTypeRegionLinkRow NewRow(object[] values)
        {
            return new LookUpLOCTransactionTypeRegionLinkRow(values);
        }

        #endregion
    }
}
