/*
 * Pairs the long-acting injectable medication rule with the schizophrenia primary diagnosis rule
 * X160, listing its own rule first.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class MHRS_X161_LongActingInjectableMedication_States : cStates
{
    public MHRS_X161_LongActingInjectableMedication_States(IModule module)
    {
        Include(new MHRS_X161_LongActingInjectableMedication(module));
		Include(new MHRS_X160_SchizophreniaPrimaryDiagnosis(module));
	}
}
