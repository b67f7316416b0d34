/*
 * Wraps only the MHRS_X75 rule, built from the given module.
 */
using LORLANIX.ClassInterfaces;
namespace LORLANIX.EditsRules;

public class MHRS_X75_States : cStates
{
    public MHRS_X75_States(IModule module)
    {
        Include(new MHRS_X75(module));
    }
}
