using LORLANIX.Utility;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	/// <summary>
	/// Inherits cEdits class for runtime edit execution
	/// </summary>	
	public class DAD_EpisodeEndDate_Edits : cEdits
	{
		/// <summary>
		///  Constructor method declared to initialize edit run variables
		/// </summary>
		/// <param name="module">cModule, application module object corresponding to DAD</param>
		public DAD_EpisodeEndDate_Edits(IModule module)
		{
			// Add all edits for autocoding and append with validation edits

			Include(new DAD_EpisodeEndDate_11_18_01(module, false));
			// This group lists every end date edit, including the 17 and 19 variants.
			Include(new DAD_EpisodeEndDate_11_18_10(module, false));
			Include(new DAD_EpisodeEndDate_11_18_16(module, false));
			Include(new DAD_EpisodeEndDate_11_18_19_A(module, false));
			Include(new DAD_EpisodeEndDate_11_18_17_A(module, false));
			Include(new DAD_EpisodeEndDate_11_18_17_B(module, false));
			Include(new DAD_EpisodeEndDate_11_18_19_B(module, false));
			Include(new DAD_EpisodeEndDate_11_18_55(module, false));
			// These are the same duration edits as in the start time and end time groups.
			Include(new DAD_EpisodeDuration_11_21_05(module, false));
			Include(new DAD_EpisodeDuration_11_21_51(module, false));
		}
    }
}
