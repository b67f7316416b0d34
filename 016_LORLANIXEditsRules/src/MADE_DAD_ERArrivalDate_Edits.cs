/*
 * Builds the ERArrivalDate cEdits group from ArrivalDateER_M04_61 rules A to E and
 * ArrivalTimeER_M04_62 D and E, each given the received module.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_ERArrivalDate_Edits : cEdits
    {
        public MADE_DAD_ERArrivalDate_Edits(IModule module)
        {
            Include(new MADE_DAD_ArrivalDateER_M04_61_A(module));
            Include(new MADE_DAD_ArrivalDateER_M04_61_B(module));
            Include(new MADE_DAD_ArrivalDateER_M04_61_C(module));
            Include(new MADE_DAD_ArrivalDateER_M04_61_D(module));
            Include(new MADE_DAD_ArrivalDateER_M04_61_E(module));
            // The D and E time rules are shared with the ERArrivalTime and AdmitDate groups.
            Include(new MADE_DAD_ArrivalTimeER_M04_62_D(module));
            Include(new MADE_DAD_ArrivalTimeER_M04_62_E(module));
        }
    }
}
