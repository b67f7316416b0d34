/*
 * Builds field states for a module by field key, but Create returns null for every key, including
 * null or empty ones, so callers must handle a null result.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class VALREFEN2_StatesFactory : IStatesFactory
    {
        private IModule Module { get; set; }

        public VALREFEN2_StatesFactory(IModule module)
        {
            Module = module;
        }

        public IStates Create(string fieldKey)
        {
            IStates res = null;

            return res;
        }
    }
}
