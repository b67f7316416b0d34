/*
 * Returns one shared state-methods object per fiscal year, building it on the first request and
 * caching it in a static dictionary. Create runs Include, which tries GetStateBase first and, only
 * when that finds nothing, asks InitializeObject for a fresh instance to cache.
 */
using LORLANIX.ClassInterfaces;
using System.Collections.Generic;

namespace LORLANIX.EditsRules
{
    public static class CJRRK_StateMethodFactory
    {
        public static CJRRK_StateMethodsBase Create(int fiscalYear)
        {
            return Include(fiscalYear);
        }

        #region Private
        private static Dictionary<int, CJRRK_StateMethodsBase> stateBaseObjects = null;

        private static CJRRK_StateMethodsBase Include(int fiscalYear)
        {
            if (stateBaseObjects == null)
            {
                stateBaseObjects = new Dictionary<int, CJRRK_StateMethodsBase>();
            }

            CJRRK_StateMethodsBase stateBase = GetStateBase(fiscalYear);

            if (stateBase == null)
            {
                stateBase = InitializeObject(fiscalYear);

                if (stateBase != null)
                {
                    stateBaseObjects.Add(fiscalYear, stateBase);
                }
            }

            return stateBase;
        }

        private static CJRRK_StateMethodsBase GetStateBase(int fiscalYear)
        {
            if (stateBaseObjects.ContainsKey(fiscalYear))
            {
                return stateBaseObjects[fiscalYear];
            }

            return null;
        }

        private static CJRRK_StateMethodsBase InitializeObject(int fiscalYear)
        {
            // Years 0 and below, and 2013 onward, all get the 2013 methods. For example, 2012
            // returns null and is not added to the cache, so each later call for it retries.
            if (fiscalYear <= 0 || fiscalYear >= 2013) return new CJRRK_StateMethods2013();

            return null;
        }
        #endregion
    }
}
