/*
 * Builds the ERArrivalTime cEdits group from ArrivalTimeER_M04_62 rules A to E and
 * ArrivalDateER_M04_61_E.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_ERArrivalTime_Edits : cEdits
    {
        public MADE_DAD_ERArrivalTime_Edits(IModule module)
        {
            Include(new MADE_DAD_ArrivalTimeER_M04_62_A(module));
            Include(new MADE_DAD_ArrivalTimeER_M04_62_B(module));
            Include(new MADE_DAD_ArrivalTimeER_M04_62_C(module));
            Include(new MADE_DAD_ArrivalTimeER_M04_62_D(module));
            Include(new MADE_DAD_ArrivalTimeER_M04_62_E(module));
            // ArrivalDateER E is listed in the ERArrivalDate, AdmitDate and AdmitTime groups as
            // well.
            Include(new MADE_DAD_ArrivalDateER_M04_61_E(module));
        }
    }
}
