/*
 * Builds a cStates set holding one IRRS_LTC_BladderContinence rule, created with the module and
 * false.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public class IRRS_LTC_BladderContinence_States : cStates
    {
        public IRRS_LTC_BladderContinence_States(IModule module)
        {
            Include(new IRRS_LTC_BladderContinence(module, false));
        }
    }
}
