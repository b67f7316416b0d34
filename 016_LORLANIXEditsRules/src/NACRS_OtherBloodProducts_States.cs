/*
 * Includes the five product states, led by other blood products, then its typed, unit and
 * cross-matched states, all eight with flag false, the same pattern as the albumin, plasma,
 * platelets and red blood cell collections.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class NACRS_OtherBloodProducts_States : cStates
	{
		public NACRS_OtherBloodProducts_States(IModule module)
		{
			Include(new NACRS_OtherBloodProductsState(module, false));
			Include(new NACRS_RedBloodCellsState(module, false));
			Include(new NACRS_PlateletsState(module, false));
			Include(new NACRS_PlasmaState(module, false));
			Include(new NACRS_AlbuminState(module, false));
			Include(new NACRS_OtherBloodTypedState(module, false));
			Include(new NACRS_OtherBloodUnitState(module, false));
			Include(new NACRS_OtherBloodCrossMatchedState(module, false));
		}
	}
}
