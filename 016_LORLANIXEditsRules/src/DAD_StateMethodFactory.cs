/*
 * Returns a per-fiscal-year state-methods object, created on first request by InitializeObject and
 * kept in a static dictionary keyed by the requested year. There are fewer classes than years,
 * because several years map to one class, but each year still caches its own instance.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess.Cache.LookUps;
using System.Collections.Generic;

namespace LORLANIX.EditsRules
{
    public static class DAD_StateMethodFactory
    {
        private static Dictionary<int, DAD_StateMethodsBase> stateBaseObjects;

        public static DAD_StateMethodsBase Create(int fiscalYear)
        {
            return Include(fiscalYear);
        }

        private static DAD_StateMethodsBase Include(int fiscalYear)
        {
            if (stateBaseObjects == null)
            {
                stateBaseObjects = new Dictionary<int, DAD_StateMethodsBase>();
            }

            DAD_StateMethodsBase stateBase = GetStateBase(fiscalYear);

            if (stateBase == null)
            {
                stateBase = InitializeObject(fiscalYear);
                // Years 1 to 2012 yield null, which is not stored, so those lookups repeat on
                // every call.
                if (stateBase != null)
                {
                    stateBaseObjects.Add(fiscalYear, stateBase);
                }
            }

            return stateBase;
        }

        private static DAD_StateMethodsBase GetStateBase(int fiscalYear)
        {
            if (stateBaseObjects.ContainsKey(fiscalYear))
            {
                return stateBaseObjects[fiscalYear];
            }

            return null;
        }

        private static DAD_StateMethodsBase InitializeObject(int fiscalYear)
        {
            CachedLookUps cache = CachedLookUps.GetInstance();

            // Zero and negative years pass this check and reach the default branch.
            if (fiscalYear > 0 && fiscalYear < 2013)
            {
                return null;
            }

            switch (fiscalYear)
            {
                case 2013:
                    return new DAD_StateMethods2013(cache);

                case 2014:
                    return new DAD_StateMethods2014(cache);

                case 2015:
                    return new DAD_StateMethods2015(cache);

                case 2016:
                case 2017:
                    return new DAD_StateMethods2016(cache);

                case 2018:
                // Years 2018 through 2021 all build DAD_StateMethods2018; for example,
                // Create(2020) returns a DAD_StateMethods2018 cached under 2020.
                case 2019:
                case 2020:
                case 2021:
                    return new DAD_StateMethods2018(cache);

                // Every year from 2022 upward, as well as zero and negative years, gets
                // DAD_StateMethods2022.
                default:
                    return new DAD_StateMethods2022(cache);
            }
        }
    }
}
