/*
 * Holds OCAN_SetSummaryReferralOccCount for key FK607802; the FK607809 set holds the same single
 * function.
 */
using LORLANIX.ClassInterfaces;
using Microsoft.Data.SqlClient;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public class OCAN_SummaryReferralOccCount_Functions : cFunctions
    {
        public OCAN_SummaryReferralOccCount_Functions(IModule module)
        {
            Include(new OCAN_SetSummaryReferralOccCount(module));
        }
    }
}
