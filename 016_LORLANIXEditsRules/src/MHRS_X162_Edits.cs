/*
 * Builds five rule objects from the given module and hands each to Include from cEdits. All five
 * are also included by the X160 edits, and the 003220 rule is also included by the Q2 edits.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class MHRS_X162_Edits : cEdits
	{
		public MHRS_X162_Edits(IModule module)
		{
            Include(new MHRS_TreatmentResistant_X162S_003180(module));
            Include(new MHRS_TreatmentResistant_X162D_003180(module));
            Include(new MHRS_TreatmentResistant_X162_003220(module));
            Include(new MHRS_TreatmentResistant_X162_003290(module));
            Include(new MHRS_TreatmentResistant_X162_003300(module));
        }
    }
}
