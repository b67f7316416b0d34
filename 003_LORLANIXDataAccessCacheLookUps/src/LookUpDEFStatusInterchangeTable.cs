/*
 * NewRow makes LookUpInterfaceTable produce LookUpDEFStatusInterchangeRow objects, one for each
 * raw value array it is handed.
 */
namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpDEFStatusInterchangeTable : LookUpInterfaceTable<LookUpDEFStatusInterchangeRow>
    {
        public override LookUpDEFStatusInterchangeRow NewRow(object[] values)
        {
            return new LookUpDEFStatusInterchangeRow(values);
        }
    }
}
