/*
 * Builds rule sets for the VOL module. Initialize must run before either Create overload, since it
 * stores the module and builds the cEMTCatalog that both overloads pass on. The parameterless
 * Create gives a rule set with only the catalog. The field overload also wires in the VOL
 * function, state and edit factories, with both hold factories set to null.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class VOL_RuleSetFactory : IRuleSetFactory
    {
        public VOL_RuleSetFactory()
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
            return new cRuleSet(Module, EngineEditCatalog);
        }

        public cRuleSet Create(IField field)
        {
            return new cRuleSet(Module, functionsFactory: new VOL_FunctionsFactory(Module),
                                       statesFactory: new VOL_StatesFactory(Module),
                                       statesHoldFactory: null,
                                       editsFactory: new VOL_EditsFactory(Module),
                                       editsHoldFactory: null,
                                       engineEditCatalog: EngineEditCatalog,
                                       field: field);
        }
    }
}
