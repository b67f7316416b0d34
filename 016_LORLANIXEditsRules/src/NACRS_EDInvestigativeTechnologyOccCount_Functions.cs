using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules.DefaultValues.DropDownLists_Default;
using LORLANIX.EditsRules.Logic;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Rules run when the ED investigative technology count changes, sharing the technology field's
    /// count rule.
    /// </summary>
    public class NACRS_EDInvestigativeTechnologyOccCount_Functions : cFunctions
    {
        public NACRS_EDInvestigativeTechnologyOccCount_Functions(IModule module) : base(module)
        {
            Include(new NACRS_SetEDInvestigativeTechnologyOccCount(module));
        }
    }


}
