/*
 * Specializes the region-link table base for LookUpLanguageIRRSRegionLinkRow; NewRow turns each
 * raw column-value array into that typed row.
 */
namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpLanguageIRRSRegionLinkTable : LookUpRegionLinkTable<LookUpLanguageIRRSRegionLinkRow>, ICachedLookUpRegionLinkTable
    {
        public override LookUpLanguageIRRSRegionLinkRow NewRow(object[] values)
        {
            return new LookUpLanguageIRRSRegionLinkRow(values);
        }
    }
}
