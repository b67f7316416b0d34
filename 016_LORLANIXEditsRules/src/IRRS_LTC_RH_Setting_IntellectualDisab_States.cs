/*
 * Builds a cStates set holding one IRRS_LTC_RH_Setting_IntellectualDisab rule, created with the
 * given module and false.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public class IRRS_LTC_RH_Setting_IntellectualDisab_States : cStates
    {
        public IRRS_LTC_RH_Setting_IntellectualDisab_States(IModule module)
        {
            Include(new IRRS_LTC_RH_Setting_IntellectualDisab(module, false));
        }
    }
}
