/*
 * An abstract base with an internal constructor, so it can be subclassed only within this
 * assembly; it exposes a get-only lookup cache.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess.Cache.LookUps;

namespace LORLANIX.EditsRules
{
    public abstract class VALREFEN2_StateMethodsBase
    {
        internal VALREFEN2_StateMethodsBase()
        {

        }

        protected CachedLookUps CachedLookUps { get; }
    }
}
