/*
 * Supplies one rule-method object per fiscal year, created on first request and kept in a static
 * dictionary so later calls for that year reuse it. Create delegates to Include, which looks the
 * year up with GetStateBase and, on a miss, builds an object with InitializeObject and stores it
 * only when it is not null. Years that map to no object keep returning null, and the state classes
 * absorb that with the ?. operator.
 */
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess.Cache.LookUps;

namespace LORLANIX.EditsRules
{
    public static class NACRS_StateMethodFactory
    {
        /// <summary>
        /// Created on the first Include call rather than at declaration; the key is the fiscal year
        /// exactly as passed, so 0 is its own entry.
        /// </summary>
        private static Dictionary<int, NACRS_StateMethodsBase> stateBaseObjects;

        public static NACRS_StateMethodsBase Create(int fiscalYear)
        {            
            return Include(fiscalYear);
        }

        private static NACRS_StateMethodsBase Include(int fiscalYear)
        {
            if (stateBaseObjects == null)
            {
                stateBaseObjects = new Dictionary<int, NACRS_StateMethodsBase>();
            }

            var stateMethods = GetStateBase(fiscalYear);
            if (stateMethods == null)
            {
                // Years 1 through 2012 are never cached, so each request for them runs
                // InitializeObject again and gets null.
                stateMethods = InitializeObject(fiscalYear);
                if (stateMethods != null)
                {
                    // Years that share a class still get separate instances: 2016 and 2017 each
                    // cache their own NACRS_StateMethods2015.
                    stateBaseObjects.Add(fiscalYear, stateMethods);
                }
            }

            return stateMethods;
        }

        private static NACRS_StateMethodsBase GetStateBase(int fiscalYear)
        {
            if (stateBaseObjects.ContainsKey(fiscalYear))
            {
                return stateBaseObjects[fiscalYear];
            }

            return null;
        }

        private static NACRS_StateMethodsBase InitializeObject(int fiscalYear)
        {
            // The one lookup cache is handed to whichever rule object gets built; it is fetched
            // even when the year then yields null.
            var lookUps = CachedLookUps.GetInstance();

            // fiscalYear == 0, 2013+.
            if ((fiscalYear > 0) && (fiscalYear < 2013))
            {
                return null;
            }

            // Several years map to one class, such as 2019 to 2021 all using
            // NACRS_StateMethods2019.
            switch (fiscalYear)
            {
                case 2013:
                    return new NACRS_StateMethods2013(lookUps);
                case 2014:
                    return new NACRS_StateMethods2014(lookUps);
                case 2015:
                case 2016:
                case 2017:
                    return new NACRS_StateMethods2015(lookUps);
                case 2018:
                    return new NACRS_StateMethods2018(lookUps);
                case 2019:
                case 2020:
                case 2021:
                    return new NACRS_StateMethods2019(lookUps);
                case 2022:
                case 2023:
                    return new NACRS_StateMethods2022(lookUps);
                case 2024:
                    return new NACRS_StateMethods2024(lookUps);
                // Year 0, negative years and every year after 2024 land here; for example, 2030
                // gets NACRS_StateMethods2025.
                default:
                    return new NACRS_StateMethods2025(lookUps);
            }            
        }
    }
}
