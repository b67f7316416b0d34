/*
 * Holds one OCAN_SetSumPsychDistressActions, built on the given module, which the factory returns
 * for key FK604007.
 */
using LORLANIX.ClassInterfaces;
using Microsoft.Data.SqlClient;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public class OCAN_PsychDistressActions_Functions : cFunctions
    {
        public OCAN_PsychDistressActions_Functions(IModule module)
        {
            Include(new OCAN_SetSumPsychDistressActions(module));
        }
    }
}
