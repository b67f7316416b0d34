/*
 * Groups ten rules through Include, from DAD_DefaultDateTimeAdmit to DAD_CalculateMADE_WaitTimeED,
 * each constructed on the module passed in.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class DAD_AdmitDate_Functions : cFunctions
    {
        public DAD_AdmitDate_Functions(IModule module)
        {
			Include(new DAD_DefaultDateTimeAdmit(module));
			Include(new DAD_DefaultDischargeDateStillbirth(module));
			Include(new DAD_SetFiscalYear(module));
			Include(new DAD_SetSearchDate(module));
			// DAD_CalculateLOS is also included by the admit-category, admit-time, discharge-date
			// and discharge-time groups.
			Include(new DAD_CalculateLOS(module));
			Include(new DAD_CalculateAdmissionAge(module));
			Include(new DAD_CalculateAgeGroup(module));
			Include(new DAD_CalculateAcuteALC(module));
			Include(new DAD_CalculatePreOpDays(module));
			Include(new DAD_CalculateMADE_WaitTimeED(module));
		}
	}
}
