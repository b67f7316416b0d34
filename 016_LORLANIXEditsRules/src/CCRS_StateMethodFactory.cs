/*
 * Hands out one state-methods object per fiscal year and caches it in a static dictionary, so
 * repeat calls for a year share one instance. Years 1 to 2017 get null and are never cached. Any
 * other year, zero or negative included, gets a new state-methods object with a default
 * field-state helper.
 */
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  public static class CCRS_StateMethodFactory
  {
    static Dictionary<int, CCRS_StateMethodsBase> stateBaseObjects;

    public static CCRS_StateMethodsBase Create(int fiscalYear) {
      return Include(fiscalYear);
    }

    private static CCRS_StateMethodsBase Include(int fiscalYear) {
      if (stateBaseObjects == null) { stateBaseObjects = new Dictionary<int, CCRS_StateMethodsBase>(); }
      var obj = GetStateBase(fiscalYear);
      if( obj == null ) { 
        obj = InitializeObject(fiscalYear);
        if (obj != null) { stateBaseObjects.Add(fiscalYear, obj); }
      }
      return obj;
    }

    private static CCRS_StateMethodsBase GetStateBase(int fiscalYear) {
      if (stateBaseObjects.ContainsKey(fiscalYear)) { return stateBaseObjects[fiscalYear]; }
      return null;
    }

    private static CCRS_StateMethodsBase InitializeObject(int fiscalYear) {
      // A null result is not stored, so an early year is checked again on every call. A year such
      // as 2020 is built once and then served from the dictionary.
      if (fiscalYear > 0 && fiscalYear < 2018) { return null; }
      return new CCRS_StateMethods2018(new DefaultFieldStateHelper());
    }

  }
}
