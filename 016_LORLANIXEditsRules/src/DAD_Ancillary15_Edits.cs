using LORLANIX.Utility;
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	/// <summary>
	/// Inherits cEdits class for runtime edit execution
	/// </summary>
	public class DAD_Ancillary15_Edits  : cEdits
    {
		/// <summary>
		///  Constructor method declared to initialize edit run variables
		/// </summary>
		/// <param name="module">cModule, application module object corresponding to DAD</param>
		public DAD_Ancillary15_Edits(IModule module)
		{
			// Add all edits for autocoding and append with validation edits
			Include(new DAD_SK_Ancillary_03_14_05(module, false)); // Saskatchewan
			// Field 15 shares the field 14 Saskatchewan edits but drops the PE and YT edits.
			Include(new DAD_SK_Ancillary_03_12_16(module, false));
			Include(new DAD_SK_Ancillary_03_14_16(module, false));
            // For field 15, the British Columbia entry is a field-specific class rather than the
            // shared 03_11_08 BC edit.
            Include(new DAD_BC_Ancillary15_03_15_51(module, false)); // British Columbia
			Include(new DAD_NL_Ancillary_03_11_08(module, false)); // Newfoundland and Labrador
			Include(new DAD_NB_Ancillary_03_11_05(module, false)); // New Brunswick
			Include(new DAD_NB_Ancillary_03_11_05B(module, false));
			Include(new DAD_NT_Ancillary_03_11_08(module, false)); // NT
			// Field 15 closes with its own field edit, following the same pattern as the other
			// ancillary groups.
			Include(new DAD_AncillaryField15_03_11_05(module, false));
		}
    }
}
