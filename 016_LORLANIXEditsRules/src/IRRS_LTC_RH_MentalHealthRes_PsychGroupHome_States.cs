/*
 * Builds a cStates set holding one IRRS_LTC_RH_MentalHealthRes_PsychGroupHome rule, created with
 * the given module and the flag false.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public class IRRS_LTC_RH_MentalHealthRes_PsychGroupHome_States : cStates
    {
        public IRRS_LTC_RH_MentalHealthRes_PsychGroupHome_States(IModule module)
        {
            Include(new IRRS_LTC_RH_MentalHealthRes_PsychGroupHome(module, false));
        }
    }
}
