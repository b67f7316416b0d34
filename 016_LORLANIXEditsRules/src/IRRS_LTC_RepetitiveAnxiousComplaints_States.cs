/*
 * Builds a cStates set holding one IRRS_LTC_RepetitiveAnxiousComplaints rule, created with the
 * given module and false.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public class IRRS_LTC_RepetitiveAnxiousComplaints_States : cStates
    {
        public IRRS_LTC_RepetitiveAnxiousComplaints_States(IModule module)
        {
            Include(new IRRS_LTC_RepetitiveAnxiousComplaints(module, false));
        }
    }
}
