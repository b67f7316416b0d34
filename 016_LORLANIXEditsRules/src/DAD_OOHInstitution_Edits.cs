using LORLANIX.Utility;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	/// <summary>
	/// Inherits cEdits class for runtime edit execution
	/// </summary>	
	public class DAD_OOHInstitution_Edits : cEdits
	{
		/// <summary>
		///  Constructor method declared to initialize edit run variables
		/// </summary>
		/// <param name="module">cModule, application module object corresponding to DAD</param>
		public DAD_OOHInstitution_Edits(IModule module)
		{
			// Add all edits for autocoding and append with validation edits

			Include(new DAD_AnaestheticTechnique_11_12_52(module, false));
			// The anaesthetic technique 51 and 52 edits are shared with
			// DAD_AnaestheticTechnique_Edits.
			Include(new DAD_AnaestheticTechnique_11_12_51(module, false));
			Include(new DAD_OutOfHospitalIndicator_11_13_51(module, false));
			// All OOH institution number variants are listed here. DAD_OOHIndicator_Edits
			// registers only the 16, 05_C and 52 variants.
			Include(new DAD_OOHInstitutionNumber_11_14_05_A(module, false));
			Include(new DAD_OOHInstitutionNumber_11_14_05_B(module, false));
			Include(new DAD_OOHInstitutionNumber_11_14_16(module, false));
			Include(new DAD_OOHInstitutionNumber_11_14_05_C(module, false));
			Include(new DAD_OOHInstitutionNumber_11_14_05_D(module, false));
			Include(new DAD_OOHInstitutionNumber_11_14_52(module, false));
		}
    }
}
