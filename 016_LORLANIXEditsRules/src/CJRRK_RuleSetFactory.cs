/*
 * Builds rule sets for a module. Initialize stores the module and creates an edit catalog from it,
 * and each Create overload hands these to cRuleSet. The field overload also wires in new function,
 * state and edit factories for the field. Before Initialize runs, both the module and the catalog
 * are null.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class CJRRK_RuleSetFactory : IRuleSetFactory
    {
        public CJRRK_RuleSetFactory() { }

        private IModule Module { get; set; }

        public IEngineEditCatalog EngineEditCatalog { get; private set; }

        #region IRuleSetFactory Members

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
            return new cRuleSet(Module,
                new CJRRK_FunctionsFactory(Module),
                new CJRRK_StatesFactory(Module),
                null,
                new CJRRK_EditsFactory(Module),
                null,
                EngineEditCatalog,
                field);
        }

        #endregion
    }
}
