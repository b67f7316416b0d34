/*
 * Reports whether the named link table in the lookup cache has any row for the intervention code
 * that is valid on the parsed search date.
 */
using System;
using System.Linq;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess.Cache.LookUps;

namespace LORLANIX.EditsRules
{
    public static class cCheckAttributeList
    {
        public static bool Execute(string linkTable, string searchDate, int interventionCode)
        {
            DateTime date = Common.cCommonMethods.ParseDateTime(searchDate);

            LORLANIX.DataAccess.Cache.LookUps.CachedLookUps cache = LORLANIX.DataAccess.Cache.LookUps.CachedLookUps.GetInstance();
            LORLANIX.DataAccess.Cache.LookUps.ICachedLookUpListFilterTable linkTableCache = cache.FindTable(linkTable) as LORLANIX.DataAccess.Cache.LookUps.ICachedLookUpListFilterTable;

            // A table that is absent from the cache, or that is not a list-filter table (the as
            // cast gives null), returns false instead of throwing.
            if (linkTableCache == null)
            {
                return false;
            }

            return linkTableCache.FindByLinkId(interventionCode).WhereDateIsValid(date).Any();
        }
    }
}
