/*
 * Builds cRuleSet objects for one module: Initialize stores the module and creates a single
 * cEMTCatalog, and every later Create passes both into a new rule set, the IField overload also
 * supplying newly built function, state and edit factories.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MHRS_RuleSetFactory : IRuleSetFactory
    {
        #region Properties

        private IModule module;

        public IEngineEditCatalog EngineEditCatalog { get; private set; }

        #endregion

        #region Constructors

        #endregion

        #region Methods

        /// <summary>
        /// Call this before either Create; until then the module and catalog are null.
        /// </summary>
        public void Initialize(IModule module)
        {
            this.module = module;
            EngineEditCatalog = new cEMTCatalog(module);
        }

        public cRuleSet Create()
        {
            return new cRuleSet(module, EngineEditCatalog);
        }

        public cRuleSet Create(IField field)
        {
            var fnInit = new MHRS_FunctionsFactory(module);
            var stInit = new MHRS_StatesFactory(module);
            var stProv = MHRS_ProvinceStatesFactory.Create(module);
            var edInit = new MHRS_EditsFactory(module);
            var edProv = MHRS_ProvinceEditsFactory.Create(module);
            return new cRuleSet(module, fnInit, stInit, stProv, edInit, edProv, EngineEditCatalog, field);
        }

        #endregion
    }
}
