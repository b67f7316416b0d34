/*
 * Holds one OCAN_SetSumAlcoholActions, built on the given module, which the factory returns for
 * key FK604707.
 */
using LORLANIX.ClassInterfaces;
using Microsoft.Data.SqlClient;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public class OCAN_AlcoholActions_Functions : cFunctions
    {
        public OCAN_AlcoholActions_Functions(IModule module)
        {
            Include(new OCAN_SetSumAlcoholActions(module));
        }
    }
}
