/*
 * Wraps each of the three aboriginal identity checks, AA4a, AA4b and AA4c, in a cStates set of its
 * own. Each constructor builds its single check against the given module, with false as the second
 * argument.
 */
namespace LORLANIX.EditsRules
{
    public class CCRS_AboriginalIdentity_AA4a_States : cStates
    {
        public CCRS_AboriginalIdentity_AA4a_States(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new CCRS_AboriginalIdentity_AA4a(module, false));
        }
    }
    public class CCRS_AboriginalIdentity_AA4b_States : cStates
    {
        public CCRS_AboriginalIdentity_AA4b_States(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new CCRS_AboriginalIdentity_AA4b(module, false));
        }
    }
    public class CCRS_AboriginalIdentity_AA4c_States : cStates
    {
        public CCRS_AboriginalIdentity_AA4c_States(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new CCRS_AboriginalIdentity_AA4c(module, false));
        }
    }
}
