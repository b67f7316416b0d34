using LORLANIX.Utility;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	/// <summary>
	/// Inherits cEdits class for runtime edit execution
	/// </summary>	
	public class DAD_EpisodeStartTime_Edits : cEdits
	{
		/// <summary>
		///  Constructor method declared to initialize edit run variables
		/// </summary>
		/// <param name="module">cModule, application module object corresponding to DAD</param>
		public DAD_EpisodeStartTime_Edits(IModule module)
		{
			// Add all edits for autocoding and append with validation edits

			Include(new DAD_EpisodeStartDate_11_01_17_A(module, false));
			// The episode start date edits are listed first here. The plain 11_01_05 edit is
			// included last, as in other groups.
			Include(new DAD_EpisodeStartDate_11_01_17_B(module, false));
			Include(new DAD_EpisodeStartTime_11_17_05(module, false));
			Include(new DAD_EpisodeStartTime_11_17_10(module, false));
			Include(new DAD_EpisodeStartTime_11_17_16(module, false));
			Include(new DAD_EpisodeStartTime_11_17_55(module, false));
			// Only the _A end date edit belongs here, while the end date and end time groups
			// register both _A and _B.
			Include(new DAD_EpisodeEndDate_11_18_17_A(module, false));
			Include(new DAD_InterventionPreAdmitFlag_11_20_05_F(module, false));
			// Both duration edits appear in each episode date and time group.
			Include(new DAD_EpisodeDuration_11_21_05(module, false));
			Include(new DAD_EpisodeDuration_11_21_51(module, false));
			Include(new DAD_EpisodeStartDate_11_01_05(module, false));
		}
	}
}
