/*
 * Builds NACRS rule sets around one module and its cEMTCatalog. Initialize must run first, because
 * both Create overloads read Module and EngineEditCatalog, and these stay null until then. A
 * second Initialize replaces both values for later rule sets.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_RuleSetFactory : IRuleSetFactory
    {
        public NACRS_RuleSetFactory()
        {
            /* Empty */
        }

        IModule Module { get; set; }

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

        /// <summary>
        /// Each call makes fresh functions, states and edits factories for the current module and
        /// leaves both hold factories null. Every rule set made after one Initialize shares the
        /// same catalog.
        /// </summary>
        public cRuleSet Create(IField field)
        {
            return new cRuleSet(
                module: Module,
                functionsFactory: new NACRS_FunctionsFactory(Module),
                statesFactory: new NACRS_StatesFactory(Module),
                statesHoldFactory: null,
                editsFactory: new NACRS_EditsFactory(Module),
                editsHoldFactory: null,
                engineEditCatalog: EngineEditCatalog,
                field: field
                );
        }
    }
}
