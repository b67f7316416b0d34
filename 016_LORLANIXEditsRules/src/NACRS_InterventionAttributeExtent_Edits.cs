/*
 * Builds a two-rule set, each rule a new object made from module with false.
 * NACRS_ExtentAttribute_50a05 is also included by NACRS_InterventionCode_Edits.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

namespace LORLANIX.EditsRules
{
    public class NACRS_InterventionAttributeExtent_Edits : cEdits
    {
        public NACRS_InterventionAttributeExtent_Edits(IModule module)
        {
            Include(new NACRS_ExtentAttribute_50a05(module, false));
            Include(new NACRS_ExtentAttribute_50a06(module, false));
        }
    }
}
