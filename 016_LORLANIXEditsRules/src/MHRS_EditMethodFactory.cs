/*
 * Hands out one edit-methods object per fiscal year and caches it in a static dictionary, so later
 * calls for the same year return the same instance. Create goes through Include, which looks in
 * the cache via GetEditsBase and, on a miss, lets InitializeObject pick a year-specific class.
 */
using LORLANIX.ClassInterfaces;
namespace LORLANIX.EditsRules
{
    public static class MHRS_EditMethodFactory  
    {
        /// <summary>
        /// Created lazily by Include and null until the first Create call; years for which
        /// InitializeObject returns null are never stored.
        /// </summary>
        private static System.Collections.Generic.Dictionary<int, MHRS_EditMethodsBase> editMethodObjects;

        public static MHRS_EditMethodsBase Create(int fiscalYear)
        {
            
            return Include(fiscalYear);
        }

        private static MHRS_EditMethodsBase Include(int fiscalYear)
        {
            if (editMethodObjects == null)
            {
                editMethodObjects = new System.Collections.Generic.Dictionary<int, MHRS_EditMethodsBase>();
            }

                MHRS_EditMethodsBase tmp = GetEditsBase(fiscalYear);
                if (tmp == null)
                {
                    tmp  = InitializeObject(fiscalYear);
                    if (tmp  != null )
                    {
                        // This Add runs only after GetEditsBase found no entry, so the key is
                        // always new. Years 2020 and 2021 each get their own cached object of the
                        // same class.
                        editMethodObjects.Add(fiscalYear, tmp);
                    }
                }

            return tmp;
        }

        private static MHRS_EditMethodsBase GetEditsBase(int fiscalYear)
        {
            if (editMethodObjects.ContainsKey(fiscalYear))
            {
                return editMethodObjects[fiscalYear];
            }

            return null;
        }

        private static MHRS_EditMethodsBase InitializeObject(int fiscalYear)
        {
            // Years 1 to 2018 give null and are not cached, so they are rechecked on every call.
            // Zero, negative years and anything after 2025 fall to the default branch.
            if(fiscalYear > 0 && fiscalYear < 2019)
            {
                return null;
            }
            switch (fiscalYear)
            {
                case (2019):
                    return new MHRS_EditMethods2019();
                case 2020:
                case 2021:
                    return new MHRS_EditMethods2020();
                case 2022:
                case 2023:
                    return new MHRS_EditMethods2022();
                case 2024:
                case 2025:
                    return new MHRS_EditMethods2024();
                default:
                    return new MHRS_EditMethods2026();
            }
        }
    }


}
