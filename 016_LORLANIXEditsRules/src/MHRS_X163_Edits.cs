/*
 * Constructs five rule objects from the module and passes each to the inherited Include. Every one
 * is also included by the X160 edits, and the 003230 rule is also included by the Q2 edits.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class MHRS_X163_Edits : cEdits
	{
		public MHRS_X163_Edits(IModule module)
		{
            Include(new MHRS_TreatmentWithClozapine_X163S_003190(module));
            Include(new MHRS_TreatmentWithClozapine_X163D_003190(module));
            Include(new MHRS_TreatmentWithClozapine_X163_003230(module));
            Include(new MHRS_TreatmentWithClozapine_X163_003310(module));
            Include(new MHRS_TreatmentWithClozapine_X163_003320(module));
        }
    }
}
