/*
 * Holds one OCAN_SetSumHomeActions, built on the given module, which the factory returns for key
 * FK602007.
 */
using LORLANIX.ClassInterfaces;
using Microsoft.Data.SqlClient;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public class OCAN_HomeActionsActions_Functions : cFunctions
    {
        public OCAN_HomeActionsActions_Functions(IModule module)
        {
            Include(new OCAN_SetSumHomeActions(module));
        }
    }
}
