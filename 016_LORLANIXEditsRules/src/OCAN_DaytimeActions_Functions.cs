/*
 * Holds one OCAN_SetSumDaytimeActions, built on the given module, which the factory returns for
 * key FK602407.
 */
using LORLANIX.ClassInterfaces;
using Microsoft.Data.SqlClient;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public class OCAN_DaytimeActions_Functions : cFunctions
    {
        public OCAN_DaytimeActions_Functions(IModule module)
        {
            Include(new OCAN_SetSumDaytimeActions(module));
        }
    }
}
