/*
 * Hands out one edit rule set per fiscal year, building it on first request and reusing it
 * afterwards. Create takes the lock and calls Include, which creates the dictionary if needed,
 * looks the year up through GetEditsBase and, on a miss, builds a rule set through
 * InitializeObject and stores it. Years 1 to 2023 produce null and are never stored, so each such
 * call repeats the attempt.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;
    using LORLANIX.DataAccess.Cache.LookUps;
    
    /// <summary>
    /// Caches one edit rule set per fiscal year for the life of the process; access to the
    /// dictionary is serialised by a lock.
    /// </summary>
    public static class IRRS_LTC_EditMethodFactory
    {                        
        private static Dictionary<int, IRRS_LTC_EditMethodsBase>? editMethodObjects;
        private static readonly object editMethodLock = new object();

        public static IRRS_LTC_EditMethodsBase Create(int fiscalYear)
        {
            lock (editMethodLock)
            {
                return Include(fiscalYear);
            }
        }

        private static IRRS_LTC_EditMethodsBase Include(int fiscalYear)
        { 
            editMethodObjects ??= new Dictionary<int, IRRS_LTC_EditMethodsBase>();           

            var editMethod = GetEditsBase(fiscalYear);
            if (editMethod == null)
            { 
                editMethod = InitializeObject(fiscalYear);

                if (editMethod != null)
                {
                    editMethodObjects.Add(fiscalYear, editMethod);
                }
            }

            return editMethod!;
        }

        private static IRRS_LTC_EditMethodsBase? GetEditsBase(int fiscalYear)
        { 
            if (editMethodObjects?.ContainsKey(fiscalYear) == true)
            {
                return editMethodObjects[fiscalYear];
            }
            return null;
        }

        private static IRRS_LTC_EditMethodsBase? InitializeObject(int fiscalYear)
        {
            // Years 1 to 2023 get no rule set, while zero or negative years fall through to the
            // switch below.
            if(fiscalYear > 0 && fiscalYear < 2024 ) 
                return null;
            
            // Each newly built rule set gets its own lookup wrapper around the instance returned
            // by CachedLookUps.GetInstance().
            Iirrs_LTCEditsLookUps editLookups = new IRRS_LTC_EditsLookups(CachedLookUps.GetInstance());

            // For example 2025 maps to the 2024 rules, while 2026, 2030 and 0 all map to the 2026
            // rules.
            return fiscalYear switch
            {
                2024 or 2025 => new IRRS_LTC_EditMethods2024(editLookups),
                _ => new IRRS_LTC_EditMethods2026(editLookups)
            };
        }
    }

    internal class IRRS_LTC_EditsLookups : Iirrs_LTCEditsLookUps
    {
        private readonly CachedLookUps cache;

        public IRRS_LTC_EditsLookups(CachedLookUps cache)
        {
            this.cache = cache;
        }

        public bool ProviderTypeExists(string providerType)
        {
            // Rows with a blank ValidateCode are dropped after the WhereEquals match, so such rows
            // never make the result true.
            return cache.LookUpProviderServicesTable.Rows.WhereEquals(r => r.ValidateCode, providerType).Where(r => !string.IsNullOrWhiteSpace(r.ValidateCode)).Any();
        }
    }
}
