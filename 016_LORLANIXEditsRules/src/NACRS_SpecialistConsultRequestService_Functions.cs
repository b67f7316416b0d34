/*
 * Bundles the single NACRS_SpecialistConsultRequest_DefaultService rule on the given module; the
 * factory returns it for key FK31404.
 */
using LORLANIX.ClassInterfaces;
namespace LORLANIX.EditsRules
{
    public class NACRS_SpecialistConsultRequestService_Functions : cFunctions
    {
        public NACRS_SpecialistConsultRequestService_Functions(IModule module)
        {
            Include(new NACRS_SpecialistConsultRequest_DefaultService(module));
        }
    }
}
