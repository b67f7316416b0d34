/*
 * Holds one state, the racialized groups state, built from the module with flag true.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_RacializedGroups_States : cStates
    {
        public NACRS_RacializedGroups_States(IModule module)
        {
            Include(new NACRS_RacializedGroupsState(module, true));

        }
    }
}
