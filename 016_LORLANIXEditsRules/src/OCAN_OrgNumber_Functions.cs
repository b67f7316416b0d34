/*
 * Holds only OCAN_OrgNumberDefault, built on the given module, which the factory returns for key
 * FK600409.
 */
using LORLANIX.ClassInterfaces;
using Microsoft.Data.SqlClient;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public class OCAN_OrgNumber_Functions : cFunctions
    {
        public OCAN_OrgNumber_Functions(IModule module)
        {
            Include(new OCAN_OrgNumberDefault(module));
        }
    }
}
