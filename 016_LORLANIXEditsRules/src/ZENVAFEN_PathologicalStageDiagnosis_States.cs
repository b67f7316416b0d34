/*
 * Returned for key FK400309, this reruns the T, T_S, N, N_S and M pathological stage diagnosis
 * checks but not ZENVAFEN_PathologicalStageDiagnosis itself.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    public class ZENVAFEN_PathologicalStageDiagnosis_States : cStates
    {
		public ZENVAFEN_PathologicalStageDiagnosis_States(IModule module)
		{
			Include(new ZENVAFEN_PathologicalStageDiagnosis_T(module, false));
			Include(new ZENVAFEN_PathologicalStageDiagnosis_T_S(module, false));
			Include(new ZENVAFEN_PathologicalStageDiagnosis_N(module, false));
			Include(new ZENVAFEN_PathologicalStageDiagnosis_N_S(module, false));
			Include(new ZENVAFEN_PathologicalStageDiagnosis_M(module, false));
		}
	}
}
