/*
 * Wraps the single MHRS_InteruptLOS rule, created with the given module, as a state set.
 */
using LORLANIX.ClassInterfaces;
namespace LORLANIX.EditsRules;

public class MHRS_InteruptLOS_States : cStates
{
    public MHRS_InteruptLOS_States(IModule module)
    {
        Include(new MHRS_InteruptLOS(module));
    }
}
