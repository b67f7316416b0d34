/*
 * Table of interchange rows for this lookup; NewRow builds each row from one positional value
 * array.
 */
namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpICDDSMFiveMHRSInterchangeTable : LookUpInterfaceTable<LookUpICDDSMFiveMHRSInterchangeRow>, ICachedLookUpInterfaceTable
    {
        public override LookUpICDDSMFiveMHRSInterchangeRow NewRow(object[] values)
        {
            return new LookUpICDDSMFiveMHRSInterchangeRow(values);
        }
    }
}
