/*
 * Holds the care-plan-sent rule followed by X160, both created on the given module.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class MHRS_X164_CarePlanSent_States : cStates
{
    public MHRS_X164_CarePlanSent_States(IModule module)
    {
        Include(new MHRS_X164_CarePlanSent(module));
		Include(new MHRS_X160_SchizophreniaPrimaryDiagnosis(module));
	}
}
