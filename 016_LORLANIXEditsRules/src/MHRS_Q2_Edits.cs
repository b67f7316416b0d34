/*
 * Builds eleven rule objects from the given module and hands each to the inherited Include method,
 * one call per object in the order written.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MHRS_Q2_Edits : cEdits
    {
        public MHRS_Q2_Edits(IModule module)
        {
            Include(new MHRS_DSM5_CodeA_Q2a_000401(module));
            Include(new MHRS_DSM_Codes_MustBeUnique_Q2_002911(module));
            // These four rules are also included by the X160 edits, and each by the matching X161,
            // X162, X163 or X164 set.
            Include(new MHRS_LongActingInjectableMedication_X161_003210(module));
            Include(new MHRS_TreatmentResistant_X162_003220(module));
            Include(new MHRS_TreatmentWithClozapine_X163_003230(module));
            Include(new MHRS_CarePlanSent_X164_003240(module));
            Include(new MHRS_Code_MustBeValid_DSM5_002660(module));
            // The 003260 pair and the 003270 and 003280 rules that follow are also included by the
            // X160 edits.
            Include(new MHRS_SchizophreniaPrimaryDiagnosis_X160_003260_A(module));
            Include(new MHRS_SchizophreniaPrimaryDiagnosis_X160_003260_B(module));
            Include(new MHRS_LongActingInjectableMedication_X161_003270(module));
            Include(new MHRS_LongActingInjectableMedication_X161_003280(module));
        }
    }
}
