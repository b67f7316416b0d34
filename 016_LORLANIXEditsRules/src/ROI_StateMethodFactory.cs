/*
 * Caches state methods the same way the edit-method factory does: a static dictionary keyed by
 * fiscal year, created on first use. A known year returns its stored ROI_StateMethodsBase;
 * otherwise one is created, stored and returned. Each year maps to a separate
 * ROI_StateMethods2014, since InitializeObject does not look at the year.
 */
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public static class ROI_StateMethodFactory
    {
        #region Create

        /// <summary>
        /// Shared by every caller of Create for the whole process; entries are only ever added,
        /// never removed or replaced.
        /// </summary>
        private static Dictionary<int,ROI_StateMethodsBase> stateBaseObjects;

        public static ROI_StateMethodsBase Create(int fiscalYear)
        {
            return Include(fiscalYear);
        }
        #endregion

        #region Include

        private static ROI_StateMethodsBase Include(int fiscalYear)
        {
            if (stateBaseObjects == null)
            {
                stateBaseObjects = new Dictionary<int, ROI_StateMethodsBase>();
            }

            ROI_StateMethodsBase resultObj = GetStateBase(fiscalYear);

            if (resultObj == null)
            {
                resultObj = InitializeObject(fiscalYear);
                if (resultObj != null)
                {
                    stateBaseObjects.Add(fiscalYear, resultObj);
                }
            }

            return resultObj;
        }

        #endregion

        #region Objects

        private static ROI_StateMethodsBase GetStateBase(int fiscalYear)
        {
            // A miss returns null, which Include treats as the signal to create and add an entry.
            // The ContainsKey check keeps the indexer from throwing KeyNotFoundException for a
            // year not seen before.
            if (stateBaseObjects.ContainsKey(fiscalYear))
                return stateBaseObjects[fiscalYear];
            else
                return null;
        }

        #endregion

        #region Initialization

        private static ROI_StateMethodsBase InitializeObject(int fiscalYear)
        {
            return new ROI_StateMethods2014();
        }

        #endregion

    }
}
