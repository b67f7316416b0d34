/*
 * Returns one MHRS_StateMethodsBase per fiscal year, cached in a static dictionary that Include
 * creates on first use. Include checks the cache through GetStateBase and, on a miss, builds an
 * object with InitializeObject and stores it, so later requests for that year get the same
 * instance; a null result is not stored, so such years go through InitializeObject again on every
 * call.
 */
using LORLANIX.Common;
using System.Collections.Generic;

namespace LORLANIX.EditsRules
{
    public static class MHRS_StateMethodFactory
    {
        private static Dictionary<int, MHRS_StateMethodsBase> stateBaseObjects;
        public static MHRS_StateMethodsBase Create(int fiscalYear)
        {
            return Include(fiscalYear);
        }
        private static MHRS_StateMethodsBase Include(int fiscalYear)
        {
            if (stateBaseObjects == null)
            {
                stateBaseObjects = new Dictionary<int, MHRS_StateMethodsBase>();
            }
            var fnx = GetStateBase(fiscalYear);
            if (fnx == null)
            {
                fnx = InitializeObject(fiscalYear);
                if (fnx != null)
                {
                    stateBaseObjects.Add(fiscalYear, fnx);
                }
            }
            return fnx;
        }
        private static MHRS_StateMethodsBase GetStateBase(int fiscalYear)
        {
            if (stateBaseObjects.ContainsKey(fiscalYear))
            {
                return stateBaseObjects[fiscalYear]; //This is fine, don't include again.
            }
            return null;
        }
        private static MHRS_StateMethodsBase InitializeObject(int fiscalYear)
        {
            // Years 1 to 2018 yield null; 0 and negative years pass this test and take the default
            // branch, so -1 gets MHRS_StateMethods2026.
            if (fiscalYear > 0 && fiscalYear < 2019)
            {
                return null;
            }
            IFieldStateHelper helper = new DefaultFieldStateHelper();
            switch (fiscalYear)
            {
                case 2019:
                    return new MHRS_StateMethods2019(helper);
                // 2020 and 2021 share one class, as do 2022 with 2023 and 2024 with 2025, but each
                // year still gets its own cached instance.
                case 2020:
                case 2021:
                    return new MHRS_StateMethods2020(helper);
                case 2022:
                case 2023:
                    return new MHRS_StateMethods2022(helper);
                case 2024:
                case 2025:
                    return new MHRS_StateMethods2024(helper);
                default:
                    // Default to latest fiscal year's methods
                    return new MHRS_StateMethods2026(helper);
            }
        }
    }
}
