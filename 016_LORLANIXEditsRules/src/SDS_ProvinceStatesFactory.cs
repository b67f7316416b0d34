/*
 * Chooses the states factory for a province by reading the module's ProvinceNumber profile
 * element. A value of "6" or "MB" yields a MADE_SDS_StatesFactory, and any other value returns
 * null, so callers must allow for a null factory.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    public static class SDS_ProvinceStatesFactory
    {
        public static IStatesFactory Create(IModule module)
        {
            IStatesFactory statesFactory = null;
       
            string stateProfile = module.CoreController.CoreControlDetail.Profile.GetProfileElement(module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.ProvinceNumber);
         
            if(stateProfile == "6" || stateProfile == "MB")
            {
                statesFactory = new MADE_SDS_StatesFactory(module);
            }
           
     
            return statesFactory;
        }
        
    }
}
