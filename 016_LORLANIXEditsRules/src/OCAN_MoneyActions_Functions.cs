/*
 * Holds one OCAN_SetSumMoneyActions, built on the given module, which the factory returns for key
 * FK607107.
 */
using LORLANIX.ClassInterfaces;
using Microsoft.Data.SqlClient;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public class OCAN_MoneyActions_Functions : cFunctions
    {
        public OCAN_MoneyActions_Functions(IModule module)
        {
            Include(new OCAN_SetSumMoneyActions(module));
        }
    }
}
