/*
 * Includes four discharge diagnosis states; the header state gets flag false while the complaint,
 * diagnosis and SNOMED CT ID states get true.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class NACRS_EDDischargeDiagnosis_States : cStates
	{
		public NACRS_EDDischargeDiagnosis_States(IModule module)
		{
			Include(new NACRS_PresentingComplaintState(module, true));
			Include(new NACRS_EDDischargeDiagnosisDataHeaderState(module, false));
			Include(new NACRS_EDDischargeDiagnosisState(module, true));
			Include(new NACRS_SNOMED_CT_ID_DischargeState(module, true));
		}
	}
}
