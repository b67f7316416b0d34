/*
 * Builds rule sets for one module. Initialize stores the module and builds an edit catalog from
 * it, and it must run before either Create so both carry that module and catalog.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules.CCRS.Edits;

namespace LORLANIX.EditsRules
{
  public class CCRS_RuleSetFactory : IRuleSetFactory
  {
    private IModule Module { get; set; }
    public IEngineEditCatalog EngineEditCatalog { get; private set; }

    public CCRS_RuleSetFactory(){ }

    public void Initialize(IModule module) {
      Module = module;
      EngineEditCatalog = new cEMTCatalog(module);
    }

    public cRuleSet Create() {
      return new cRuleSet(Module, EngineEditCatalog);
    }

    public cRuleSet Create(IField field) {
      // The field overload also supplies function, state and edit factories bound to the module,
      // and passes null for two slots.
      return new cRuleSet(Module, new CCRS_FunctionsFactory(Module), new CCRS_StatesFactory(Module), null, new CcrsEditsFactory(Module), null, this.EngineEditCatalog, field);
    }

  }
}
