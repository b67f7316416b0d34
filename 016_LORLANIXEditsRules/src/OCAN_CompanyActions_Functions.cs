/*
 * Holds one OCAN_SetSumCompanyActions, built on the given module, which the factory returns for
 * key FK605507.
 */
using LORLANIX.ClassInterfaces;
using Microsoft.Data.SqlClient;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public class OCAN_CompanyActions_Functions : cFunctions
    {
        public OCAN_CompanyActions_Functions(IModule module)
        {
            Include(new OCAN_SetSumCompanyActions(module));
        }
    }
}
