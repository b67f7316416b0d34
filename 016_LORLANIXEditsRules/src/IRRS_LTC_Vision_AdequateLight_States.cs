/*
 * Builds a cStates set holding one IRRS_LTC_Vision_AdequateLight rule, created with the module and
 * false.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public class IRRS_LTC_Vision_AdequateLight_States : cStates
    {
        public IRRS_LTC_Vision_AdequateLight_States(IModule module)
        {
            Include(new IRRS_LTC_Vision_AdequateLight(module, false));
        }
    }
}
