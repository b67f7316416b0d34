/*
 * Includes the two X9b rules and 002360, all of which the A3b group also includes, plus 003130,
 * which it shares with X9a.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    public class MHRS_X9b_Edits : cEdits
    {
		public MHRS_X9b_Edits( IModule module)
		{
			Include(new MHRS_ForensicStatusAssessment_X9b_002300(module, false));
			Include(new MHRS_ForensicStatusAssessment_X9b_002320(module, false));
			Include(new MHRS_StatusAtTimeOfAssessment_A3b_003130(module, false));
			Include(new MHRS_StatusAtTimeAssessment_A3b_002360(module, false));
		}
    }
}
