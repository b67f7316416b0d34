/*
 * Chooses the edits factory for a province by reading the module's ProvinceNumber profile element.
 * A value of "6" or "MB" yields a MADE_SDS_EditsFactory, and every other value, including an empty
 * one, returns null.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public static class SDS_ProvinceEditsFactory
    {
        public static IEditsFactory Create(IModule module)
        {
            IEditsFactory editsFactory = null;

            string stateProfile = module.CoreController.CoreControlDetail.Profile.GetProfileElement(module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.ProvinceNumber);

            if(stateProfile == "6" || stateProfile == "MB")
            {
                editsFactory = new MADE_SDS_EditsFactory(module);
            }
           
     
            return editsFactory;
        }
        
    }
}
