/*
 * Builds two rule sets, one for SCU discharge date and one for SCU discharge time. Each is a
 * cEdits subclass whose constructor passes new rule objects, all bound to the given IModule and
 * all flagged false, to Include. The time set reuses the four date-related rules whose names carry
 * _17_, so each of those classes is constructed once per set.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

namespace LORLANIX.EditsRules
{
	public class DAD_SCUDischargeDate_Edits : cEdits
    {
		public DAD_SCUDischargeDate_Edits(IModule module)
		{
			// The two admit-date rules come ahead of the nine discharge-date rules.
			Include(new DAD_SCUAdmitDate_13_03_19_B              (module, false));
			Include(new DAD_SCUAdmitDate_13_03_17_C              (module, false));

			Include(new DAD_SCUDischargeDate_13_05_16            (module, false));
			Include(new DAD_SCUDischargeDate_13_05_05            (module, false));
			Include(new DAD_SCUDischargeDate_13_05_01            (module, false));
			Include(new DAD_SCUDischargeDate_13_05_19_A          (module, false));
			Include(new DAD_SCUDischargeDate_13_05_17_A          (module, false));
			Include(new DAD_SCUDischargeDate_13_05_19_B          (module, false));
			Include(new DAD_SCUDischargeDate_13_05_17_B          (module, false));
			Include(new DAD_SCUDischargeDate_13_05_19_C          (module, false));
			Include(new DAD_SCUDischargeDate_13_05_17_C          (module, false));
		}
    }
	
    public class DAD_SCUDischargeTime_Edits : cEdits
    {
		public DAD_SCUDischargeTime_Edits(IModule module)
		{
			Include(new DAD_SCUAdmitDate_13_03_17_C              (module, false));
			Include(new DAD_SCUDischargeDate_13_05_17_A          (module, false));
			Include(new DAD_SCUDischargeDate_13_05_17_B          (module, false));
			Include(new DAD_SCUDischargeDate_13_05_17_C          (module, false));

			// These three discharge-time rules appear only in this set.
			Include(new DAD_SCUDischargeTime_13_06_16            (module, false));
			Include(new DAD_SCUDischargeTime_13_06_05_A          (module, false));
			Include(new DAD_SCUDischargeTime_13_06_05_B          (module, false));
		}
    }
}
