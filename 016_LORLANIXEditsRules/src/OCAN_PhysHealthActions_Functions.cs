/*
 * Holds one OCAN_SetSumPhysHealthActions, built on the given module, which the factory returns for
 * key FK602707.
 */
using LORLANIX.ClassInterfaces;
using Microsoft.Data.SqlClient;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public class OCAN_PhysHealthActions_Functions : cFunctions
    {
        public OCAN_PhysHealthActions_Functions(IModule module)
        {
            Include(new OCAN_SetSumPhysHealthActions(module));
        }
    }
}
