/*
 * Holds one OCAN_SetSumDrugsActions, built on the given module, which the factory returns for key
 * FK604907.
 */
using LORLANIX.ClassInterfaces;
using Microsoft.Data.SqlClient;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public class OCAN_DrugsActions_Functions : cFunctions
    {
        public OCAN_DrugsActions_Functions(IModule module)
        {
            Include(new OCAN_SetSumDrugsActions(module));
        }
    }
}
