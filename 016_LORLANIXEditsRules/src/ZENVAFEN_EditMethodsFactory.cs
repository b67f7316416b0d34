/*
 * Hands out one edit-methods object per fiscal year and keeps it in a static dictionary so later
 * requests for that year reuse it. Create goes through Include, which checks the cache, builds on
 * a miss via InitializeObject, and stores only non-null results.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;
    using LORLANIX.DataAccess.Cache.LookUps;
    using System.Collections.Generic;

    public static class ZENVAFEN_EditMethodsFactory
    {
        /// <summary>
        /// Created lazily on the first Include call, then shared by all callers in the process and
        /// never emptied.
        /// </summary>
        private static Dictionary<int, ZENVAFEN_EditMethodsBase> editMethodObjects;
        public static ZENVAFEN_EditMethodsBase Create(int fiscalYear)
        {
            return Include(fiscalYear);
        }

        private static ZENVAFEN_EditMethodsBase Include(int fiscalYear)
        {
            if (editMethodObjects == null)
            {
                editMethodObjects = new Dictionary<int, ZENVAFEN_EditMethodsBase>();
            }
            ZENVAFEN_EditMethodsBase editMethods = GetEditsBase(fiscalYear);
            if (editMethods == null)
            {
                editMethods = InitializeObject(fiscalYear);
                if (editMethods != null)
                {
                    // A null result is never added, so a request for an unsupported year repeats
                    // InitializeObject each time.
                    editMethodObjects.Add(fiscalYear, editMethods);
                }
            }
            return editMethods;
        }
        private static ZENVAFEN_EditMethodsBase GetEditsBase(int fiscalYear)
        {
            if (editMethodObjects.ContainsKey(fiscalYear))
            {
                return editMethodObjects[fiscalYear];
            }
            return null;
        }

        private static ZENVAFEN_EditMethodsBase InitializeObject(int fiscalYear)
        {
            // Years 1 to 2013 get no object, while 0 and negative years fall through and are
            // treated like 2014 to 2022.
            if (((fiscalYear > 0) && (fiscalYear < 2014)))
            {
                return null;
            }
            CachedLookUps luTables = CachedLookUps.GetInstance();
            // For example, 2022 yields ZENVAFEN_EditMethods2014, while 2023 and any later year
            // yield ZENVAFEN_EditMethods2023.
            if (fiscalYear < 2023)
            {
                return new ZENVAFEN_EditMethods2014(luTables);
            }
            else
            {
                return new ZENVAFEN_EditMethods2023(luTables);
            }                        
        }
    }
}
