using LORLANIX.DataAccess.Cache.LookUps;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Yearly rule set for 2022: a link in the fiscal-year chain; every edit is inherited from 2021.
    /// </summary>
    public class NACRS_EditMethods2022 : NACRS_EditMethods2021
    {
        internal NACRS_EditMethods2022(CachedLookUps cachedLookUps) : base(cachedLookUps)
        {
        }
    }
}
