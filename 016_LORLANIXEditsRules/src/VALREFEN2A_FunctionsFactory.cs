using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class VALREFEN2A_FunctionsFactory : IFunctionsFactory
    {
        /// <summary>
        /// Stored but not read by Create.
        /// </summary>
        private IModule Module { get; set; }

        public VALREFEN2A_FunctionsFactory(IModule module)
        {
            Module = module;
        }

        /// <summary>
        /// Every field key, including null or empty, gets null back.
        /// </summary>
        public IFunctions Create(string fieldKey)
        {
            IFunctions res = null;

            return res;
        }
    }
}
