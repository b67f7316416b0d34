/*
 * Lazily creates and caches one VALREFEN state-method object per fiscal year in a static
 * dictionary. The first request for a year builds the object and later requests reuse it. Years 1
 * to 2013 yield null and are never cached, so each such request checks again. Every other year,
 * including zero and negatives, gets its own VALREFEN_StateMethods2014 built from the shared
 * CachedLookUps instance.
 */
using System.Collections.Generic;
using LORLANIX.DataAccess.Cache.LookUps;

namespace LORLANIX.EditsRules
{
    public static class VALREFEN_StateMethodFactory
    {
        private static Dictionary<int, VALREFEN_StateMethodsBase> stateBaseObjects;

        public static VALREFEN_StateMethodsBase Create(int fiscalYear)
        {
            return Include(fiscalYear);
        }

        private static VALREFEN_StateMethodsBase Include(int fiscalYear)
        {
            if (stateBaseObjects == null)
            {
                stateBaseObjects = new Dictionary<int, VALREFEN_StateMethodsBase>();
            }

            VALREFEN_StateMethodsBase stateBase = GetStateBase(fiscalYear);

            if (stateBase == null)
            {
                stateBase = InitializeObject(fiscalYear);
                // Only non-null results are stored, so a year that yields null is never found by
                // GetStateBase.
                if (stateBase != null)
                    stateBaseObjects.Add(fiscalYear, stateBase);
            }

            return stateBase;
        }

        private static VALREFEN_StateMethodsBase GetStateBase(int fiscalYear)
        {
            if (stateBaseObjects.ContainsKey(fiscalYear))
            {
                return stateBaseObjects[fiscalYear];
            }
            return null;
        }

        private static VALREFEN_StateMethodsBase InitializeObject(int fiscalYear)
        {
            // Include the first matching version
            if (fiscalYear > 0 && fiscalYear < 2014)
            {
                return null;
            }
            return new VALREFEN_StateMethods2014(CachedLookUps.GetInstance());
        }
    }
}
