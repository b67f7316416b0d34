using LORLANIX.DataAccess.Cache.LookUps;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Yearly rule set for 2019: a link in the fiscal-year chain; every edit is inherited from 2018.
    /// </summary>
    public class NACRS_EditMethods2019 : NACRS_EditMethods2018
    {
        internal NACRS_EditMethods2019(CachedLookUps cachedLookUps) : base(cachedLookUps)
        {
        }
    }
}
