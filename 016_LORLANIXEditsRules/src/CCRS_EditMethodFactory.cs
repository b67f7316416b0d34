/*
 * Hands out one edit-methods object per fiscal year and keeps it in a static dictionary keyed by
 * year, so each later call for that year gets the same instance. Years 1 to 2017 get null and are
 * not stored. Every other year, including zero and negatives, gets an object built on the cached
 * lookups.
 */
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  public static class CCRS_EditMethodFactory
  {
    static Dictionary<int, CCRS_EditMethodsBase> editMethodObjects;

    public static CCRS_EditMethodsBase Create(int fiscalYear) {
      return Include(fiscalYear);
    }

    private static CCRS_EditMethodsBase Include(int fiscalYear) {
      if (editMethodObjects == null) { editMethodObjects = new Dictionary<int, CCRS_EditMethodsBase>(); }
      var obj = GetEditsBase(fiscalYear);
      if( obj == null ) { 
        obj = InitializeObject(fiscalYear);
        if (obj != null) { editMethodObjects.Add(fiscalYear, obj); }
      }
      return obj;
    }

    private static CCRS_EditMethodsBase GetEditsBase(int fiscalYear) {
      if (editMethodObjects.ContainsKey(fiscalYear)) { return editMethodObjects[fiscalYear]; }
      return null;
    }

    private static CCRS_EditMethodsBase InitializeObject(int fiscalYear) {
      // Because null is never stored, a call for 2017 repeats this check each time. A call for
      // 2024 builds an object once and caches it under 2024.
      if (fiscalYear > 0 && fiscalYear < 2018) { return null;  }
      return new CCRS_EditMethods2018(DataAccess.Cache.LookUps.CachedLookUps.GetInstance());
    }

  }

}
