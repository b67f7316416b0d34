/*
 * Specialises the generic interface table for this row type; NewRow turns each value array into a
 * LookUpMISCodeInterchangeRow.
 */
namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpMISCodeInterchangeTable : LookUpInterfaceTable<LookUpMISCodeInterchangeRow>, ICachedLookUpInterfaceTable
    {
        #region ICachedRow Methods

        public override LookUpMISCodeInterchangeRow NewRow(object[] values)
        {
            return new LookUpMISCodeInterchangeRow(values);
        }

        #endregion
    }
}
