using System.Collections.Generic;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Keeps one state-method object per fiscal year and reuses it for later requests with the same
    /// year. The cache is static and not thread-safe.
    /// </summary>
    public static class LOC_StateMethodFactory
    {
        /// <summary>
        /// A collection of the LOC_StateMethodsBase objects we
        /// have already created so that we can reuse those
        /// instances when we need another object for the same
        /// fiscal year
        /// </summary>
        private static Dictionary<int, LOC_StateMethodsBase> stateBaseObjects;

        /// <summary>
        /// Returns the LOC_StateMethodsBase for the given fiscal year.
        /// </summary>
        /// <param name="fiscalYear">
        /// This is the fiscal year
        /// </param>
        /// <returns></returns>
        public static LOC_StateMethodsBase Create(int fiscalYear)
        {
            // Returns null only if InitializeObject does, which the current code never does.
            return Include(fiscalYear);
        }

        #region Private methods - Allocation
        /// <summary>
        /// Gets the LOC_StateMethodsBase that matches the fiscal year provided.  If
        /// one does not yet exist a new one will be initialized, added to the collection, and returned.</summary>
        /// <param name="fiscalYear">
        /// The fiscal year of the object being initialized (e.g. 2008)</param>
        private static LOC_StateMethodsBase Include(int fiscalYear)
        {
            // The lazy creation here is why GetStateBase can index stateBaseObjects without a null
            // check.
            if (stateBaseObjects == null)
            {
                stateBaseObjects = new Dictionary<int, LOC_StateMethodsBase>();
            }
            LOC_StateMethodsBase ruleElement = GetStateBase(fiscalYear);
            if (ruleElement == null)
            {
                ruleElement = InitializeObject(fiscalYear);
                if (ruleElement != null)
                {
                    // Add is only reached when the lookup missed, so it never throws for a
                    // duplicate year.
                    stateBaseObjects.Add(fiscalYear, ruleElement);
                }
            }
            return ruleElement;
        }

        /// <summary>
        /// Gets the LOC_StateMethodsBase for the given fiscal year if found.
        /// </summary>
        /// <param name="fiscalYear">
        /// The fiscal year to find
        /// </param>
        /// <returns>LOC_StateMethodsBase</returns>
        private static LOC_StateMethodsBase GetStateBase(int fiscalYear)
        {
            if (stateBaseObjects.ContainsKey(fiscalYear))
            {
                return stateBaseObjects[fiscalYear];
            }
            return null;
        }

        /// <summary>
        /// Determines the correct instance of LOC_StateMethodsBase that should be created based on the fiscal year.
        /// </summary>
        /// <param name="fiscalYear">
        /// The fiscal year
        /// </param>
        /// <returns>LOC_StateMethodsBase</returns>
        private static LOC_StateMethodsBase InitializeObject(int fiscalYear)
        {
            // The fiscal year is ignored, so every year gets the 2014 state methods.
            return new LOC_StateMethods2014();
        }
        #endregion
    }
}
