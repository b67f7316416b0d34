/*
 * Reports whether an intervention code allows a blank attribute on a given date. It resolves both
 * named tables from the shared lookup cache, and if either table is missing or does not have the
 * expected interface it returns false. Otherwise it collects the filter ids linked to the
 * intervention code that are valid on the date. It then checks whether any attribute row with a
 * blank ValidateCode and valid on the date has one of those record ids.
 */
using System;
using System.Linq;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess.Cache.LookUps;

namespace LORLANIX.EditsRules
{
    public static class cCheckAttributeBlank
    {
        public static bool Execute(string attributeTable, string linkTable, string searchDate, int interventionCode)
        {
            DateTime date = Common.cCommonMethods.ParseDateTime(searchDate);

            LORLANIX.DataAccess.Cache.LookUps.CachedLookUps cache = LORLANIX.DataAccess.Cache.LookUps.CachedLookUps.GetInstance();
            LORLANIX.DataAccess.Cache.LookUps.ICachedLookUpListFilterTable linkTableCache = cache.FindTable(linkTable) as LORLANIX.DataAccess.Cache.LookUps.ICachedLookUpListFilterTable;
            LORLANIX.DataAccess.Cache.LookUps.ICachedLookUpTable attributeTableCache = cache.FindTable(attributeTable) as LORLANIX.DataAccess.Cache.LookUps.ICachedLookUpTable;

            if (linkTableCache == null || attributeTableCache == null)
            {
                return false;
            }

            // For example, if valid link rows for intervention 123 give filter ids 5 and 7, only
            // attribute rows 5 and 7 are considered next.
            System.Collections.Generic.List<int> filterIDs = linkTableCache.FindByLinkId(interventionCode).WhereDateIsValid(date).Select(r => r.FilterId).ToList();

            // If no link rows are valid, the id list is empty and no attribute row can match, so
            // the result is false.
            return attributeTableCache.LookUpRows.Where(r => string.IsNullOrWhiteSpace(r.ValidateCode)).WhereDateIsValid(date).WhereRecordIdIn(filterIDs).Any();
        }
    }
}
