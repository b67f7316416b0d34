/*
 * Gathers the schizophrenia primary diagnosis rule X160 with the four rules X161 to X164, all
 * created on one module. Each of X161 to X164 also has its own set that pairs it with X160.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class MHRS_X160_SchizophreniaPrimaryDiagnosis_States : cStates
{
    public MHRS_X160_SchizophreniaPrimaryDiagnosis_States(IModule module)
    {
        Include(new MHRS_X160_SchizophreniaPrimaryDiagnosis(module));
		Include(new MHRS_X161_LongActingInjectableMedication(module));
		Include(new MHRS_X162_TreatmentResistant(module));
        Include(new MHRS_X163_TreatmentWithClozapine(module));
		Include(new MHRS_X164_CarePlanSent(module));
	}
}
