/*
 * Collects four edits, each built from the same module with false and passed to Include in the
 * written order.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

namespace LORLANIX.EditsRules
{
    public class NACRS_InterventionAttributeLocation_Edits : cEdits
    {
        public NACRS_InterventionAttributeLocation_Edits(IModule module)
        {
            Include(new NACRS_LocationAttribute_49a05(module, false));
            Include(new NACRS_LocationAttribute_49a06(module, false));
            // This rule also appears in NACRS_InterventionCode_Edits and NACRS_ProblemCode_Edits.
            Include(new NACRS_MainLocationAttribute_4907(module, false));
            Include(new NACRS_InterventionAttributeLocation_4908(module, false));
        }
    }
}
