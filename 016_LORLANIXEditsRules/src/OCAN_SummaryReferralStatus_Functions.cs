/*
 * Holds OCAN_SetSummaryReferralOccCount for key FK607809, the same single function that the
 * FK607802 set holds.
 */
using LORLANIX.ClassInterfaces;
using Microsoft.Data.SqlClient;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public class OCAN_SummaryReferralStatus_Functions : cFunctions
    {
        public OCAN_SummaryReferralStatus_Functions(IModule module)
        {
            Include(new OCAN_SetSummaryReferralOccCount(module));
        }
    }
}
