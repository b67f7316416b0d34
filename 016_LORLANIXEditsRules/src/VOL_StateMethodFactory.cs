/*
 * Returns a state-method object for a fiscal year, caching one instance per year in a static
 * dictionary created on first use. Repeated calls for the same year return the same instance.
 */
using System.Collections.Generic;

namespace LORLANIX.EditsRules
{
    public static class VOL_StateMethodFactory
    {
        /// <summary>
        /// Static cache that lasts for the process and is filled one year at a time.
        /// </summary>
        private static Dictionary<int, VOL_StateMethodsBase> stateBaseObjects;

        public static VOL_StateMethodsBase Create(int fiscalYear)
        {
            return Include(fiscalYear);
        }

        private static VOL_StateMethodsBase Include(int fiscalYear)
        {
            if (stateBaseObjects == null)
            {
                stateBaseObjects = new Dictionary<int, VOL_StateMethodsBase>();
            }

            var stateBaseObject = GetStateBase(fiscalYear);

            if (stateBaseObject == null)
            {
                // Every year, whatever its value, gets a new VOL_StateMethods2014, so all years
                // share that behaviour even though each year holds its own instance.
                stateBaseObject = InitializeObject(fiscalYear);

                if (stateBaseObject != null)
                {
                    stateBaseObjects.Add(fiscalYear, stateBaseObject);
                }
            }

            return stateBaseObject;
        }

        private static VOL_StateMethodsBase GetStateBase(int fiscalYear)
        {
            if (stateBaseObjects.ContainsKey(fiscalYear))
            {
                return stateBaseObjects[fiscalYear];
            }

            return null;
        }

        private static VOL_StateMethodsBase InitializeObject(int fiscalYear)
        {
            return new VOL_StateMethods2014();
        }
    }
}
