/*
 * Keeps one ROI_EditMethodsBase per fiscal year in a static dictionary. Create passes the year to
 * Include. Include builds the dictionary on first use, returns the stored object if the year is
 * already there, and otherwise builds, stores and returns a new one. InitializeObject ignores the
 * year, so every year gets its own separate ROI_EditMethods2014.
 */
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public static class ROI_EditMethodFactory
    {
        #region Create

        /// <summary>
        /// Null until the first Create call, when Include allocates it; keys are fiscal years and
        /// values live for the rest of the process.
        /// </summary>
        private static Dictionary<int,ROI_EditMethodsBase> editBaseObjects;

        public static ROI_EditMethodsBase Create(int fiscalYear)
        {
            return Include(fiscalYear);
        }
        #endregion

        #region Include

        private static ROI_EditMethodsBase Include(int fiscalYear)
        {
            if (editBaseObjects == null)
            {
                editBaseObjects = new Dictionary<int, ROI_EditMethodsBase>();
            }

            ROI_EditMethodsBase resultObj = GetEditsBase(fiscalYear);

            if (resultObj == null)
            {
                resultObj = InitializeObject(fiscalYear);
                if (resultObj != null)
                {
                    // InitializeObject as written never returns null, so a first request for a
                    // year always stores an entry; e.g. Create(2015) called twice builds one
                    // ROI_EditMethods2014 and returns that same instance both times.
                    editBaseObjects.Add(fiscalYear, resultObj);
                }
            }

            return resultObj;
        }

        #endregion

        #region Objects

        private static ROI_EditMethodsBase GetEditsBase(int fiscalYear)
        {
            if (editBaseObjects.ContainsKey(fiscalYear))
                return editBaseObjects[fiscalYear];
            else
                return null;
        }

        #endregion

        #region Initialization

        private static ROI_EditMethodsBase InitializeObject(int fiscalYear)
        {
            return new ROI_EditMethods2014();
        }

        #endregion

    }
}
