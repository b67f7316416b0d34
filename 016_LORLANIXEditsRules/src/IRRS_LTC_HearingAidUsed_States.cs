/*
 * Builds a cStates set holding one IRRS_LTC_HearingAidUsed rule, created with the module and
 * false.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public class IRRS_LTC_HearingAidUsed_States : cStates
    {
        public IRRS_LTC_HearingAidUsed_States(IModule module)
        {
            Include(new IRRS_LTC_HearingAidUsed(module, false));
        }
    }
}
