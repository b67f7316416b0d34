using LORLANIX.Utility;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	/// <summary>
	/// Inherits cEdits class for runtime edit execution
	/// </summary>
	public class DAD_Ancillary17_Edits : cEdits
    {
		/// <summary>
		///  Constructor method declared to initialize edit run variables
		/// </summary>
		/// <param name="module">cModule, application module object corresponding to DAD</param>
		public DAD_Ancillary17_Edits(IModule module)
		{
			// Add all edits for autocoding and append with validation edits
			Include(new DAD_SK_Ancillary_03_16_08(module, false)); // Saskatchewan
			// Field 17 registers the same provincial set as field 16.
			Include(new DAD_NL_Ancillary_03_11_08(module, false)); // Newfoundland and Labrador
			Include(new DAD_NB_Ancillary_03_11_05(module, false)); // New Brunswick
			Include(new DAD_NB_Ancillary_03_11_05B(module, false));
			Include(new DAD_NT_Ancillary_03_11_08(module, false)); // NT
			// This is the field-specific edit for field 17.
			Include(new DAD_AncillaryField17_03_11_05(module, false));
		}
    }
}
