/*
 * Includes the five product states, platelets first, then the platelets typed, unit and
 * cross-matched states; each of the eight gets flag false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class NACRS_Platelets_States : cStates
	{
		public NACRS_Platelets_States(IModule module)
		{
			Include(new NACRS_PlateletsState(module, false));
			Include(new NACRS_RedBloodCellsState(module, false));
			Include(new NACRS_PlasmaState(module, false));
			Include(new NACRS_AlbuminState(module, false));
			Include(new NACRS_OtherBloodProductsState(module, false));
			Include(new NACRS_PlateletsTypedState(module, false));
			Include(new NACRS_PlateletsUnitState(module, false));
			Include(new NACRS_PlateletsCrossMatchedState(module, false));
		}
	}
}
