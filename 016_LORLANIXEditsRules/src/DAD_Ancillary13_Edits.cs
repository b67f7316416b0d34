using LORLANIX.Utility;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	/// <summary>
	/// Inherits cEdits class for runtime edit execution
	/// </summary>
	public class DAD_Ancillary13_Edits : cEdits
    {
		/// <summary>
		///  Constructor method declared to initialize edit run variables
		/// </summary>
		/// <param name="module">cModule, application module object corresponding to DAD</param>
		public DAD_Ancillary13_Edits(IModule module)
		{
			// Add all edits for autocoding and append with validation edits
			Include(new DAD_SK_Ancillary_03_12_05(module, false)); // Saskatchewan
			// Fields 12 and 13 register the same Saskatchewan classes, so a change to one list
			// should be checked against the other.
			Include(new DAD_SK_Ancillary_03_12_16(module, false));
			Include(new DAD_SK_Ancillary_03_14_16(module, false));
			Include(new DAD_PE_Ancillary_03_11_08(module, false)); // Prince Edward
			Include(new DAD_NL_Ancillary_03_11_08(module, false)); // Newfoundland and Labrador
			// The Newfoundland and Labrador class is again included on two consecutive lines.
			Include(new DAD_NL_Ancillary_03_11_08(module, false)); // Newfoundland and Labrador
			Include(new DAD_NB_Ancillary_03_11_05(module, false)); // New Brunswick
			Include(new DAD_NB_Ancillary_03_11_05B(module, false));
			Include(new DAD_YT_Ancillary_03_11_08(module, false)); // YT
            Include(new DAD_BC_Ancillary_03_11_08(module, false)); // British Columbia
			Include(new DAD_NT_Ancillary_03_11_08(module, false)); // NT

			// Only this last edit is specific to field 13. Every other edit here is shared with
			// other ancillary fields.
			Include(new DAD_AncillaryField13_03_11_05(module, false));
		}
	}
}
