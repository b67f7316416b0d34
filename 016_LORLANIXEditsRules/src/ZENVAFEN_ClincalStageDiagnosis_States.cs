/*
 * Returned for key FK400304, this reruns the T, T_S, N, N_S and M clinical stage diagnosis checks
 * but not ZENVAFEN_ClincalStageDiagnosis itself.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    public class ZENVAFEN_ClincalStageDiagnosis_States : cStates
    {
		public ZENVAFEN_ClincalStageDiagnosis_States(IModule module)
		{
			Include(new ZENVAFEN_ClincalStageDiagnosis_T(module, false));
			Include(new ZENVAFEN_ClincalStageDiagnosis_T_S(module, false));
			Include(new ZENVAFEN_ClincalStageDiagnosis_N(module, false));
			Include(new ZENVAFEN_ClincalStageDiagnosis_N_S(module, false));
			Include(new ZENVAFEN_ClincalStageDiagnosis_M(module, false));
		}
	}
}
