/*
 * Holds one OCAN_SetSumSafetyOthersActions, built on the given module, which the factory returns
 * for key FK604507.
 */
using LORLANIX.ClassInterfaces;
using Microsoft.Data.SqlClient;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public class OCAN_SafetyOthersActions_Functions : cFunctions
    {
        public OCAN_SafetyOthersActions_Functions(IModule module)
        {
            Include(new OCAN_SetSumSafetyOthersActions(module));
        }
    }
}
