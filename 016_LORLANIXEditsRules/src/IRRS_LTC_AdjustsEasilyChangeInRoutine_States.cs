/*
 * Builds a cStates set holding one IRRS_LTC_AdjustsEasilyChangeInRoutine rule, created with the
 * given module and false.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public class IRRS_LTC_AdjustsEasilyChangeInRoutine_States : cStates
    {
        public IRRS_LTC_AdjustsEasilyChangeInRoutine_States(IModule module)
        {
            Include(new IRRS_LTC_AdjustsEasilyChangeInRoutine(module, false));
        }
    }
}
