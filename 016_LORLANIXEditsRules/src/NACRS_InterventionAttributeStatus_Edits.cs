/*
 * Groups seven edits by handing Include a new rule object per line, each created from module with
 * false.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

namespace LORLANIX.EditsRules
{
    public class NACRS_InterventionAttributeStatus_Edits : cEdits
    {
        public NACRS_InterventionAttributeStatus_Edits(IModule module)
        {
            // These two take false here and in NACRS_InterventionCode_Edits but true in
            // NACRS_ProblemCode_Edits, because each Include line sets its own flag.
            Include(new NACRS_InterventionCode_W47a03(module, false));
            Include(new NACRS_InterventionCode_47a13(module, false));
            Include(new NACRS_StatusAttribute_48a05(module, false));
            Include(new NACRS_StatusAttribute_48a06(module, false));
            Include(new NACRS_MainStatusAttribute_4808(module, false));
            Include(new NACRS_InterventionAttributeStatus_4809(module, false));
            Include(new NACRS_VisitDisposition_3506(module, false));
        }
    }
}
