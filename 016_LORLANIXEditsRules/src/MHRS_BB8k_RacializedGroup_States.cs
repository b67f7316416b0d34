/*
 * Builds a state set from all twelve BB8 racialized-group rules, a through l, and creates each of
 * them with the same module passed to the constructor.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class MHRS_BB8k_RacializedGroup_States : cStates
{
	public MHRS_BB8k_RacializedGroup_States(IModule module)
	{
		Include(new MHRS_BB8a_RacializedGroup(module));
		Include(new MHRS_BB8b_RacializedGroup(module));
		Include(new MHRS_BB8c_RacializedGroup(module));
		Include(new MHRS_BB8d_RacializedGroup(module));
		Include(new MHRS_BB8e_RacializedGroup(module));
		Include(new MHRS_BB8f_RacializedGroup(module));
		Include(new MHRS_BB8g_RacializedGroup(module));
		Include(new MHRS_BB8h_RacializedGroup(module));
		Include(new MHRS_BB8i_RacializedGroup(module));
		Include(new MHRS_BB8j_RacializedGroup(module));
		Include(new MHRS_BB8l_RacializedGroup(module));
		// BB8k itself is added last, after BB8l, so only this set's own rule falls out of letter
		// order.
		Include(new MHRS_BB8k_RacializedGroup(module));
	}	
}
