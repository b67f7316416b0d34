/*
 * Builds rule sets for one module. Initialize must run first: it stores the module and creates its
 * cEMTCatalog, and both Create overloads pass those stored values on, so they would pass null
 * without it. The field overload also supplies new ROI function, state and edit factories and
 * leaves two slots null.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class ROI_RuleSetFactory : IRuleSetFactory
    {
        public ROI_RuleSetFactory()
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
            return new cRuleSet(Module, new ROI_FunctionsFactory(Module), new ROI_StatesFactory(Module), null, new ROI_EditsFactory(Module), null, EngineEditCatalog, field);
        }

    }
}
