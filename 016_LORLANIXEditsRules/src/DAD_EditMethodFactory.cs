/*
 * Returns a per-fiscal-year edit-methods object, building it on first request and keeping it in a
 * static dictionary so later calls for the same year reuse that instance. Create hands off to
 * Include, which looks the year up and calls InitializeObject only on a miss.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess.Cache.LookUps;
using System.Collections.Generic;

namespace LORLANIX.EditsRules
{
    public static class DAD_EditMethodFactory
    {
        /// <summary>
        /// Keyed by the requested year rather than by the class chosen, so 2016 and 2017 each hold
        /// their own DAD_EditMethods2016 instance.
        /// </summary>
        private static Dictionary<int, DAD_EditMethodsBase> editMethodObjects;

        public static DAD_EditMethodsBase Create(int fiscalYear)
        {
            return Include(fiscalYear);
        }

        private static DAD_EditMethodsBase Include(int fiscalYear)
        {
            // Created lazily on the first call and then shared by every caller of Create.
            if (editMethodObjects == null)
            {
                editMethodObjects = new Dictionary<int, DAD_EditMethodsBase>();
            }

            DAD_EditMethodsBase editsBase = GetEditsBase(fiscalYear);

            if (editsBase == null)
            {
                editsBase = InitializeObject(fiscalYear);
                // A null result is not stored, so years 1 to 2012 run InitializeObject again on
                // every call and keep returning null.
                if (editsBase != null)
                {
                    editMethodObjects.Add(fiscalYear, editsBase);
                }
            }

            return editsBase;
        }

        private static DAD_EditMethodsBase GetEditsBase(int fiscalYear)
        {
            if (editMethodObjects.ContainsKey(fiscalYear))
            {
                return editMethodObjects[fiscalYear];
            }

            return null;
        }

        private static DAD_EditMethodsBase InitializeObject(int fiscalYear)
        {
            CachedLookUps cache = CachedLookUps.GetInstance();

            // Only positive years before 2013 are rejected; zero and negative years pass this
            // check and reach the default branch.
            if (fiscalYear > 0 && fiscalYear < 2013)
            {
                return null;
            }

            switch (fiscalYear)
            {
                case 2013:
                    return new DAD_EditMethods2013(cache);

                case 2014:
                    return new DAD_EditMethods2014(cache);

                case 2015:
                    return new DAD_EditMethods2015(cache);

                case 2016:
                case 2017:
                    return new DAD_EditMethods2016(cache);

                case 2018:
                    return new DAD_EditMethods2018(cache);

                case 2019:
                    return new DAD_EditMethods2019(cache);

                case 2020:
                    return new DAD_EditMethods2020(cache);

                case 2021:
                    return new DAD_EditMethods2021(cache);

                case 2022:
                    return new DAD_EditMethods2022(cache);

                case 2023:
                    return new DAD_EditMethods2023(cache);

                case 2024:
                    return new DAD_EditMethods2024(cache);

                case 2025:
                    return new DAD_EditMethods2025(cache);

                // Any year after 2025, as well as zero or a negative year, gets the 2026 methods;
                // for example, Create(2030) returns a DAD_EditMethods2026.
                default:
                    return new DAD_EditMethods2026(cache);
            }
        }
    }
}
