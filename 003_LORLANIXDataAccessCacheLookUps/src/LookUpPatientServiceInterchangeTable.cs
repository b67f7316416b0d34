/*
 * Specialises the generic interface table for this row type; the NewRow override turns each value
 * array into a LookUpPatientServiceInterchangeRow.
 */
namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpPatientServiceInterchangeTable : LookUpInterfaceTable<LookUpPatientServiceInterchangeRow>, ICachedLookUpInterfaceTable
    {
        #region ICachedRow Methods

        public override LookUpPatientServiceInterchangeRow NewRow(object[] values)
        {
            return new LookUpPatientServiceInterchangeRow(values);
        }

        #endregion
    }
}
