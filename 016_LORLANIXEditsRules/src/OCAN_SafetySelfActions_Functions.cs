/*
 * Holds one OCAN_SetSumSafetySelfActions, built on the given module, which the factory returns for
 * key FK604207.
 */
using LORLANIX.ClassInterfaces;
using Microsoft.Data.SqlClient;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public class OCAN_SafetySelfActions_Functions : cFunctions
    {
        public OCAN_SafetySelfActions_Functions(IModule module)
        {
            Include(new OCAN_SetSumSafetySelfActions(module));
        }
    }
}
