/*
 * Hands out one NACRS edit-method object per fiscal year. The object is built on first request
 * from the cached look-ups and reused afterwards from a static dictionary. Create goes through
 * Include, which checks the cache and, on a miss, asks InitializeObject to pick the year's class.
 * A null result is returned but never stored.
 */
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess.Cache.LookUps;

namespace LORLANIX.EditsRules
{
    public static class NACRS_EditMethodFactory
    {
        /// <summary>
        /// Keyed by the requested year, not by the class chosen, so requests for 2016 and 2017 end
        /// up with two separate NACRS_EditMethods2016 instances.
        /// </summary>
        private static Dictionary<int, NACRS_EditMethodsBase> editMethodObjects;

        public static NACRS_EditMethodsBase Create(int fiscalYear)
        {
            return Include(fiscalYear);
        }

        private static NACRS_EditMethodsBase Include(int fiscalYear)
        {
            if (editMethodObjects == null)
            {
                editMethodObjects = new Dictionary<int, NACRS_EditMethodsBase>();
            }

            NACRS_EditMethodsBase editsBase = GetEditsBase(fiscalYear);
            if (editsBase == null)
            {
                editsBase = InitializeObject(fiscalYear);
                // Years 1 to 2012 give null and are never cached, so each such request runs
                // InitializeObject again and returns null again.
                if (editsBase != null)
                {
                    editMethodObjects.Add(fiscalYear, editsBase);
                }
            }

            return editsBase;
        }

        private static NACRS_EditMethodsBase GetEditsBase(int fiscalYear)
        {
            if (editMethodObjects.ContainsKey(fiscalYear))
            {
                return editMethodObjects[fiscalYear];
            }

            return null;
        }

        private static NACRS_EditMethodsBase InitializeObject(int fiscalYear)
        {
            // Zero and negative years fail the first test and fall through to the default case, so
            // Create(0) returns NACRS_EditMethods2025 and caches it under 0.
            if ((fiscalYear > 0) && (fiscalYear < 2013))
            {
                return null;
            }

            var lookUps = CachedLookUps.GetInstance();

            switch (fiscalYear)
            {
                case 2013:
                    return new NACRS_EditMethods2013(lookUps);
                case 2014:
                    return new NACRS_EditMethods2014(lookUps);
                case 2015:
                    return new NACRS_EditMethods2015(lookUps);
                case 2016:
                case 2017:
                    return new NACRS_EditMethods2016(lookUps);
                case 2018:
                    return new NACRS_EditMethods2018(lookUps);
                case 2019:
                    return new NACRS_EditMethods2019(lookUps);
                case 2020:
                    return new NACRS_EditMethods2020(lookUps);
                case 2021:
                    return new NACRS_EditMethods2021(lookUps);
                case 2022:
                    return new NACRS_EditMethods2022(lookUps);
                case 2023:
                case 2024:
                    return new NACRS_EditMethods2023(lookUps);
                // Every year from 2025 up uses the newest class: for example, Create(2030) returns
                // NACRS_EditMethods2025.
                default:
                    return new NACRS_EditMethods2025(lookUps);
            }
        }
    }
}
