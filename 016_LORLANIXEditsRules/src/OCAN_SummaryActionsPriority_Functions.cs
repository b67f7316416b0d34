/*
 * Includes the same two functions as the occurrence-count set, OCAN_SetSummaryActionsOccCount and
 * then OCAN_GetSumActions, for key FK607704.
 */
using LORLANIX.ClassInterfaces;
using Microsoft.Data.SqlClient;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public class OCAN_SummaryActionsPriority_Functions : cFunctions
    {
        public OCAN_SummaryActionsPriority_Functions(IModule module)
        {
            Include(new OCAN_SetSummaryActionsOccCount(module));
            Include(new OCAN_GetSumActions(module));
        }
    }
}
