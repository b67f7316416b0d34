/*
 * Returned for key FK400334, this reruns the post-therapy stage check with its T, T_S, N, N_S and
 * M parts and adds no extent-of-disease checks.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    public class ZENVAFEN_PostTherapyStageChapter_States : cStates
    {
		public ZENVAFEN_PostTherapyStageChapter_States(IModule module)
		{
			Include(new ZENVAFEN_PostTherapyStage(module, false));
			Include(new ZENVAFEN_PostTherapyStage_T(module, false));
			Include(new ZENVAFEN_PostTherapyStage_T_S(module, false));
			Include(new ZENVAFEN_PostTherapyStage_N(module, false));
			Include(new ZENVAFEN_PostTherapyStage_N_S(module, false));
			Include(new ZENVAFEN_PostTherapyStage_M(module, false));
		}
	}
}
