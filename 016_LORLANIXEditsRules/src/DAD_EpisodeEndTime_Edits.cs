using LORLANIX.Utility;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	/// <summary>
	/// Inherits cEdits class for runtime edit execution
	/// </summary>	
	public class DAD_EpisodeEndTime_Edits : cEdits
    {
		/// <summary>
		///  Constructor method declared to initialize edit run variables
		/// </summary>
		/// <param name="module">cModule, application module object corresponding to DAD</param>
		public DAD_EpisodeEndTime_Edits(IModule module)
		{
			// Add all edits for autocoding and append with validation edits

			Include(new DAD_EpisodeEndDate_11_18_17_A(module, false));
			// The end date 17 edits are shared with the end date group.
			Include(new DAD_EpisodeEndDate_11_18_17_B(module, false));
			Include(new DAD_EpisodeEndTime_11_19_05(module, false));
			Include(new DAD_EpisodeEndTime_11_19_10(module, false));
			Include(new DAD_EpisodeEndTime_11_19_16(module, false));
			Include(new DAD_EpisodeEndTime_11_19_55(module, false));
			// These are the duration edits, as in the other episode groups.
			Include(new DAD_EpisodeDuration_11_21_05(module, false));
			Include(new DAD_EpisodeDuration_11_21_51(module, false));
		}
    }
}
