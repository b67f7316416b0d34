/*
 * Picks a province-specific states factory from the module's province profile element: a
 * MADE_DAD_StatesFactory for "6" or "MB", and null for any other value, including null.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public static class DAD_ProvinceStatesFactory
    {
        public static IStatesFactory Create(IModule module)
        {
            IStatesFactory statesFactory = null;
            var prov = module.CoreController.CoreControlDetail.Profile.GetProfileElement(module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.ProvinceNumber);

            // The comparison is exact and case-sensitive, so "mb" or "6 " gets no factory.
            if (prov == "6" || prov == "MB")
            {
                statesFactory = new MADE_DAD_StatesFactory(module);
            }

            return statesFactory;
        }
    }
}
