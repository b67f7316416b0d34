/*
 * Builds rule objects from the one module passed in and hands each to the Include method inherited
 * from cEdits, one call per object, in the order written. The set spans the X160 rules together
 * with the X161, X162, X163 and X164 rules. It includes every rule that the X161 to X164 edit sets
 * include, so a rule added to one of those sets usually needs checking against this list as well.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class MHRS_X160_Edits : cEdits
	{
		public MHRS_X160_Edits(IModule module)
		{
            // The D and S variants that share a rule number are separate classes, and each is
            // built and included on its own.
            Include(new MHRS_SchizophreniaPrimaryDiagnosis_X160D_003160(module));
            Include(new MHRS_SchizophreniaPrimaryDiagnosis_X160_003260_A(module));
            Include(new MHRS_SchizophreniaPrimaryDiagnosis_X160_003260_B(module));
            Include(new MHRS_SchizophreniaPrimaryDiagnosis_X160S_003160(module));
            Include(new MHRS_LongActingInjectableMedication_X161S_003170(module));
            Include(new MHRS_TreatmentResistant_X162S_003180(module));
            Include(new MHRS_TreatmentWithClozapine_X163S_003190(module));
            Include(new MHRS_CarePlanSent_X164D_003200(module));
            Include(new MHRS_LongActingInjectableMedication_X161D_003170(module));
            Include(new MHRS_TreatmentResistant_X162D_003180(module));
            Include(new MHRS_TreatmentWithClozapine_X163D_003190(module));
            Include(new MHRS_CarePlanSent_X164S_003200(module));
            // These four rules are the ones the Q2 edits also include.
            Include(new MHRS_LongActingInjectableMedication_X161_003210(module));
            Include(new MHRS_TreatmentResistant_X162_003220(module));
            Include(new MHRS_TreatmentWithClozapine_X163_003230(module));
            Include(new MHRS_CarePlanSent_X164_003240(module));
            Include(new MHRS_SchizophreniaPrimaryDiagnosis_X160_003250(module));
            Include(new MHRS_SchizophreniaPrimaryDiagnosis_X160_003260_A(module));
            Include(new MHRS_SchizophreniaPrimaryDiagnosis_X160_003260_B(module));
            Include(new MHRS_LongActingInjectableMedication_X161_003270(module));
            Include(new MHRS_LongActingInjectableMedication_X161_003280(module));
            Include(new MHRS_TreatmentResistant_X162_003290(module));
            Include(new MHRS_TreatmentResistant_X162_003300(module));
            Include(new MHRS_TreatmentWithClozapine_X163_003310(module));
            Include(new MHRS_TreatmentWithClozapine_X163_003320(module));
            Include(new MHRS_CarePlanSent_X164_003330(module));
            Include(new MHRS_CarePlanSent_X164_003340(module));
        }
    }
}
