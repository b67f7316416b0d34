/*
 * Holds OCAN_SetMISOccCount for key FK600404, the same function as the FK600402 set.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class OCAN_OCANLead_Functions : cFunctions
    {
        public OCAN_OCANLead_Functions(IModule module)
        {
            Include(new OCAN_SetMISOccCount(module));
        }
    }
}
