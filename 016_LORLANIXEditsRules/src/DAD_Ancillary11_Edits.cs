using LORLANIX.Utility;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	/// <summary>
	/// Inherits cEdits class for runtime edit execution
	/// </summary>	
	public class DAD_Ancillary11_Edits : cEdits
    {
		/// <summary>
		///  Constructor method declared to initialize edit run variables
		/// </summary>
		/// <param name="module">cModule, application module object corresponding to DAD</param>
		public DAD_Ancillary11_Edits(IModule module)
		{
            // Add all edits for autocoding and append with validation edits
			Include(new DAD_SK_Ancillary_03_11_05(module, false)); // Saskatchewan
			// The Saskatchewan edits for this field use the 03_11 numbers, while fields 12 to 15
			// use 03_12 and 03_14.
			Include(new DAD_SK_Ancillary_03_11_16(module, false));
			Include(new DAD_SK_Ancillary_03_11_56(module, false));
			Include(new DAD_PE_Ancillary_03_11_08(module, false)); // Prince Edward
			Include(new DAD_NL_Ancillary_03_11_08(module, false)); // Newfoundland and Labrador
			// This line is the same as the Newfoundland and Labrador line above it, so that class
			// is registered twice in this group.
			Include(new DAD_NL_Ancillary_03_11_08(module, false)); // Newfoundland and Labrador
			Include(new DAD_NS_Ancillary_03_11_08(module, false)); // Nova Scotia
			Include(new DAD_NB_Ancillary_03_11_05(module, false)); // New Brunswick
			Include(new DAD_NB_Ancillary_03_11_05B(module, false));
			Include(new DAD_YT_Ancillary_03_11_08(module, false)); // YT
            Include(new DAD_BC_Ancillary_03_11_08(module, false)); // British Columbia
			Include(new DAD_NT_Ancillary_03_11_08(module, false)); // NT
	
			// The field-specific ancillary edit goes last. Each DAD_AncillaryNN group ends with
			// its own DAD_AncillaryFieldNN class.
			Include(new DAD_AncillaryField11_03_11_05(module, false));
		}
    }
}
