/*
 * Hands out one state-methods object per fiscal year, created on the first request and kept in a
 * static dictionary for later calls. Create goes through Include, which looks the year up with
 * GetStateBase and, on a miss, asks InitializeObject for a new instance.
 */
using LORLANIX.ClassInterfaces;
using System.Collections.Generic;

namespace LORLANIX.EditsRules
{
    public static class CJRRH_StateMethodFactory
    {
        public static CJRRH_StateMethodsBase Create(int fiscalYear)
        {
            return Include(fiscalYear);
        }

        #region Private
        private static Dictionary<int, CJRRH_StateMethodsBase> stateBaseObjects = null;

        private static CJRRH_StateMethodsBase Include(int fiscalYear)
        {
            if(stateBaseObjects == null)
            {
                stateBaseObjects = new Dictionary<int, CJRRH_StateMethodsBase>();
            }

            CJRRH_StateMethodsBase stateBase = GetStateBase(fiscalYear);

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

        private static CJRRH_StateMethodsBase GetStateBase(int fiscalYear)
        {
            if(stateBaseObjects.ContainsKey(fiscalYear))
            {
                return stateBaseObjects[fiscalYear];
            }

            return null;
        }

        private static CJRRH_StateMethodsBase InitializeObject(int fiscalYear)
        {
            // Year 0 or below, or 2013 onward, gets the 2013 methods, so 2016 maps there too. A
            // year such as 2012 returns null, and that null result is not cached.
            if (fiscalYear <= 0 || fiscalYear >= 2013) return new CJRRH_StateMethods2013();

            return null;
        }
        #endregion
    }
}
