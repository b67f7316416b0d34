/*
 * Builds SDS rule sets. Initialize stores the module and creates its edit catalog, and it must run
 * before either Create, because until then both properties are null. The parameterless Create
 * passes only the module and the catalog. The field overload also passes the general SDS function,
 * states and edits factories along with the province ones, which may be null.
 */
using ClassInterfaces = LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class SDS_RuleSetFactory : IRuleSetFactory
    {
        #region IRuleSetFactory methods
        public SDS_RuleSetFactory() {  }

        private ClassInterfaces.IModule Module { get; set; }

        public ClassInterfaces.IEngineEditCatalog EngineEditCatalog { get; private set;}

        public void Initialize(ClassInterfaces.IModule module)
        {
            this.Module = module;
            this.EngineEditCatalog = new cEMTCatalog(module);
        }

        public cRuleSet Create()
        {
            return new cRuleSet(Module, this.EngineEditCatalog);
        }

        public cRuleSet Create(ClassInterfaces.IField field)
        {
            IStatesFactory stateFactory = SDS_ProvinceStatesFactory.Create(this.Module);
            IEditsFactory editsfactory = SDS_ProvinceEditsFactory.Create(this.Module);
            
            return new cRuleSet(this.Module, new SDS_FunctionsFactory(this.Module), new SDS_StatesFactory(this.Module), stateFactory, new SDS_EditsFactory(this.Module), editsfactory, this.EngineEditCatalog, field);
        }
        #endregion

    }
}
