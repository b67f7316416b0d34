using LORLANIX.Utility;
using LORLANIX.ClassInterfaces;
    
namespace LORLANIX.EditsRules
{
	/// <summary>
	/// Inherits cEdits class for runtime edit execution
	/// </summary>	
	public class DAD_InterventionProviderService_Edits : cEdits
    {
		/// <summary>
		///  Constructor method declared to initialize edit run variables
		/// </summary>
		/// <param name="module">cModule, application module object corresponding to DAD</param>
		public DAD_InterventionProviderService_Edits(IModule module)
		{
			// Add all edits for autocoding and append with validation edits
			Include(new DAD_InterventionProviderNumber_11_06_16(module, false));
			// Each Include call creates a new instance bound to the same module, so every group
			// owns its own edit objects even when another group registers the same class.
			Include(new DAD_InterventionProviderNumber_11_06_56(module, false));
			Include(new DAD_InterventionProviderNumber_11_06_57(module, false));

            // The province-specific provider number edits follow the general ones. Keep the
            // general edits first so the existing registration order stays the same.
            Include(new DAD_MB_InterventionProviderNumber_11_06_54(module, false)); // Manitoba
			
			Include(new DAD_SK_InterventionProviderNumber_11_06_54(module, false)); // Saskatchewan

            Include(new DAD_NL_InterventionProviderNumber_11_06_54(module, false)); // Newfoundland and Labrador
			
			Include(new DAD_NS_InterventionProviderNumber_11_06_54(module, false)); // Nova Scotia
			
			Include(new DAD_NB_InterventionProviderNumber_11_06_54(module, false));	// New Brunswick
			
			Include(new DAD_BC_InterventionProviderNumber_11_06_54_2015(module, false)); // British Columbia
			
			Include(new DAD_YT_InterventionProviderNumber_11_06_54(module, false)); // YT
			
			Include(new DAD_NT_InterventionProviderNumber_11_06_54(module, false));	// NT
        }
    }
}
