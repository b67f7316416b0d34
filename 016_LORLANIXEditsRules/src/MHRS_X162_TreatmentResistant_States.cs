/*
 * Pairs the treatment-resistant rule with X160, the same two-rule shape used by the X161, X163 and
 * X164 sets.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class MHRS_X162_TreatmentResistant_States : cStates
{
    public MHRS_X162_TreatmentResistant_States(IModule module)
    {
        Include(new MHRS_X162_TreatmentResistant(module));
		Include(new MHRS_X160_SchizophreniaPrimaryDiagnosis(module));
	}
}
