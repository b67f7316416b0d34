/*
 * Specialises the generic interface table for this row type; the NewRow override turns each value
 * array into a LookUpPostalCodeInterchangeRow.
 */
namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpPostalCodeInterchangeTable : LookUpInterfaceTable<LookUpPostalCodeInterchangeRow>, ICachedLookUpInterfaceTable
    {
        #region ICachedRow Methods

        public override LookUpPostalCodeInterchangeRow NewRow(object[] values)
        {
            return new LookUpPostalCodeInterchangeRow(values);
        }

        #endregion
    }
}
