/*
 * Gathers fifteen states for the blood transfusion indicator through the inherited Include, each
 * constructed from the same module with the flag false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class NACRS_BloodTransfusionIndicator_States : cStates
	{
		public NACRS_BloodTransfusionIndicator_States(IModule module)
		{
			Include(new NACRS_RedBloodCellsState(module, false));
			Include(new NACRS_PlateletsState(module, false));
			Include(new NACRS_PlasmaState(module, false));
			Include(new NACRS_AlbuminState(module, false));
			Include(new NACRS_OtherBloodProductsState(module, false));
			// After the five product states comes the autologous transfusion state; each of the
			// nine states after it also forms a one-state collection of its own among these
			// classes.
			Include(new NACRS_AutologousTransfusionState(module, false));
			Include(new NACRS_CryoprecipitatePlasma(module, false));
			Include(new NACRS_CryosupernatantPlasma(module, false));
			Include(new NACRS_IVIG_SCIG(module, false));
			Include(new NACRS_Fibrinogen(module, false));
			Include(new NACRS_PCC(module, false));
			Include(new NACRS_FEIBA(module, false));
			Include(new NACRS_AntithrombinIII(module, false));
			Include(new NACRS_C1Inhibitor(module, false));
			Include(new NACRS_ProteinC_OtherFactors(module, false));
		}
	}
}
