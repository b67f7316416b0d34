using LORLANIX.Utility;
using LORLANIX.ClassInterfaces;
    
namespace LORLANIX.EditsRules
{
	/// <summary>
	/// Inherits cEdits class for runtime edit execution
	/// </summary>	
	public class DAD_UnplanReturnToLocation_Edits : cEdits
	{
		/// <summary>
		///  Constructor method declared to initialize edit run variables
		/// </summary>
		/// <param name="module">cModule, application module object corresponding to DAD</param>
		public DAD_UnplanReturnToLocation_Edits(IModule module)
		{
			// Add all edits for autocoding and append with validation edits

			Include(new DAD_UnplannedReturnToOR_11_15_05_A(module, false));
			// This group holds only the three unplanned return edits, and all are passed false.
			Include(new DAD_UnplannedReturnToOR_11_15_05_B(module, false));
			Include(new DAD_UnplannedReturnToOR_11_15_51(module, false));
		}
    }
}
