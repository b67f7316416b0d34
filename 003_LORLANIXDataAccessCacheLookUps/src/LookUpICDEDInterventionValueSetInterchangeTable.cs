/*
 * Table of intervention value-set interchange rows; NewRow builds each row from one positional
 * value array.
 */
namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpICDEDInterventionValueSetInterchangeTable : LookUpInterfaceTable<LookUpICDEDInterventionValueSetInterchangeRow>, ICachedLookUpInterfaceTable
    {
        public override LookUpICDEDInterventionValueSetInterchangeRow NewRow(object[] values)
        {
            return new LookUpICDEDInterventionValueSetInterchangeRow(values);
        }
    }
}
