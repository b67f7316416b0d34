/*
 * Builds a cStates set holding two rules, IRRS_LTC_MajorLifeStressors then
 * IRRS_LTC_DailyDecisionMaking, each made with the module and false.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public class IRRS_LTC_MajorLifeStressors_States : cStates
    {
        public IRRS_LTC_MajorLifeStressors_States(IModule module)
        {
            Include(new IRRS_LTC_MajorLifeStressors(module, false));

            Include(new IRRS_LTC_DailyDecisionMaking(module, false));
        }
    }
}
