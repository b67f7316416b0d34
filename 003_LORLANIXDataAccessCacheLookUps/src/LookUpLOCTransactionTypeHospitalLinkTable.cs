/*
 * Binds the generic hospital link table to its row type, so each value array handed to NewRow
 * becomes a LookUpLOCTransactionTypeHospitalLinkRow.
 */
namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpLOCTransactionTypeHospitalLinkTable : LookUpHospitalLinkTable<LookUpLOCTransactionTypeHospitalLinkRow>, ICachedLookUpHospitalLinkTable
    {
        #region ICachedRow Methods

        public override LookUpLOCTransactionTypeHospitalLinkRow NewRow(object[] values)
        {
            return new LookUpLOCTransactionTypeHospitalLinkRow(values);
        }

        #endregion
    }
}
