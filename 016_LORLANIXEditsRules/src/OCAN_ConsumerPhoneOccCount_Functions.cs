/*
 * Holds OCAN_SetConsumerPhoneOccCount for key FK600302, matching the set built for FK600304.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class OCAN_ConsumerPhoneOccCount_Functions : cFunctions
    {
        public OCAN_ConsumerPhoneOccCount_Functions(IModule module)
        {
            Include(new OCAN_SetConsumerPhoneOccCount(module));
        }
    }
}
