/*
 * Specialises the generic interface table for this row type; the NewRow override turns each value
 * array into a LookUpMBTransferFacilityInterchangeRow.
 */
namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpMBTransferFacilityInterchangeTable : LookUpInterfaceTable<LookUpMBTransferFacilityInterchangeRow>, ICachedLookUpInterfaceTable
    {
        #region ICachedRow Methods

        public override LookUpMBTransferFacilityInterchangeRow NewRow(object[] values)
        {
            return new LookUpMBTransferFacilityInterchangeRow(values);
        }

        #endregion
    }
}
