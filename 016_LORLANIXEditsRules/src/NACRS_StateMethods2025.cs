using LORLANIX.DataAccess.Cache.LookUps;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Yearly state rules for 2025: a link in the fiscal-year chain; every rule is inherited from 2024.
    /// </summary>
    public class NACRS_StateMethods2025 : NACRS_StateMethods2024
    {
        internal NACRS_StateMethods2025(CachedLookUps cachedLookUps) : base(cachedLookUps)
        {
        }
    }
}
