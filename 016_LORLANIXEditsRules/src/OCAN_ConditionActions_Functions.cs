/*
 * Holds one OCAN_SetSumConditionActions, built on the given module, which the factory returns for
 * key FK603507.
 */
using LORLANIX.ClassInterfaces;
using Microsoft.Data.SqlClient;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public class OCAN_ConditionActions_Functions : cFunctions
    {
        public OCAN_ConditionActions_Functions(IModule module)
        {
            Include(new OCAN_SetSumConditionActions(module));
        }
    }
}
