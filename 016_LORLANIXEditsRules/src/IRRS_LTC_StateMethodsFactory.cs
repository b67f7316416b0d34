/*
 * Hands out one field-state rule set per fiscal year, building it on first request and keeping it
 * in a static dictionary. Create goes straight to Include, which follows the same
 * lookup-then-build path as the edit factory but takes no lock around the dictionary.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.Common;
    
    public static class IRRS_LTC_StateMethodsFactory
    {             
        private static Dictionary<int, IRRS_LTC_StateMethodsBase>? stateBaseObjects;                                 
        
        public static IRRS_LTC_StateMethodsBase Create(int fiscalYear)
        {
            return Include(fiscalYear);
        }

        private static IRRS_LTC_StateMethodsBase Include(int fiscalYear)
        { 
            stateBaseObjects ??= new Dictionary<int, IRRS_LTC_StateMethodsBase>();           

            var stateMethod = GetStateBase(fiscalYear);
            if (stateMethod == null)
            { 
                stateMethod = InitializeObject(fiscalYear);

                if (stateMethod != null)
                {
                    stateBaseObjects.Add(fiscalYear, stateMethod);
                }
            }

            return stateMethod!;
        }

        private static IRRS_LTC_StateMethodsBase? GetStateBase(int fiscalYear)
        { 
            if (stateBaseObjects?.ContainsKey(fiscalYear) == true)
            {
                return stateBaseObjects[fiscalYear];
            }
            return null;
        }

        private static IRRS_LTC_StateMethodsBase? InitializeObject(int fiscalYear)
        {
            // Years 1 to 2023 return null and are not cached; zero, negative and later years reach
            // the switch.
            if(fiscalYear > 0 && fiscalYear < 2024 ) 
                return null;
            
            // Each new rule set gets its own DefaultFieldStateHelper; 2024 and 2025 share the 2024
            // class, and all other years reaching the switch use the 2026 class.
            IFieldStateHelper stateHelper = new DefaultFieldStateHelper();

            return fiscalYear switch
            {
                2024 or 2025 => new IRRS_LTC_StateMethods2024(stateHelper),
                _ => new IRRS_LTC_StateMethods2026(stateHelper)
            };
        }
    }
}
