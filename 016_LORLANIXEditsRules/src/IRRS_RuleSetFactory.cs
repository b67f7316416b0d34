/*
 * Builds cRuleSet objects for a module, and every set it creates shares one edit catalog.
 * Initialize must run before either Create overload; otherwise null Module and EngineEditCatalog
 * values are passed on.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules;

public class IRRS_RuleSetFactory : IRuleSetFactory
{
    private LORLANIX.ClassInterfaces.IModule Module { get; set; }
        
    public LORLANIX.ClassInterfaces.IEngineEditCatalog EngineEditCatalog { get; private set; }

    public IRRS_RuleSetFactory() { }

    public void Initialize(LORLANIX.ClassInterfaces.IModule module)
    {
        Module = module;
        // Each Initialize call replaces the catalog, so only later Create calls receive the new
        // one.
        EngineEditCatalog = new cEMTCatalog(module);
    }

    public cRuleSet Create()
    {
        return new cRuleSet(Module, EngineEditCatalog);
    }

    public cRuleSet Create(LORLANIX.ClassInterfaces.IField field)
    {
        // Builds new function, state and edit factories on every call.
        return new cRuleSet(
            Module,
            new IRRS_LTC_FunctionsFactory(Module),
            new IRRS_LTC_StatesFactory(Module),
            null,
            new Irrs_LTC_EditsFactory(Module),
            null,
            EngineEditCatalog,
            field
        );
    }
}
