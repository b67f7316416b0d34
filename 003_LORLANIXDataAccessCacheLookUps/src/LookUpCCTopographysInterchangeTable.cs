/*
 * NewRow makes LookUpInterfaceTable produce LookUpCCTopographysInterchangeRow objects, one for
 * each raw value array it is handed.
 */
namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpCCTopographysInterchangeTable : LookUpInterfaceTable<LookUpCCTopographysInterchangeRow>
    {
        public override LookUpCCTopographysInterchangeRow NewRow(object[] values)
        {
            return new LookUpCCTopographysInterchangeRow(values);
        }
    }
}
