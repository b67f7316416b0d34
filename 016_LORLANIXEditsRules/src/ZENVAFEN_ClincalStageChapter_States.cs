/*
 * Collects the checks rerun for key FK400303. These are the clinical stage diagnosis check with
 * its T, T_S, N, N_S and M parts, then the four clinical extent-of-disease checks.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    public class ZENVAFEN_ClincalStageChapter_States : cStates
    {
		public ZENVAFEN_ClincalStageChapter_States(IModule module)
		{
			// Like every Include call in these files, each check gets the shared module and false
			// as its second argument.
			Include(new ZENVAFEN_ClincalStageDiagnosis(module, false));
			Include(new ZENVAFEN_ClincalStageDiagnosis_T(module, false));
			Include(new ZENVAFEN_ClincalStageDiagnosis_T_S(module, false));
			Include(new ZENVAFEN_ClincalStageDiagnosis_N(module, false));
			Include(new ZENVAFEN_ClincalStageDiagnosis_N_S(module, false));
			Include(new ZENVAFEN_ClincalStageDiagnosis_M(module, false));

			// ZENVAFEN_ExtentDisease_cTNM reads FK400303 directly, which is why it has to be re-run
			// here.
			Include(new ZENVAFEN_ExtentDisease_cTNM(module, false));
			// The T, N and M extent checks come after the cTNM check, matching the order in the
			// other stage bundles.
			Include(new ZENVAFEN_ExtentDisease_cT(module, false));
			Include(new ZENVAFEN_ExtentDisease_cN(module, false));
			Include(new ZENVAFEN_ExtentDisease_cM(module, false));
		}
	}
}
