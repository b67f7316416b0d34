using LORLANIX.Utility;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	/// <summary>
	/// Inherits cEdits class for runtime edit execution
	/// </summary>
	public class DAD_Ancillary21_Edits : cEdits
    {
		/// <summary>
		///  Constructor method declared to initialize edit run variables
		/// </summary>
		/// <param name="module">cModule, application module object corresponding to DAD</param>
		public DAD_Ancillary21_Edits(IModule module)
		{
			// Add all edits for autocoding and append with validation edits
			Include(new DAD_SK_Ancillary_03_16_08(module, false)); // Saskatchewan
			Include(new DAD_NL_Ancillary_03_11_08(module, false)); // Newfoundland and Labrador
			// Field 21 adds the Nova Scotia 03_21_06 and total length of stay edits on top of the
			// 03_20_16 and 03_21_16 edits.
			Include(new DAD_NS_Ancillary_03_20_16(module, false)); // Nova Scotia
			Include(new DAD_NS_Ancillary_03_21_16(module, false));
			Include(new DAD_NS_Ancillary_03_21_06(module, false));
			Include(new DAD_NS_TotalLengthOfStay_03_21_51(module, false));
			Include(new DAD_NB_Ancillary_03_20_08(module, false)); // New Brunswick
			// Field 21 is the only group using the Alberta 03_21 edits. Fields 22 to 27 use
			// 03_22_08.
			Include(new DAD_AB_Ancillary_03_21_05(module, false)); // Alberta
			Include(new DAD_AB_Ancillary_03_21_08(module, false));
			Include(new DAD_NT_Ancillary_03_11_08(module, false)); // NT
			Include(new DAD_AncillaryField21_03_11_05(module, false));
			// These two Nova Scotia 03_26 edits come after the field edit. Fields 22, 26 and 27
			// register them the same way.
			Include(new DAD_NS_Ancillary_03_26_16A(module, false)); // Nova Scotia
			Include(new DAD_NS_Ancillary_03_26_16B(module, false));

		}
    }
}
