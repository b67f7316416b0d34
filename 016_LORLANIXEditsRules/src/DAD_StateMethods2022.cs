using LORLANIX.DataAccess.Cache.LookUps;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// 2022 and later DAD state methods: no rule changed from 2018 (chain link named by DAD_StateMethodFactory).
    /// </summary>
    public class DAD_StateMethods2022 : DAD_StateMethods2018
    {
        internal DAD_StateMethods2022(CachedLookUps cachedLookUps)
            : base(cachedLookUps)
        {
        }
    }
}
