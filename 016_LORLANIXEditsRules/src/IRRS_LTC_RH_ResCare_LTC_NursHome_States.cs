/*
 * Builds a cStates set holding one IRRS_LTC_RH_ResCare_LTC_NursHome rule, created with the module
 * and false.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public class IRRS_LTC_RH_ResCare_LTC_NursHome_States : cStates
    {
        public IRRS_LTC_RH_ResCare_LTC_NursHome_States(IModule module)
        {
            Include(new IRRS_LTC_RH_ResCare_LTC_NursHome(module, false));
        }
    }
}
