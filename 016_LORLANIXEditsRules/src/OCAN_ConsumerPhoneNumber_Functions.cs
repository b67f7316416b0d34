/*
 * Holds OCAN_SetConsumerPhoneOccCount for key FK600304, the same function that the FK600302 set
 * holds.
 */
using LORLANIX.ClassInterfaces;
using Microsoft.Data.SqlClient;

namespace LORLANIX.EditsRules
{
    public class OCAN_ConsumerPhoneNumber_Functions : cFunctions
    {
        public OCAN_ConsumerPhoneNumber_Functions(IModule module)
        {
            Include(new OCAN_SetConsumerPhoneOccCount(module));
        }
    }
}
