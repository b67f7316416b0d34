/*
 * Specialises the generic interface table for this row type; NewRow turns each value array into a
 * LookUpNurseAreaInterchangeRow.
 */
namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpNurseAreaInterchangeTable : LookUpInterfaceTable<LookUpNurseAreaInterchangeRow>, ICachedLookUpInterfaceTable
    {
        #region ICachedRow Methods

        public override LookUpNurseAreaInterchangeRow NewRow(object[] values)
        {
            return new LookUpNurseAreaInterchangeRow(values);
        }

        #endregion
    }
}
