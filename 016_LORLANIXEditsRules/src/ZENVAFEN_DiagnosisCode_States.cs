/*
 * Returned for key FK400218, this reruns the diagnosis code check together with the topography
 * code and topography/morphology version checks.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    public class ZENVAFEN_DiagnosisCode_States : cStates
    {
		public ZENVAFEN_DiagnosisCode_States(IModule module)
		{
			Include(new ZENVAFEN_DiagnosisCode(module, false));
			Include(new ZENVAFEN_TopographyCode(module, false));
			Include(new ZENVAFEN_TopoMorphVersion(module, false));
		}
	}
}
