/*
 * Initialize stores the module and a catalog built from it, and both Create overloads reuse those
 * two stored values.
 */
namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Used to configure and return rule sets.
    /// </summary>
    public class DEF_RuleSetFactory : IRuleSetFactory
    {
        public DEF_RuleSetFactory()
        {
        }

        private LORLANIX.ClassInterfaces.IModule Module { get; set; }
        public LORLANIX.ClassInterfaces.IEngineEditCatalog EngineEditCatalog { get; private set; }

        /// <summary>
        /// Must run before either Create. Until it does, Module and EngineEditCatalog are null and
        /// are passed on as null.
        /// </summary>
        public void Initialize(LORLANIX.ClassInterfaces.IModule module)
        {
            Module = module;
            EngineEditCatalog = new cEMTCatalog(module);
        }

        public cRuleSet Create()
        {
            return new cRuleSet(Module, EngineEditCatalog);
        }

        public cRuleSet Create(LORLANIX.ClassInterfaces.IField field)
        {
            // The field-specific set also wires new DEF functions, states and edits factories,
            // each built with the stored module.
            return new cRuleSet(Module, new DEF_FunctionsFactory(Module), new DEF_StatesFactory(Module), null, new DEF_EditsFactory(Module), null, EngineEditCatalog, field);
        }
    }
}
