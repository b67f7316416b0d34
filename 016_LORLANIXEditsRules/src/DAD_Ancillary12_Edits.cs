using LORLANIX.Utility;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	/// <summary>
	/// Inherits cEdits class for runtime edit execution
	/// </summary>	
	public class DAD_Ancillary12_Edits : cEdits
    {
		/// <summary>
		///  Constructor method declared to initialize edit run variables
		/// </summary>
		/// <param name="module">cModule, application module object corresponding to DAD</param>
		public DAD_Ancillary12_Edits(IModule module)
		{
			// Add all edits for autocoding and append with validation edits
			Include(new DAD_SK_Ancillary_03_12_05(module, false)); // Saskatchewan
			// From field 12 on, the Saskatchewan start edit changes, while the shared provincial
			// edits stay the same as in field 11.
			Include(new DAD_SK_Ancillary_03_12_16(module, false));
			Include(new DAD_SK_Ancillary_03_14_16(module, false));
			Include(new DAD_PE_Ancillary_03_11_08(module, false)); // Prince Edward
			Include(new DAD_NL_Ancillary_03_11_08(module, false)); // Newfoundland and Labrador
			// As in field 11, the Newfoundland and Labrador class is registered twice, on this
			// line and the one above.
			Include(new DAD_NL_Ancillary_03_11_08(module, false)); // Newfoundland and Labrador
			Include(new DAD_NB_Ancillary_03_11_05(module, false)); // New Brunswick
			Include(new DAD_NB_Ancillary_03_11_05B(module, false));
			Include(new DAD_YT_Ancillary_03_11_08(module, false)); // YT
            Include(new DAD_BC_Ancillary_03_11_08(module, false)); // British Columbia
			Include(new DAD_NT_Ancillary_03_11_08(module, false)); // NT
			// This group has no Nova Scotia 03_11_08 line, unlike field 11. The set of provincial
			// edits differs from field to field.
			Include(new DAD_AncillaryField12_03_11_05(module, false));
		}
	}
}
