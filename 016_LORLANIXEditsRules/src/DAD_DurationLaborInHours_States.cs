/*
 * Assembles a state set holding one DAD_TotalDurationLaborInHours rule, created against the
 * supplied module.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_DurationLaborInHours_States : cStates
    {
        public DAD_DurationLaborInHours_States(IModule module)
        {
            Include(new DAD_TotalDurationLaborInHours(module, false));
        }
    }
}
