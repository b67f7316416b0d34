/*
 * Holds OCAN_SetOtherAgencyOccCount for key FK600806, the same function that the FK600802 set
 * holds, on the given module.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using Microsoft.Data.SqlClient;

namespace LORLANIX.EditsRules
{
    public class OCAN_OtherAgencyFullName_Functions : cFunctions
    {
        public OCAN_OtherAgencyFullName_Functions(IModule module)
        {
            Include(new OCAN_SetOtherAgencyOccCount(module));
        }
    }
}
