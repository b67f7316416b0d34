/*
 * Builds cRuleSet objects for a module. Initialize must run first, because it stores the module
 * and creates the cEMTCatalog that both Create overloads pass on. Before Initialize, Module and
 * EngineEditCatalog are null.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class VALREFEN_RuleSetFactory : IRuleSetFactory
    {
        public VALREFEN_RuleSetFactory()
        {
        }

        private IModule Module { get; set; }
        public IEngineEditCatalog EngineEditCatalog { get; private set; }

        public void Initialize(IModule module)
        {
            Module = module;
            EngineEditCatalog = new cEMTCatalog(module);
        }

        public cRuleSet Create()
        {
            cRuleSet retVal = new cRuleSet(Module, EngineEditCatalog);
            return retVal;
        }

        public cRuleSet Create(IField field)
        {
            // This overload also passes new VALREFEN function, state and edits factories for the
            // same module, and null for two other cRuleSet parameters.
            cRuleSet retVal = new cRuleSet(Module, new VALREFEN2A_FunctionsFactory(Module), new VALREFEN_StatesFactory(Module), null, new VALREFEN_EditsFactory(Module), null, EngineEditCatalog, field);
            return retVal;
        }
    }
}
