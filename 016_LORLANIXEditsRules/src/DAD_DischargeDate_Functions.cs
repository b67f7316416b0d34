/*
 * Groups thirteen rules through Include, from DAD_CCRtoDAD and DAD_SetModuleLink to the
 * DAD_DefaultDeathOR and DAD_DefaultDeathSCU defaults, each constructed on the given module.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class DAD_DischargeDate_Functions : cFunctions
    {
        public DAD_DischargeDate_Functions(IModule module)
        {
			Include(new DAD_CCRtoDAD(module));
			Include(new DAD_SetModuleLink(module));
			Include(new DAD_DefaultDateTimeDisch(module));
			Include(new DAD_DefaultAdmissionDateStillbirth(module));
			Include(new DAD_SetFiscalYear(module));
			Include(new DAD_SetSearchDate(module));
			Include(new DAD_CalculateLOS(module));
			Include(new DAD_SetVisitDateTime(module));
			Include(new DAD_CalculateDischargeAge(module));
			Include(new DAD_CalculateAcuteALC(module));
			Include(new DAD_CalculatePostOpDays(module));
			// These two death defaults make up the whole discharge-disposition group and also end
			// the discharge-time group.
			Include(new DAD_DefaultDeathOR(module));
			Include(new DAD_DefaultDeathSCU(module));
        }
    }
}
