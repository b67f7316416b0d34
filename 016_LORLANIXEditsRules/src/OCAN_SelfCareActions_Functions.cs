/*
 * Holds one OCAN_SetSumSelfCareActions, built on the given module, which the factory returns for
 * key FK602207.
 */
using LORLANIX.ClassInterfaces;
using Microsoft.Data.SqlClient;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public class OCAN_SelfCareActions_Functions : cFunctions
    {
        public OCAN_SelfCareActions_Functions(IModule module)
        {
            Include(new OCAN_SetSumSelfCareActions(module));
        }
    }
}
