/*
 * Holds one OCAN_SetSumSexualActions, built on the given module, which the factory returns for key
 * FK605907.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using Microsoft.Data.SqlClient;

namespace LORLANIX.EditsRules
{
    public class OCAN_SexualActions_Functions : cFunctions
    {
        public OCAN_SexualActions_Functions(IModule module)
        {
            Include(new OCAN_SetSumSexualActions(module));
        }
    }
}
