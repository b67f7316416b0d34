/*
 * Returned for key FK400328, this reruns the T, T_S, N, N_S and M post-therapy checks but not
 * ZENVAFEN_PostTherapyStage itself.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    public class ZENVAFEN_PostTherapyStage_States : cStates
    {
		public ZENVAFEN_PostTherapyStage_States(IModule module)
		{
			Include(new ZENVAFEN_PostTherapyStage_T(module, false));
			Include(new ZENVAFEN_PostTherapyStage_T_S(module, false));
			Include(new ZENVAFEN_PostTherapyStage_N(module, false));
			Include(new ZENVAFEN_PostTherapyStage_N_S(module, false));
			Include(new ZENVAFEN_PostTherapyStage_M(module, false));
		}
	}
}
