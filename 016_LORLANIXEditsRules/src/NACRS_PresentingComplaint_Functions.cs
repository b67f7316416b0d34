/*
 * Bundles NACRS_SetPresentingComplaintsOccCount for key FK31603; the FK31604 set includes the same
 * rule.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_PresentingComplaint_Functions : cFunctions
    {
        public NACRS_PresentingComplaint_Functions(IModule module)
        {
            Include(new NACRS_SetPresentingComplaintsOccCount(module));
        }
    }
}
