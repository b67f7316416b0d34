using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules.DefaultValues.DropDownLists_Default;
using LORLANIX.EditsRules.Logic;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Rules run when the project count changes; only the project count is refreshed.
    /// </summary>
    public class NACRS_ProjectOccCount_Functions : cFunctions
    {
        public NACRS_ProjectOccCount_Functions(IModule module) : base(module)
        {
            Include(new NACRS_SetProjectOccCount(module));

        }
    }
}
