using LORLANIX.Utility;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	/// <summary>
	/// Inherits cEdits class for runtime edit execution
	/// </summary>	
	public class DAD_SCUNumber_Edits : cEdits
	{
		/// <summary>
		///  Constructor method declared to initialize edit run variables
		/// </summary>
		/// <param name="module">cModule, application module object corresponding to DAD</param>
		public DAD_SCUNumber_Edits(IModule module)
		{
			// Add all edits for autocoding and append with validation edits
			Include(new DAD_SpecialCareUnit_13_00_08(module, false));
			// Special care unit edits run from the unit itself through the admit and discharge
			// date and time edits.
			Include(new DAD_SpecialCareUnitDeathIndicator_13_01_52(module, false));
			Include(new DAD_SpecialCareUnit_13_02_16(module, false));
			Include(new DAD_SpecialCareUnit_13_02_05_A(module, false));
			Include(new DAD_SpecialCareUnit_13_02_05_B(module, false));
            Include(new DAD_SpecialCareUnit_13_02_05_C(module, false));
			Include(new DAD_SpecialCareUnit_13_02_51(module, false));
			Include(new DAD_SCUAdmitDate_13_03_16(module, false));
			Include(new DAD_SCUAdmitDate_13_03_05(module, false));
			Include(new DAD_SCUAdmitTime_13_04_16(module, false));
			Include(new DAD_SCUAdmitTime_13_04_05_A(module, false));
			Include(new DAD_SCUDischargeDate_13_05_16(module, false));
			Include(new DAD_SCUDischargeDate_13_05_05(module, false));
			Include(new DAD_SCUDischargeTime_13_06_16(module, false));
            Include(new DAD_SCUDischargeTime_13_06_05_A(module, false));
			// Provincial special care unit edits come after the general ones.
			Include(new DAD_MB_SpecialCareUnit_13_02_08(module, false)); // Manitoba
			Include(new DAD_BC_SpecialCareUnit_13_02_08_2015(module, false)); // British Columbia
			Include(new DAD_AB_SpecialCareUnit_13_02_8(module, false)); // Alberta
			// The max occurrence edit is registered last in this group.
			Include(new DAD_SCU_MaxOccurrence_TW13000001(module, false));
		}
    }
}
