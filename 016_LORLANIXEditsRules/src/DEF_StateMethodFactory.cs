/*
 * Caches one state-methods object per fiscal year in a static dictionary created on first use; the
 * DEF state classes ask it for the object matching the record's fiscal year. Every year gets its
 * own DEF_StateMethods2014 instance, and repeated calls for one year share that instance.
 */
using System.Collections.Generic;

namespace LORLANIX.EditsRules
{
    public static class DEF_StateMethodFactory
    {
        private static Dictionary<int, DEF_StateMethodsBase> stateBaseObjects;

        public static DEF_StateMethodsBase Create(int fiscalYear)
        {
            return Include(fiscalYear);
        }

        private static DEF_StateMethodsBase Include(int fiscalYear)
        {
            if (stateBaseObjects == null)
            {
                stateBaseObjects = new Dictionary<int, DEF_StateMethodsBase>();
            }
            DEF_StateMethodsBase stateMethodsBase = GetStateBase(fiscalYear);
            if (stateMethodsBase == null)
            {
                stateMethodsBase = InitializeObject(fiscalYear);
                // InitializeObject never returns null, so this guard always passes and Create
                // never returns null, which means the ?. calls in the DEF state classes always
                // reach their methods.
                if (stateMethodsBase != null)
                {
                    stateBaseObjects.Add(fiscalYear, stateMethodsBase);
                }
            }
            return stateMethodsBase;
        }
        private static DEF_StateMethodsBase GetStateBase(int fiscalYear)
        {
            if (stateBaseObjects.ContainsKey(fiscalYear))
            {
                return stateBaseObjects[fiscalYear];
            }
            return null;
        }

        private static DEF_StateMethodsBase InitializeObject(int fiscalYear)
        {
            return new DEF_StateMethods2014();
        }
    }
}
