/*
 * Builds the albumin state collection by passing eight states to the inherited Include, each made
 * from the same module with flag false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class NACRS_Albumin_States : cStates
	{
		public NACRS_Albumin_States(IModule module)
		{
			Include(new NACRS_AlbuminState(module, false));
			Include(new NACRS_RedBloodCellsState(module, false));
			Include(new NACRS_PlateletsState(module, false));
			Include(new NACRS_PlasmaState(module, false));
			Include(new NACRS_OtherBloodProductsState(module, false));
			// The five product states come first, then the three albumin typed, unit and
			// cross-matched states.
			Include(new NACRS_AlbuminTypedState(module, false));
			Include(new NACRS_AlbuminUnitState(module, false));
			Include(new NACRS_AlbuminCrossMatchedState(module, false));
		}
	}
}
