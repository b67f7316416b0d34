/*
 * Includes OCAN_SetSummaryActionsOccCount and then OCAN_GetSumActions; the factory returns this
 * set for both FK607703 and FK607702, and the FK607704 set holds the same pair.
 */
using LORLANIX.ClassInterfaces;
using Microsoft.Data.SqlClient;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public class OCAN_SummaryActionsOccCount_Functions : cFunctions
    {
        public OCAN_SummaryActionsOccCount_Functions(IModule module)
        {
            Include(new OCAN_SetSummaryActionsOccCount(module));
            Include(new OCAN_GetSumActions(module));
        }
    }
}
