/*
 * Holds OCAN_SetMISOccCount for key FK600402; the FK600404 set holds the same function.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using Microsoft.Data.SqlClient;

namespace LORLANIX.EditsRules
{
    public class OCAN_MISOccCount_Functions : cFunctions
    {
        public OCAN_MISOccCount_Functions(IModule module)
        {
            Include(new OCAN_SetMISOccCount(module));
        }
    }
}
