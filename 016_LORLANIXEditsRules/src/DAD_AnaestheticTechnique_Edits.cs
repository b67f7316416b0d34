using LORLANIX.Utility;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	/// <summary>
	/// Inherits cEdits class for runtime edit execution
	/// </summary>
	public class DAD_AnaestheticTechnique_Edits : cEdits
	{
		/// <summary>
		///  Constructor method declared to initialize edit run variables
		/// </summary>
		/// <param name="module">cModule, application module object corresponding to DAD</param>
		public DAD_AnaestheticTechnique_Edits(IModule module)
		{

			// Add all edits for autocoding and append with validation edits
			Include(new DAD_AnaestheticTechnique_11_12_59(module, false));
			// The same five province-specific anaesthetist edits follow below. Changes to that set
			// should be mirrored in DAD_Anaesthetist_Edits and DAD_OOHIndicator_Edits.
			Include(new DAD_AnaestheticTechnique_11_12_16(module, false));
			Include(new DAD_AnaestheticTechnique_11_12_05(module, false));
			Include(new DAD_AnaestheticTechnique_11_12_52(module, false));
			Include(new DAD_AnaestheticTechnique_11_12_51(module, false));
			Include(new DAD_AnaestheticTechnique_11_12_10(module, false));

            Include(new DAD_ON_Anaesthetist_11_11_16(module, false)); // Ontario
			Include(new DAD_BC_Anaesthetist_11_11_16_NEW(module, false)); // BC
			// Like the other groups, this one passes true only to the older BC anaesthetist class.
			Include(new DAD_BC_Anaesthetist_11_11_16(module, true)); // BC
			Include(new DAD_MB_Anaesthetist_11_11_16(module, false)); // Manitoba
			Include(new DAD_NL_Anaesthetist_11_11_16(module, false)); // Newfoundland and Labrador

		}
	}
}
