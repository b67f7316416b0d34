/*
 * Specialises the generic interface table for this row type; NewRow turns each value array into a
 * LookUpProjectInterchangeRow.
 */
namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpProjectInterchangeTable : LookUpInterfaceTable<LookUpProjectInterchangeRow>, ICachedLookUpInterfaceTable
    {
        #region ICachedRow Methods

        public override LookUpProjectInterchangeRow NewRow(object[] values)
        {
            return new LookUpProjectInterchangeRow(values);
        }

        #endregion
    }
}
