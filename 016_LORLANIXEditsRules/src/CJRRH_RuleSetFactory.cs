/*
 * Builds rule sets for a module. Initialize keeps the module and builds an edit catalog from it,
 * and both Create overloads pass these to cRuleSet. The field overload also adds new function,
 * state and edit factories for that field. Calling Create before Initialize passes null for both
 * the module and the catalog.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class CJRRH_RuleSetFactory : IRuleSetFactory
    {
        public CJRRH_RuleSetFactory() { }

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
                new CJRRH_FunctionsFactory(Module),
                new CJRRH_StatesFactory(Module),
                null,
                new CJRRH_EditsFactory(Module),
                null,
                EngineEditCatalog,
                field);
        }

        #endregion
    }
}
