/*
 * Builds cRuleSet instances, for one field or with no field, and exposes an edit catalog.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public interface IRuleSetFactory
{
    IEngineEditCatalog EngineEditCatalog { get; }
    void Initialize(IModule module);
    cRuleSet Create(IField field);
    cRuleSet Create();
}
