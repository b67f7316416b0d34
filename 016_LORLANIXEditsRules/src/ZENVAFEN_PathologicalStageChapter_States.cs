/*
 * Collects the checks rerun for key FK400308. These are the pathological stage diagnosis check
 * with its T, T_S, N, N_S and M parts, then the four pathological extent-of-disease checks.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    public class ZENVAFEN_PathologicalStageChapter_States : cStates
    {
		public ZENVAFEN_PathologicalStageChapter_States(IModule module)
		{
			Include(new ZENVAFEN_PathologicalStageDiagnosis(module, false));
			Include(new ZENVAFEN_PathologicalStageDiagnosis_T(module, false));
			Include(new ZENVAFEN_PathologicalStageDiagnosis_T_S(module, false));
			Include(new ZENVAFEN_PathologicalStageDiagnosis_N(module, false));
			Include(new ZENVAFEN_PathologicalStageDiagnosis_N_S(module, false));
			Include(new ZENVAFEN_PathologicalStageDiagnosis_M(module, false));

			// The pTNM check comes before pT, pN and pM, in the same order the clinical chapter
			// uses for its extent checks.
			Include(new ZENVAFEN_ExtentDisease_pTNM(module, false));
			Include(new ZENVAFEN_ExtentDisease_pT(module, false));
			Include(new ZENVAFEN_ExtentDisease_pN(module, false));
			Include(new ZENVAFEN_ExtentDisease_pM(module, false));
		}
	}
}
