/*
 * Holds OCAN_SetOtherContactOccCount for key FK600706, the same function that the FK600702 set
 * holds, on the given module.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using Microsoft.Data.SqlClient;

namespace LORLANIX.EditsRules
{
    public class OCAN_OtherContactFullName_Functions : cFunctions
    {
        public OCAN_OtherContactFullName_Functions(IModule module)
        {
            Include(new OCAN_SetOtherContactOccCount(module));
        }
    }
}
