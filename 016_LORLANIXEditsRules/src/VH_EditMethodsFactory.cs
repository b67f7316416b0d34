/*
 * Hands out one cached edit-method object per fiscal year. The dictionary is created on first use
 * and looked up by year, and a new entry is stored on a miss. InitializeObject ignores the year
 * and builds a VH_EditMethods2014, so every year gets that class, each in its own instance.
 */
using System.Collections.Generic;

namespace LORLANIX.EditsRules
{
    public static class VH_EditMethodsFactory
    {
        /// <summary>
        /// Null until the first Create call; GetEditsBase reads it without a null check, so it is
        /// only reached through Include.
        /// </summary>
        private static Dictionary<int, VH_EditMethodsBase> editMethodObjects;

        public static VH_EditMethodsBase Create(int fiscalYear)
        {
            return Include(fiscalYear);
        }

        private static VH_EditMethodsBase Include(int fiscalYear)
        {
            if (editMethodObjects == null)
            {
                editMethodObjects = new Dictionary<int, VH_EditMethodsBase>();
            }

            VH_EditMethodsBase editsBase;

            editsBase = GetEditsBase(fiscalYear);

            if (editsBase == null)
            {
                editsBase = InitializeObject(fiscalYear);

                if (editsBase != null)
                {
                    editMethodObjects.Add(fiscalYear, editsBase);
                }
            }

            return editsBase;
        }

        private static VH_EditMethodsBase GetEditsBase(int fiscalYear)
        {
            if (editMethodObjects.ContainsKey(fiscalYear))
            {
                return editMethodObjects[fiscalYear];
            }

            return null;
        }

        private static VH_EditMethodsBase InitializeObject(int fiscalYear)
        {
            return new VH_EditMethods2014();
        }
    }
}
