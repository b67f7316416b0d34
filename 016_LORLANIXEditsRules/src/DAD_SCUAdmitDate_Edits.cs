using LORLANIX.Utility;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	/// <summary>
	/// Inherits cEdits class for runtime edit execution
	/// </summary>	
	public class DAD_SCUAdmitDate_Edits : cEdits
	{
		/// <summary>
		///  Constructor method declared to initialize edit run variables
		/// </summary>
		/// <param name="module">cModule, application module object corresponding to DAD</param>
		public DAD_SCUAdmitDate_Edits(IModule module)
		{
						// Add all edits for autocoding and append with validation edits
			Include(new DAD_SCUAdmitDate_13_03_16(module, false));
			// Both admit date edits registered in the special care unit number group are repeated
			// here.
			Include(new DAD_SCUAdmitDate_13_03_05(module, false));
			Include(new DAD_SCUAdmitDate_13_03_01_A(module, false));
			Include(new DAD_SCUAdmitDate_13_03_01_B(module, false));
			Include(new DAD_SCUAdmitDate_13_03_17_A(module, false));
			Include(new DAD_SCUAdmitDate_13_03_19_A(module, false));
			Include(new DAD_SCUAdmitDate_13_03_17_B(module, false));
			Include(new DAD_SCUAdmitDate_13_03_19_B(module, false));
			Include(new DAD_SCUAdmitDate_13_03_17_C(module, false));
			// Discharge date edits and the date patient left ED edits are included as well.
			Include(new DAD_SCUDischargeDate_13_05_19_C(module, false));
			Include(new DAD_SCUDischargeDate_13_05_17_C(module, false));
			Include(new DAD_DatePatientLeftEd_04_13_04(module, false));
			Include(new DAD_DatePatientLeftED_04_13_17_C(module, false));
		}
    }
}
