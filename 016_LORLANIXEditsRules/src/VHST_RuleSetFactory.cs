/*
 * Builds rule sets for the module, either a plain one holding only the edit catalog or a
 * field-level one wired to the function, state and edit factories. Initialize must run first,
 * because both Create overloads read Module and EngineEditCatalog, which stay null until then.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class VHST_RuleSetFactory : IRuleSetFactory
    {
        public VHST_RuleSetFactory() { }
        private IModule Module { get; set; }
        public IEngineEditCatalog EngineEditCatalog { get; private set; }

        public void Initialize(IModule module)
        {
            Module = module;
            EngineEditCatalog = new cEMTCatalog(module);
        }

        public cRuleSet Create()
        {
            return new cRuleSet(Module, EngineEditCatalog);
        }

        public cRuleSet Create(IField field)
        {
            return new cRuleSet(
                Module,
                new VHST_FunctionsFactory(Module),
                new VHST_StatesFactory(Module),
                null,
                new VHST_EditsFactory(Module), 
                null,
                EngineEditCatalog,
                field);
        }
    }
}
