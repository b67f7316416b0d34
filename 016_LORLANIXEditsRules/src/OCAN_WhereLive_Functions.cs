/*
 * Holds only OCAN_AccommodationReceiveSupportDefault, on the given module, for key FK601510.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class OCAN_WhereLive_Functions : cFunctions
    {
        public OCAN_WhereLive_Functions(IModule module)
        {
            Include(new OCAN_AccommodationReceiveSupportDefault(module));
        }
    }
}
