/*
 * Holds one OCAN_SetSumChildCareActions, built on the given module, which the factory returns for
 * key FK606107.
 */
using LORLANIX.ClassInterfaces;
using Microsoft.Data.SqlClient;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public class OCAN_ChildCareActions_Functions : cFunctions
    {
        public OCAN_ChildCareActions_Functions(IModule module)
        {
            Include(new OCAN_SetSumChildCareActions(module));
        }
    }
}
