using LORLANIX.DataAccess.Cache.LookUps;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Yearly rule set for 2023: a link in the fiscal-year chain; every edit is inherited from 2022.
    /// </summary>
    public class NACRS_EditMethods2023 : NACRS_EditMethods2022
    {
        internal NACRS_EditMethods2023(CachedLookUps cachedLookUps) : base(cachedLookUps)
        {
        }
    }
}
