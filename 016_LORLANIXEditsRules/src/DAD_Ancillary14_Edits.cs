using LORLANIX.Utility;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	/// <summary>
	/// Inherits cEdits class for runtime edit execution
	/// </summary>
	public class DAD_Ancillary14_Edits : cEdits
	{
		/// <summary>
		///  Constructor method declared to initialize edit run variables
		/// </summary>
		/// <param name="module">cModule, application module object corresponding to DAD</param>
		public DAD_Ancillary14_Edits(IModule module)
		{
			// Add all edits for autocoding and append with validation edits
			Include(new DAD_SK_Ancillary_03_14_05(module, false)); // Saskatchewan
			// Field 14 starts with the 03_14_05 Saskatchewan edit but otherwise shares the
			// 03_12_16 and 03_14_16 edits with fields 12 and 13.
			Include(new DAD_SK_Ancillary_03_12_16(module, false));
			Include(new DAD_SK_Ancillary_03_14_16(module, false));
			Include(new DAD_PE_Ancillary_03_11_08(module, false)); // Prince Edward
			Include(new DAD_NL_Ancillary_03_11_08(module, false)); // Newfoundland and Labrador
			// The Newfoundland and Labrador class appears twice here as well.
			Include(new DAD_NL_Ancillary_03_11_08(module, false)); // Newfoundland and Labrador
			Include(new DAD_NB_Ancillary_03_11_05(module, false)); // New Brunswick
			Include(new DAD_NB_Ancillary_03_11_05B(module, false));
			Include(new DAD_YT_Ancillary_03_11_08(module, false)); // YT
            Include(new DAD_BC_Ancillary_03_11_08(module, false)); // British Columbia
			Include(new DAD_NT_Ancillary_03_11_08(module, false)); // NT

			// This is the field-specific edit for field 14.
			Include(new DAD_AncillaryField14_03_11_05(module, false));
		}
	}
}
