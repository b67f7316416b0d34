using LORLANIX.Utility;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	/// <summary>
	/// Inherits cEdits class for runtime edit execution
	/// </summary>	
	public class DAD_Anaesthetist_Edits : cEdits
	{
		/// <summary>
		///  Constructor method declared to initialize edit run variables
		/// </summary>
		/// <param name="module">cModule, application module object corresponding to DAD</param>
		public DAD_Anaesthetist_Edits(IModule module)
		{
			// Add all edits for autocoding and append with validation edits
			Include(new DAD_Anaesthetist_11_11_05(module, false));
			Include(new DAD_Anaesthetist_11_11_58(module, false));
			Include(new DAD_Anaesthetist_11_11_59(module, false));

            // Each province-specific anaesthetist edit is registered next to the general ones, so
            // this group holds one variant per province.
            Include(new DAD_ON_Anaesthetist_11_11_16(module, false)); // Ontario
			Include(new DAD_BC_Anaesthetist_11_11_16_NEW(module, false)); // BC
			// Two BC anaesthetist classes are registered. Only this one is passed true, and the
			// same pairing appears wherever the BC edits are included.
			Include(new DAD_BC_Anaesthetist_11_11_16(module, true)); // BC
			Include(new DAD_MB_Anaesthetist_11_11_16(module, false));// Manitoba
			Include(new DAD_NL_Anaesthetist_11_11_16(module, false));// Newfoundland and Labrador
		}
	}
}
