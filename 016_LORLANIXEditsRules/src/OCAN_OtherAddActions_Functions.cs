/*
 * Holds one OCAN_SetSumOtherAddActions, built on the given module, which the factory returns for
 * key FK605207.
 */
using LORLANIX.ClassInterfaces;
using Microsoft.Data.SqlClient;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public class OCAN_OtherAddActions_Functions : cFunctions
    {
        public OCAN_OtherAddActions_Functions(IModule module)
        {
            Include(new OCAN_SetSumOtherAddActions(module));
        }
    }
}
