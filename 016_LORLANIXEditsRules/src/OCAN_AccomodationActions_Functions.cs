/*
 * Holds one OCAN_SetSumAccomodationActions, built on the caller's module, which the factory
 * returns for key FK601507.
 */
using LORLANIX.ClassInterfaces;
using Microsoft.Data.SqlClient;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public class OCAN_AccomodationActions_Functions : cFunctions
    {
        public OCAN_AccomodationActions_Functions(IModule module)
        {
            Include(new OCAN_SetSumAccomodationActions(module));
        }
    }
}
