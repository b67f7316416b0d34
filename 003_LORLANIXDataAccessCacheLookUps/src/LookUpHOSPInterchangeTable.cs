/*
 * Table of HOSP interchange rows; its NewRow override builds each row from one positional value
 * array.
 */
namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpHOSPInterchangeTable : LookUpInterfaceTable<LookUpHOSPInterchangeRow>, ICachedLookUpInterfaceTable
    {
        public override LookUpHOSPInterchangeRow NewRow(object[] values)
        {
            return new LookUpHOSPInterchangeRow(values);
        }
    }
}
