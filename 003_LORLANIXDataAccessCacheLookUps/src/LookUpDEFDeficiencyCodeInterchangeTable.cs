/*
 * NewRow makes LookUpInterfaceTable produce LookUpDEFDeficiencyCodeInterchangeRow objects, one for
 * each raw value array it receives.
 */
namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpDEFDeficiencyCodeInterchangeTable : LookUpInterfaceTable<LookUpDEFDeficiencyCodeInterchangeRow>
    {
        public override LookUpDEFDeficiencyCodeInterchangeRow NewRow(object[] values)
        {
            return new LookUpDEFDeficiencyCodeInterchangeRow(values);
        }
    }
}
