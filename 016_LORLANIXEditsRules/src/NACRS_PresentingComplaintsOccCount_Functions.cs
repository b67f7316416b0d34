/*
 * Includes only NACRS_SetPresentingComplaintsOccCount, the same rule as the FK31603 set, and is
 * returned for key FK31604.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{

    public class NACRS_PresentingComplaintsOccCount_Functions : cFunctions
    {
        public NACRS_PresentingComplaintsOccCount_Functions(IModule module)
        {
            Include(new NACRS_SetPresentingComplaintsOccCount(module));
        }
    }
}
