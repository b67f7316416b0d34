using LORLANIX.Utility;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	/// <summary>
	/// Inherits cEdits class for runtime edit execution
	/// </summary>
	public class DAD_Ancillary27_Edits : cEdits
    {
		/// <summary>
		///  Constructor method declared to initialize edit run variables
		/// </summary>
		/// <param name="module">cModule, application module object corresponding to DAD</param>
		public DAD_Ancillary27_Edits(IModule module)
		{
			// Add all edits for autocoding and append with validation edits
			Include(new DAD_SK_Ancillary_03_16_08(module, false)); // Saskatchewan
			// Field 27 registers the same list as field 26 apart from its own field edit.
			Include(new DAD_NL_Ancillary_03_11_08(module, false)); // Newfoundland and Labrador
			Include(new DAD_NS_Ancillary_03_26_08(module, false)); // Nova Scotia
			Include(new DAD_NB_Ancillary_03_20_08(module, false)); // New Brunswick
            Include(new DAD_AB_Ancillary_03_22_08(module, false)); // Alberta
			Include(new DAD_NT_Ancillary_03_11_08(module, false)); // NT
			Include(new DAD_AncillaryField27_03_11_05(module, false));
			// The Nova Scotia 03_26 pair is registered last here too.
			Include(new DAD_NS_Ancillary_03_26_16A(module, false)); // Nova Scotia
			Include(new DAD_NS_Ancillary_03_26_16B(module, false));

		}
    }
}
