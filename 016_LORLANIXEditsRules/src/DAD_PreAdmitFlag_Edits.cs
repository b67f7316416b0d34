using LORLANIX.Utility;
using LORLANIX.ClassInterfaces;
    
namespace LORLANIX.EditsRules
{
	/// <summary>
	/// Inherits cEdits class for runtime edit execution
	/// </summary>	
	public class DAD_PreAdmitFlag_Edits : cEdits
	{
		/// <summary>
		///  Constructor method declared to initialize edit run variables
		/// </summary>
		/// <param name="module">cModule, application module object corresponding to DAD</param>
		public DAD_PreAdmitFlag_Edits(IModule module)
		{
			// Add all edits for autocoding and append with validation edits

			Include(new DAD_InterventionCode_11_02_68(module, false));
			// All six pre-admit flag variants, A to F, are registered here, and D and F also
			// appear in other groups.
			Include(new DAD_InterventionPreAdmitFlag_11_20_05_A(module, false));
			Include(new DAD_InterventionPreAdmitFlag_11_20_05_B(module, false));
			Include(new DAD_InterventionPreAdmitFlag_11_20_05_C(module, false));
			Include(new DAD_InterventionPreAdmitFlag_11_20_05_D(module, false));
			Include(new DAD_InterventionPreAdmitFlag_11_20_05_E(module, false));
			Include(new DAD_InterventionPreAdmitFlag_11_20_05_F(module, false));
			// The anaesthetic technique 10 edit is also in DAD_AnaestheticTechnique_Edits.
			Include(new DAD_AnaestheticTechnique_11_12_10(module, false));

			// This repeats the provincial provider number edits without the general 16, 56 and 57
			// edits from the provider service group.
			Include(new DAD_MB_InterventionProviderNumber_11_06_54(module, false)); // Manitoba
			Include(new DAD_SK_InterventionProviderNumber_11_06_54(module, false)); // SK 
			Include(new DAD_NL_InterventionProviderNumber_11_06_54(module, false)); // Newfoundland and Labrador
			Include(new DAD_NS_InterventionProviderNumber_11_06_54(module, false));	// Nova Scotia
			Include(new DAD_NB_InterventionProviderNumber_11_06_54(module, false));	// New Brunswick
			Include(new DAD_BC_InterventionProviderNumber_11_06_54_2015(module, false));// British Columbia
			Include(new DAD_YT_InterventionProviderNumber_11_06_54(module, false));    // YT
			Include(new DAD_NT_InterventionProviderNumber_11_06_54(module, false));	// NT
		}
    }
}
