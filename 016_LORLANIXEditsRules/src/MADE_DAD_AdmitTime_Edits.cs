/*
 * Builds the AdmitTime cEdits group from five rules, each given the received module. Every one of
 * these rules is also listed in the AdmitDate group.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_AdmitTime_Edits : cEdits
    {
        public MADE_DAD_AdmitTime_Edits(IModule module)
        {
            Include(new MADE_DAD_TotalLengthOfStay_MB_D(module));
            Include(new MADE_DAD_TotalLengthOfStay_MB_E(module));
            Include(new MADE_DAD_ArrivalDateER_M04_61_E(module));
            Include(new MADE_DAD_ArrivalTimeER_M04_62_D(module));
            Include(new MADE_DAD_ArrivalTimeER_M04_62_E(module));
        }
    }
}
