/*
 * Includes the five product states, red blood cells first, then the red blood cell typed, unit and
 * cross-matched states; all eight take flag false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class NACRS_RedBloodCells_States : cStates
	{
		public NACRS_RedBloodCells_States(IModule module)
		{
			Include(new NACRS_RedBloodCellsState(module, false));
			Include(new NACRS_PlateletsState(module, false));
			Include(new NACRS_PlasmaState(module, false));
			Include(new NACRS_AlbuminState(module, false));
			Include(new NACRS_OtherBloodProductsState(module, false));
			Include(new NACRS_RedBloodCellsTypedState(module, false));
			Include(new NACRS_RedBloodCellUnitState(module, false));
			Include(new NACRS_RedBloodCellsCrossMatchedState(module, false));
		}
	}
}
