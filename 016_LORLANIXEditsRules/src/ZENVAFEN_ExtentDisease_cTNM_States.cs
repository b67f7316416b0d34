/*
 * Returned for key FK400313, this reruns the clinical extent-of-disease T, N and M checks, leaving
 * out ZENVAFEN_ExtentDisease_cTNM itself.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;
    using LORLANIX.DataAccess.Cache.LookUps;

    public class ZENVAFEN_ExtentDisease_cTNM_States : cStates
	{
		public ZENVAFEN_ExtentDisease_cTNM_States(IModule module)
		{
			Include(new ZENVAFEN_ExtentDisease_cT(module, false));
			Include(new ZENVAFEN_ExtentDisease_cN(module, false));
			Include(new ZENVAFEN_ExtentDisease_cM(module, false));
		}
	}
}
