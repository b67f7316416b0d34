/*
 * Caches one edit-methods object per fiscal year in a static dictionary, so repeated Create calls
 * for the same year share an instance. Include checks the cache through GetEditsBase. On a miss,
 * it asks InitializeObject for a year-specific object and stores it only when one is returned.
 */
using System.Collections.Generic;

namespace LORLANIX.EditsRules
{
    public static class CJRR_EditMethodFactory
    {
        public static CJRR_EditMethodsBase Create(int fiscalYear)
        {
            return Include(fiscalYear);
        }

        #region Private
        private static Dictionary<int, CJRR_EditMethodsBase> editMethodObjects = null;

        private static CJRR_EditMethodsBase Include(int fiscalYear)
        {
            if (editMethodObjects == null)
            {
                editMethodObjects = new Dictionary<int, CJRR_EditMethodsBase>();
            }

            CJRR_EditMethodsBase editBase = GetEditsBase(fiscalYear);

            if (editBase == null)
            {
                editBase = InitializeObject(fiscalYear);

                if (editBase != null)
                {
                    editMethodObjects.Add(fiscalYear, editBase);
                }
            }

            return editBase;
        }

        private static CJRR_EditMethodsBase GetEditsBase(int fiscalYear)
        {
            if (editMethodObjects.ContainsKey(fiscalYear))
            {
                return editMethodObjects[fiscalYear];
            }

            return null;
        }

        private static CJRR_EditMethodsBase InitializeObject(int fiscalYear)
        {
            // Years 1 to 2012 return null and are not cached. Zero and negative years pass this
            // test and reach the switch's default case.
            if (fiscalYear <= 0 || fiscalYear >= 2013) 
            {
                // 2013 and 2014 each get their own class. Every other accepted year, for example
                // 2015, 2020 or 0, gets the 2016 methods.
                switch (fiscalYear)
                {
                    case 2013:
                        return new CJRR_EditMethods2013();
                    case 2014:
                        return new CJRR_EditMethods2014();
                    default:
                        return new CJRR_EditMethods2016();
                }
            }

            return null;
        }
        #endregion
    }
}
