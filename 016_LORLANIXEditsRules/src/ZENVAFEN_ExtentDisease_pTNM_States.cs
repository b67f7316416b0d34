/*
 * Returned for key FK400317, this reruns the pathological extent-of-disease T, N and M checks
 * without ZENVAFEN_ExtentDisease_pTNM itself.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;
    using LORLANIX.DataAccess.Cache.LookUps;

    public class ZENVAFEN_ExtentDisease_pTNM_States : cStates
    {
		public ZENVAFEN_ExtentDisease_pTNM_States(IModule module)
		{
			Include(new ZENVAFEN_ExtentDisease_pT(module, false));
			Include(new ZENVAFEN_ExtentDisease_pN(module, false));
			Include(new ZENVAFEN_ExtentDisease_pM(module, false));
		}
	}
}
