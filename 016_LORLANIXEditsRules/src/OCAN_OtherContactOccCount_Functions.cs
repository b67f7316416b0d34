/*
 * Holds OCAN_SetOtherContactOccCount for key FK600702, matching the FK600706 set.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class OCAN_OtherContactOccCount_Functions : cFunctions
    {
        public OCAN_OtherContactOccCount_Functions(IModule module)
        {
            Include(new OCAN_SetOtherContactOccCount(module));
        }
    }
}
