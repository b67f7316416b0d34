/*
 * Holds one OCAN_SetSumPsychoticActions, built on the given module, which the factory returns for
 * key FK603107.
 */
using LORLANIX.ClassInterfaces;
using Microsoft.Data.SqlClient;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public class OCAN_PsychoticActions_Functions : cFunctions
    {
        public OCAN_PsychoticActions_Functions(IModule module)
        {
            Include(new OCAN_SetSumPsychoticActions(module));
        }
    }
}
