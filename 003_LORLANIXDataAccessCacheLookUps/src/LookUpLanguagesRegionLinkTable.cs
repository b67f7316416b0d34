/*
 * Specializes the region-link table base for LookUpLanguagesRegionLinkRow; NewRow turns each raw
 * column-value array into that typed row.
 */
namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpLanguagesRegionLinkTable : LookUpRegionLinkTable<LookUpLanguagesRegionLinkRow>, ICachedLookUpRegionLinkTable
    {
        public override LookUpLanguagesRegionLinkRow NewRow(object[] values)
        {
            return new LookUpLanguagesRegionLinkRow(values);
        }
    }
}
