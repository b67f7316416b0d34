/*
 * Builds a state set that holds only the MHRS_BB8d_RacializedGroup rule, created with the given
 * module.
 */
using LORLANIX.ClassInterfaces;
namespace LORLANIX.EditsRules;

public class MHRS_BB8d_RacializedGroup_States : cStates
{
	public MHRS_BB8d_RacializedGroup_States(IModule module)
	{
		Include(new MHRS_BB8d_RacializedGroup(module));
	}
}
