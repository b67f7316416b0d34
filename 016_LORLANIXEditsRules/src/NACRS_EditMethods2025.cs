using LORLANIX.DataAccess.Cache.LookUps;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Yearly rule set for 2025: a link in the fiscal-year chain; every edit is inherited from 2023.
    /// </summary>
    public class NACRS_EditMethods2025 : NACRS_EditMethods2023
    {
        internal NACRS_EditMethods2025(CachedLookUps cachedLookUps) : base(cachedLookUps)
        {
        }
    }
}
