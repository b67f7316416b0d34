using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

namespace LORLANIX.ModuleManagement
{
    /// <summary>
    /// Rule sets of the patient index module (ModuleCPI), built like the ROI factory. The only CPI
    /// edits in the rule library are the postal-code edits (CPI_PostalCode_Edits on FK1509), so the
    /// per-field rule set carries those for FK1509 and no function or state rules.
    /// </summary>
    public class CPI_RuleSetFactory : IRuleSetFactory
    {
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
            return new cRuleSet(Module, null, null, null, new CPI_EditsFactory(Module), null, EngineEditCatalog, field);
        }

        private class CPI_EditsFactory : IEditsFactory
        {
            private readonly IModule module;

            internal CPI_EditsFactory(IModule module)
            {
                this.module = module;
            }

            public IEdits Create(string fieldKey)
            {
                return fieldKey == "FK1509" ? new CPI_PostalCode_Edits(module) : null;
            }
        }
    }
}
