/*
 * Adds four A2 rule objects through the inherited Include, each built with the shared module and a
 * false flag.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    public class MHRS_A2_Edits : cEdits
    {
		public MHRS_A2_Edits( IModule module)
		{
			Include(new MHRS_AssessmentReason_A2_000600(module, false));
			Include(new MHRS_AssessmentReason_A2_000610(module, false));
			Include(new MHRS_ReasonAssessment_A2_001450(module, false));
			Include(new MHRS_AssessmentReason_A2_000111(module, false));
		}
    }
}
