/*
 * Includes the four states of the ED discharge diagnosis collection in a different order, plus the
 * presenting complaints list header; both header states get flag false, the rest true.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class NACRS_PresentingComplaint_States : cStates
	{
		public NACRS_PresentingComplaint_States(IModule module)
		{
			Include(new NACRS_PresentingComplaintsListHeaderState(module, false));
			Include(new NACRS_PresentingComplaintState(module, true));
			Include(new NACRS_EDDischargeDiagnosisState(module, true));
			Include(new NACRS_EDDischargeDiagnosisDataHeaderState(module, false));
			Include(new NACRS_SNOMED_CT_ID_DischargeState(module, true));
		}
	}
}
