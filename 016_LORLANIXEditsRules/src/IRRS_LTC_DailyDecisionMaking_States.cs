/*
 * Builds a cStates set with the IRRS_LTC_DailyDecisionMaking rule, then passes itself to the
 * comatose-fields helper so it adds its states too.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public class IRRS_LTC_DailyDecisionMaking_States : cStates
    {
        public IRRS_LTC_DailyDecisionMaking_States(IModule module)
        {
            Include(new IRRS_LTC_DailyDecisionMaking(module, false));

            IRRS_LTC_ComatoseFields_Helper.IncludeAllComotoseFieldStates(this, module);
        }
    }
}
