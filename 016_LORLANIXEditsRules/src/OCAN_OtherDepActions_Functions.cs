/*
 * Holds one OCAN_SetSumOtherDepActions, built on the given module, which the factory returns for
 * key FK606307.
 */
using LORLANIX.ClassInterfaces;
using Microsoft.Data.SqlClient;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public class OCAN_OtherDepActions_Functions : cFunctions
    {
        public OCAN_OtherDepActions_Functions(IModule module)
        {
            Include(new OCAN_SetSumOtherDepActions(module));
        }
    }
}
