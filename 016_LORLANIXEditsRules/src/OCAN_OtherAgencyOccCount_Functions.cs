/*
 * Holds OCAN_SetOtherAgencyOccCount for key FK600802, matching the FK600806 set.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class OCAN_OtherAgencyOccCount_Functions : cFunctions
    {
        public OCAN_OtherAgencyOccCount_Functions(IModule module)
        {
            Include(new OCAN_SetOtherAgencyOccCount(module));
        }
    }
}
