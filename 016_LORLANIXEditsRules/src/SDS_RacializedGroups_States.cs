using LORLANIX.DataAccess;
using LORLANIX.Utility;
using LORLANIX.DataAccess.Cache.LookUps;
using ClassInterfaces = LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Wraps the single racialized groups check so the factory can return it as a group.
    /// </summary>
    public class SDS_RacializedGroups_States : cStates
    {
        public SDS_RacializedGroups_States(ClassInterfaces.IModule module)
        {
            Include(new SDS_RacializedGroups(module, false));
        }
    }
}
