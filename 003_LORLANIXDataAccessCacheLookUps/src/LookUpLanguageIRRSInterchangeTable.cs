/*
 * Specializes the interface table base for LookUpLanguageIRRSInterchangeRow; NewRow turns each raw
 * column-value array into that typed row.
 */
namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpLanguageIRRSInterchangeTable : LookUpInterfaceTable<LookUpLanguageIRRSInterchangeRow>, ICachedLookUpInterfaceTable
    {
        public override LookUpLanguageIRRSInterchangeRow NewRow(object[] values)
        {
            return new LookUpLanguageIRRSInterchangeRow(values);
        }
    }
}
