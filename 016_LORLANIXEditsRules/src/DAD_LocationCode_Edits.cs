using LORLANIX.Utility;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	/// <summary>
	/// Inherits cEdits class for runtime edit execution
	/// </summary>	
	public class DAD_LocationCode_Edits : cEdits
	{
		/// <summary>
		///  Constructor method declared to initialize edit run variables
		/// </summary>
		/// <param name="module">cModule, application module object corresponding to DAD</param>
		public DAD_LocationCode_Edits(IModule module)
		{			
			// Add all edits for autocoding and append with validation edits
			Include(new DAD_DiagnosisPrefix_10_01_54(module, true));
			// These two diagnosis prefix edits are the only ones in this group passed true as the
			// second argument. Keep that flag when copying these lines.
			Include(new DAD_DiagnosisPrefix_10_01_55(module, true));
			Include(new DAD_InterventionLocation_11_10_05_A(module, false));
			Include(new DAD_InterventionLocation_11_10_05_B(module, false));
			Include(new DAD_InterventionLocation_11_10_16(module, false));
			Include(new DAD_EpisodeStartTime_11_17_16(module, false));
			Include(new DAD_EpisodeEndDate_11_18_16(module, false));
			Include(new DAD_EpisodeEndTime_11_19_16(module, false));
			// The episode start date edit comes last here. DAD_OOHIndicator_Edits and
			// DAD_EpisodeStartTime_Edits register it in the same place.
			Include(new DAD_EpisodeStartDate_11_01_05(module, false));
		}
	}
}
