using LORLANIX.Utility;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	/// <summary>
	/// Inherits cEdits class for runtime edit execution
	/// </summary>
	public class DAD_Ancillary22_Edits : cEdits
    {
		/// <summary>
		///  Constructor method declared to initialize edit run variables
		/// </summary>
		/// <param name="module">cModule, application module object corresponding to DAD</param>
		public DAD_Ancillary22_Edits(IModule module)
		{
			// Add all edits for autocoding and append with validation edits
			Include(new DAD_SK_Ancillary_03_16_08(module, false)); // Saskatchewan
			Include(new DAD_NL_Ancillary_03_11_08(module, false)); // Newfoundland and Labrador
			// The Nova Scotia set here is the same as in field 21.
			Include(new DAD_NS_Ancillary_03_20_16(module, false)); // Nova Scotia
			Include(new DAD_NS_Ancillary_03_21_16(module, false));
			Include(new DAD_NS_Ancillary_03_21_06(module, false));
			Include(new DAD_NS_TotalLengthOfStay_03_21_51(module, false));
			Include(new DAD_NB_Ancillary_03_20_08(module, false)); // New Brunswick
            // From field 22 on, Alberta uses the 03_22_08 edit.
            Include(new DAD_AB_Ancillary_03_22_08(module, false)); // Alberta
			Include(new DAD_NT_Ancillary_03_11_08(module, false)); // NT

			Include(new DAD_AncillaryField22_03_11_05(module, false));
			// As in field 21, the Nova Scotia 03_26 pair is registered after the field-specific
			// edit.
			Include(new DAD_NS_Ancillary_03_26_16A(module, false)); // Nova Scotia
			Include(new DAD_NS_Ancillary_03_26_16B(module, false));

		}
    }
}
