/*
 * Groups seven rules through Include, among them DAD_SetReproductiveCareFlag, the newborn and
 * stillbirth entry-code and date defaults, DAD_CalculateAdmissionAge and DAD_DefaultProject101.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
	public class DAD_EntryCode_Functions : cFunctions
	{
        public DAD_EntryCode_Functions(IModule module)
        {
			Include(new DAD_SetReproductiveCareFlag(module));
			Include(new DAD_DefaultEntryCodeNewborn(module));
			Include(new DAD_DefaultEntryCodeStillbirth(module));
			Include(new DAD_DefaultAdmissionDateStillbirth(module));
			Include(new DAD_DefaultDischargeDateStillbirth(module));
			Include(new DAD_CalculateAdmissionAge(module));
			Include(new DAD_DefaultProject101(module));
		}
    }
}
