/*
 * Holds one OCAN_SetSumFoodActions, built on the given module, which the factory returns for key
 * FK601807.
 */
using LORLANIX.ClassInterfaces;
using Microsoft.Data.SqlClient;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public class OCAN_FoodActions_Functions : cFunctions
    {
        public OCAN_FoodActions_Functions(IModule module)
        {
            Include(new OCAN_SetSumFoodActions(module));
        }
    }
}
