using LORLANIX.DataAccess.Cache.LookUps;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Yearly rule set for 2018: a link in the fiscal-year chain; every edit is inherited from 2016.
    /// </summary>
    public class NACRS_EditMethods2018 : NACRS_EditMethods2016
    {
        internal NACRS_EditMethods2018(CachedLookUps cachedLookUps) : base(cachedLookUps)
        {
        }
    }
}
