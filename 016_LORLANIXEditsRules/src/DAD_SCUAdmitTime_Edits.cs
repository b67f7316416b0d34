using LORLANIX.Utility;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	/// <summary>
	/// Inherits cEdits class for runtime edit execution
	/// </summary>	
	public class DAD_SCUAdmitTime_Edits : cEdits
	{
		/// <summary>
		///  Constructor method declared to initialize edit run variables
		/// </summary>
		/// <param name="module">cModule, application module object corresponding to DAD</param>
		public DAD_SCUAdmitTime_Edits(IModule module)
		{
			// Add all edits for autocoding and append with validation edits
			Include(new DAD_SCUAdmitDate_13_03_17_A(module, false));
			// The admit date 17 edits are shared with the admit date group.
			Include(new DAD_SCUAdmitDate_13_03_17_B(module, false));
			Include(new DAD_SCUAdmitDate_13_03_17_C(module, false));
			Include(new DAD_SCUAdmitTime_13_04_16(module, false));
			Include(new DAD_SCUAdmitTime_13_04_05_A(module, false));
			// The _B admit time edit is registered only in this group, while _A is also in the
			// special care unit number group.
			Include(new DAD_SCUAdmitTime_13_04_05_B(module, false));
			Include(new DAD_SCUDischargeDate_13_05_17_C(module, false));
			// The date patient left ED edits match those registered in the admit date group.
			Include(new DAD_DatePatientLeftEd_04_13_04(module, false));
			Include(new DAD_DatePatientLeftED_04_13_17_C(module, false));
		}
    }
}
