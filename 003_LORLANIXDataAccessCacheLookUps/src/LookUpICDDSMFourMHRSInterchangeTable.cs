/*
 * Table of interchange rows for this lookup; NewRow builds each row from one positional value
 * array.
 */
namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpICDDSMFourMHRSInterchangeTable : LookUpInterfaceTable<LookUpICDDSMFourMHRSInterchangeRow>, ICachedLookUpInterfaceTable
    {
        public override LookUpICDDSMFourMHRSInterchangeRow NewRow(object[] values)
        {
            return new LookUpICDDSMFourMHRSInterchangeRow(values);
        }
    }
}
