/*
 * Includes the five product states, plasma first, then the plasma typed, unit and cross-matched
 * states; each of the eight gets flag false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class NACRS_Plasma_States : cStates
	{
		public NACRS_Plasma_States(IModule module)
		{
			Include(new NACRS_PlasmaState(module, false));
			Include(new NACRS_RedBloodCellsState(module, false));
			Include(new NACRS_PlateletsState(module, false));
			Include(new NACRS_AlbuminState(module, false));
			Include(new NACRS_OtherBloodProductsState(module, false));
			Include(new NACRS_PlasmaTypedState(module, false));
			Include(new NACRS_PlasmaUnitState(module, false));
			Include(new NACRS_PlasmaCrossMatchedState(module, false));
		}
	}
}
