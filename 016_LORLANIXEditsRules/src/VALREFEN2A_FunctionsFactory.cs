using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class VALREFEN2A_FunctionsFactory : IFunctionsFactory
    {
        private IModule Module { get; set; }

        public VALREFEN2A_FunctionsFactory(IModule module)
        {
            Module = module;
        }

        /// <summary>
        /// The module ID's set (module link and record type, which the living-arrangement and vocation rules read); every other
        /// field key, including null or empty, gets null back.
        /// </summary>
        public IFunctions Create(string fieldKey)
        {
            IFunctions res = null;
            if (fieldKey == FieldKeysVALREFEN.ModuleID)
            {
                res = new VALREFEN_ModuleID_Functions(Module);
            }

            return res;
        }
    }
}
