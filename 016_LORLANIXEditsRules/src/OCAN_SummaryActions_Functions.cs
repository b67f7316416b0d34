/*
 * Holds only OCAN_SetSummaryActionsOccCount, without the OCAN_GetSumActions step that the FK607704
 * and FK607702 sets add.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using Microsoft.Data.SqlClient;

namespace LORLANIX.EditsRules
{
    public class OCAN_SummaryActions_Functions : cFunctions
    {
        public OCAN_SummaryActions_Functions(IModule module)
        {
            Include(new OCAN_SetSummaryActionsOccCount(module));
        }
    }
}
