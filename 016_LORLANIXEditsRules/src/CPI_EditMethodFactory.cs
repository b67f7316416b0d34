using System.Collections.Generic;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Keeps one edit-method object per fiscal year so every edit for that year reuses the same
    /// instance. The cache is static and unsynchronized, so concurrent first calls for the same
    /// year can race on the dictionary.
    /// </summary>
    public static class CPI_EditMethodFactory
    {
        private static Dictionary<int, CPI_EditMethodsBase> editBaseObjects;

        /// <summary>
        /// Returns the CPI_EditMethodsBase for the given fiscal year.
        /// </summary>
        /// <param name="fiscalYear">
        /// This is the fiscal year
        /// </param>
        /// <returns></returns>
        public static CPI_EditMethodsBase Create(int fiscalYear)
        {
            // Returns null only if InitializeObject returns null. The current InitializeObject
            // never does.
            return Include(fiscalYear);
        }

        #region Private methods - Allocation
        /// <summary>
        /// Gets the CPI_EditMethodsBase that matches the fiscal year provided.  If one does not yet exist
        /// a new one will be initialized, added to the collection, and returned.</summary>
        /// <param name="fiscalYear">
        /// The fiscal year of the object being initialized (e.g. 2008)</param>
        private static CPI_EditMethodsBase Include(int fiscalYear)
        {
            // The dictionary is created lazily on first use, so GetEditsBase must only be called
            // after this check.
            if (editBaseObjects == null)
            {
                editBaseObjects = new Dictionary<int, CPI_EditMethodsBase>();
            }
            CPI_EditMethodsBase ruleElement = GetEditsBase(fiscalYear);
            if (ruleElement == null)
            {
                ruleElement = InitializeObject(fiscalYear);
                if (ruleElement != null)
                {
                    // Only non-null results are cached, so a failed creation is retried on the
                    // next call instead of storing null.
                    editBaseObjects.Add(fiscalYear, ruleElement);
                }
            }
            return ruleElement;
        }

        /// <summary>
        /// Gets the CPI_EditMethodsBase for the given fiscal year if found.
        /// </summary>
        /// <param name="fiscalYear">
        /// The fiscal year to find
        /// </param>
        /// <returns>CPI_EditMethodsBase</returns>
        private static CPI_EditMethodsBase GetEditsBase(int fiscalYear)
        {
            if (editBaseObjects.ContainsKey(fiscalYear))
            {
                return editBaseObjects[fiscalYear];
            }
            return null;
        }

        /// <summary>
        /// Determines the correct instance of CPI_EditMethodsBase that should be created based on the fiscal year.
        /// </summary>
        /// <param name="fiscalYear">
        /// The fiscal year
        /// </param>
        /// <returns>CPI_EditMethodsBase</returns>
        private static CPI_EditMethodsBase InitializeObject(int fiscalYear)
        {
            // Every fiscal year currently maps to the 2013 method set. Add a year switch here to
            // branch by year.
            return new CPI_EditMethods2013();
        }
        #endregion
    }
}
