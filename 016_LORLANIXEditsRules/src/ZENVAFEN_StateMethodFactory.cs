/*
 * Caches one state-methods object per fiscal year in a static dictionary and builds it through
 * InitializeObject on first use. Every Validate method shown here calls Create with the record's
 * fiscal year, so all of them share these cached objects.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;
    using System.Collections.Generic;

    public static class ZENVAFEN_StateMethodFactory
    {
        /// <summary>
        /// Created lazily on the first Include call and never emptied, so each supported year is
        /// built at most once per process.
        /// </summary>
        private static Dictionary<int, ZENVAFEN_StateMethodsBase> stateBaseObjects;
        public static ZENVAFEN_StateMethodsBase Create(int fiscalYear)
        {
            return Include(fiscalYear);
        }

        private static ZENVAFEN_StateMethodsBase Include(int fiscalYear)
        {
            if (stateBaseObjects == null)
            {
                stateBaseObjects = new Dictionary<int, ZENVAFEN_StateMethodsBase>();
            }
            ZENVAFEN_StateMethodsBase stateMethods = GetStateBase(fiscalYear);
            if (stateMethods == null)
            {
                stateMethods = InitializeObject(fiscalYear);
                if (stateMethods != null)
                {
                    // Null results are not stored, so unsupported years rerun InitializeObject on
                    // every request.
                    stateBaseObjects.Add(fiscalYear, stateMethods);
                }
            }
            return stateMethods;
        }
        private static ZENVAFEN_StateMethodsBase GetStateBase(int fiscalYear)
        {
            if (stateBaseObjects.ContainsKey(fiscalYear))
            {
                return stateBaseObjects[fiscalYear];
            }
            return null;
        }

        private static ZENVAFEN_StateMethodsBase InitializeObject(int fiscalYear)
        {
            // Years 1 to 2013 return null, which the Validate methods pass through their ?. calls
            // as a null result.
            if (((fiscalYear > 0) && (fiscalYear < 2014)))
            {
                return null;
            }
            // Only exactly 2020 gets ZENVAFEN_StateMethods2020, while 2019, 2021, 2023, 0 and
            // negative years all get ZENVAFEN_StateMethods2014, a split unlike the edit-methods
            // factory.
            if (fiscalYear == 2020)
            {
                return new ZENVAFEN_StateMethods2020();
            }
            return new ZENVAFEN_StateMethods2014();
        }
    }
}
