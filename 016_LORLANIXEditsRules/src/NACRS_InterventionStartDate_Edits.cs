/*
 * Builds a fourteen-rule set. Every line passes Include a new rule object made from module, with
 * true for the ProjectField and DatePatientLeftED rules and false for the rest.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

namespace LORLANIX.EditsRules
{
    public class NACRS_InterventionStartDate_Edits : cEdits
    {
        public NACRS_InterventionStartDate_Edits(IModule module)
        {
            Include(new NACRS_ProjectField3_148a06(module, true));
            Include(new NACRS_ProjectField17_162a06(module, true));
            Include(new NACRS_InterventionStartDate_111a01(module, false));
            Include(new NACRS_InterventionStartDate_111a02(module, false));
            Include(new NACRS_InterventionStartDate_111a03(module, false));
            Include(new NACRS_InterventionStartDate_111a04(module, false));
            // Takes false here but true in NACRS_ProblemCode_Edits.
            Include(new NACRS_MainInterventionStartDate_10905(module, false));
            Include(new NACRS_InterventionStartTime_112a02(module, false));
            Include(new NACRS_DatePatientLeftED_11617(module, true));
            Include(new NACRS_DatePatientLeftED_11618(module, true));
            Include(new NACRS_ProjectField17_W162a07(module, true));
            // This rule and the two DispositionDate rules below are also included, with the same
            // flag, by NACRS_InterventionStartTime_Edits.
            Include(new NACRS_InterventionStartDate_W10901(module, false));
            Include(new NACRS_DispositionDate_W11407(module, false));
            Include(new NACRS_DispositionDate_W11408(module, false));
        }
    }
}
