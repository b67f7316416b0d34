/*
 * Holds the clozapine treatment rule followed by X160, both built with the module passed to the
 * constructor.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class MHRS_X163_TreatmentWithClozapine_States : cStates
{
    public MHRS_X163_TreatmentWithClozapine_States(IModule module)
    {
        Include(new MHRS_X163_TreatmentWithClozapine(module));
		Include(new MHRS_X160_SchizophreniaPrimaryDiagnosis(module));
	}
}
