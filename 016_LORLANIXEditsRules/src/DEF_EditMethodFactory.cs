/*
 * Caches one edit-methods object per fiscal year in a static dictionary that Create fills on first
 * request. Every year gets a DEF_EditMethods2014, so Create(2014) called twice returns the same
 * instance, while Create(2015) builds and stores a separate instance of that same type.
 */
using System.Collections.Generic;
namespace LORLANIX.EditsRules
{
    public static class DEF_EditMethodFactory
    {

        private static Dictionary<int, DEF_EditMethodsBase> editBaseObjects;

        public static DEF_EditMethodsBase Create(int fiscalYear)
        {
            return Include(fiscalYear);
        }

        private static DEF_EditMethodsBase Include(int fiscalYear)
        {
            if (editBaseObjects == null)
            {
                editBaseObjects = new Dictionary<int, DEF_EditMethodsBase>();
            }
            DEF_EditMethodsBase editMethodsBase = GetEditsBase(fiscalYear);
            if (editMethodsBase == null)
            {
                editMethodsBase = InitializeObject(fiscalYear);
                // InitializeObject never returns null, so this guard always passes and every
                // requested year ends up cached.
                if (editMethodsBase != null)
                {
                    editBaseObjects.Add(fiscalYear, editMethodsBase);
                }
            }
            return editMethodsBase;
        }
        private static DEF_EditMethodsBase GetEditsBase(int fiscalYear)
        {
            if (editBaseObjects.ContainsKey(fiscalYear))
            {
                return editBaseObjects[fiscalYear];
            }
            return null;
        }

        private static DEF_EditMethodsBase InitializeObject(int fiscalYear)
        {
            return new DEF_EditMethods2014();
        }
    }
}
