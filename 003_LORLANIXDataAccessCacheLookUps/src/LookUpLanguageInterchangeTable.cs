/*
 * Specializes the interface table base for LookUpLanguageInterchangeRow; NewRow turns each raw
 * column-value array into that typed row.
 */
namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpLanguageInterchangeTable : LookUpInterfaceTable<LookUpLanguageInterchangeRow>,ICachedLookUpInterfaceTable
    {
        public override LookUpLanguageInterchangeRow NewRow(object[] values)
        {
            return new LookUpLanguageInterchangeRow(values);
        }


    }
}
