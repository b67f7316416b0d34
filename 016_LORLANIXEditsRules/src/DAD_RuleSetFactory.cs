/*
 * Builds rule sets for one module: Initialize stores the module and creates its edit catalog, and
 * both Create overloads pass that stored state into cRuleSet.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_RuleSetFactory : IRuleSetFactory
    {
        public DAD_RuleSetFactory()
        {
        }

        private IModule Module { get; set; }

        public IEngineEditCatalog EngineEditCatalog { get; private set; }

        /// <summary>
        /// Must run before either Create, or those calls pass a null module and catalog.
        /// </summary>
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
            // Either province factory may be null; both are passed through unchanged alongside the
            // default DAD factories.
            IStatesFactory statesFactory = DAD_ProvinceStatesFactory.Create(Module);
            IEditsFactory editsFactory = DAD_ProvinceEditsFactory.Create(Module);
            return new cRuleSet(Module, new DAD_FunctionsFactory(Module), new DAD_StatesFactory(Module), statesFactory, new DAD_EditsFactory(Module), editsFactory, EngineEditCatalog, field);
        }
    }
}
