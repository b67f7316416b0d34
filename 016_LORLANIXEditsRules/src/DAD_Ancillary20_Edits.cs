using LORLANIX.Utility;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	/// <summary>
	/// Inherits cEdits class for runtime edit execution
	/// </summary>
	public class DAD_Ancillary20_Edits : cEdits
    {
		/// <summary>
		///  Constructor method declared to initialize edit run variables
		/// </summary>
		/// <param name="module">cModule, application module object corresponding to DAD</param>
		public DAD_Ancillary20_Edits(IModule module)
		{
			// Add all edits for autocoding and append with validation edits
			Include(new DAD_SK_Ancillary_03_16_08(module, false)); // Saskatchewan
			// Nova Scotia edits start at field 20, and the 03_21_16 edit is also registered in
			// fields 21 and 22.
			Include(new DAD_NS_Ancillary_03_20_05(module, false)); // Nova Scotia
			Include(new DAD_NS_Ancillary_03_20_16(module, false));
			Include(new DAD_NS_Ancillary_03_21_16(module, false));
			Include(new DAD_NB_Ancillary_03_20_08(module, false)); // New Brunswick
            // Alberta edits first appear at field 20. New Brunswick switches to the 03_20_08 edit
            // from here on.
            Include(new DAD_AB_Ancillary_03_20_08(module, false)); // Alberta
			Include(new DAD_NT_Ancillary_03_11_08(module, false)); // NT

			// This is the field-specific edit for field 20.
			Include(new DAD_AncillaryField20_03_11_05(module, false));
		}
    }
}
