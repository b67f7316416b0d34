/*
 * Picks a province-specific edits factory from the module's province profile element: a
 * MADE_DAD_EditsFactory for "6" or "MB", and null for any other value, including null.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public static class DAD_ProvinceEditsFactory
    {
        public static IEditsFactory Create(IModule module)
        {
            IEditsFactory editsFactory = null;
            var prov = module.CoreController.CoreControlDetail.Profile.GetProfileElement(module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.ProvinceNumber);
            
            // The comparison is exact and case-sensitive, so "mb" or " MB" gets no factory.
            if (prov == "6" || prov == "MB")
            { 
                editsFactory = new MADE_DAD_EditsFactory(module); 
            }

            return editsFactory;
        }
    }
}
