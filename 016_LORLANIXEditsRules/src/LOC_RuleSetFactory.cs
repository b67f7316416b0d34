using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Provides a factory class for <see cref="cRuleSet"/> objects for the Locales module.
    /// </summary>
    public class LOC_RuleSetFactory : IRuleSetFactory
    {
        /// <summary>
        /// Gets the module to associate with all <see cref="cRuleSet"/>s created by this factory.
        /// </summary>
        private IModule Module { get; set; }

        /// <summary>
        /// Set by Initialize. It stays null until then, and the first Create overload passes it
        /// through as is.
        /// </summary>
        public IEngineEditCatalog EngineEditCatalog { get; private set; }

        /// <summary>
        /// Initializes a new instance of this factory.
        /// </summary>
        /// <param name="module">
        /// The module to associate with all <see cref="cRuleSet"/>s created by this factory.
        /// </param>
        public void Initialize(IModule module)
        {
            // Initialize must run before either Create overload, otherwise Module and
            // EngineEditCatalog are null.
            Module = module;
            // One catalog is built per Initialize and shared by every rule set this factory
            // creates.
            EngineEditCatalog = new cEMTCatalog(module);
        }

        /// <summary>
        /// Creates a new <see cref="cRuleSet"/>.
        /// </summary>
        /// <returns>
        /// The newly-created <see cref="cRuleSet"/>.
        /// </returns>
        public cRuleSet Create()
        {
            return new cRuleSet(Module, EngineEditCatalog);
        }

        /// <summary>
        /// Creates a new <see cref="cRuleSet"/> using
        /// <see cref="LOC_FunctionsFactory"/> and
        /// <see cref="LOC_EditsFactory"/>.
        /// </summary>
        /// <param name="field">
        /// The <see cref="IField"/> to use as the context for the new functions.
        /// </param>
        /// <returns>
        /// The newly-created <see cref="cRuleSet"/>.
        /// </returns>
        public cRuleSet Create(IField field)
        {
            // The nulls fill the two unused factory slots of this cRuleSet constructor. Each call
            // builds new function, state and edits factories bound to the module.
            return new cRuleSet(Module, new LOC_FunctionsFactory(Module), new LOC_StatesFactory(Module), null, new LOC_EditsFactory(Module), null, EngineEditCatalog, field);
        }
    }
}
