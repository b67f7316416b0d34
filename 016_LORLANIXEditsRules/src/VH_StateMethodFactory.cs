/*
 * Caches one state-method object per fiscal year. Include creates the dictionary on first use,
 * returns the stored entry when the year is present, and otherwise builds and stores a new one.
 * InitializeObject does not read the year and always returns a VH_StateMethods2014, so every year
 * receives that class in a separate instance.
 */
using System.Collections.Generic;

namespace LORLANIX.EditsRules
{
    public static class VH_StateMethodFactory
    {
        /// <summary>
        /// Null until the first Create call; GetStateBase reads it without a null check, so it is
        /// only reached through Include.
        /// </summary>
        private static Dictionary<int, VH_StateMethodsBase> stateBaseObjects;

        public static VH_StateMethodsBase Create(int fiscalYear)
        {
            return Include(fiscalYear);
        }

        private static VH_StateMethodsBase Include(int fiscalYear)
        {
            if (stateBaseObjects == null)
            {
                stateBaseObjects = new Dictionary<int, VH_StateMethodsBase>();
            }

            VH_StateMethodsBase stateBase;

            stateBase = GetStateBase(fiscalYear);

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

        private static VH_StateMethodsBase GetStateBase(int fiscalYear)
        {
            if (stateBaseObjects.ContainsKey(fiscalYear))
            {
                return stateBaseObjects[fiscalYear];
            }

            return null;
        }

        private static VH_StateMethodsBase InitializeObject(int fiscalYear)
        {
            return new VH_StateMethods2014();
        }
    }
}
