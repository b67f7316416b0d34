/*
 * Builds the FirstStageTime cEdits group from M18_75 rules A and B. The B rule is also listed in
 * PatientService.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_FirstStageTime_Edits : cEdits
    {
        public MADE_DAD_FirstStageTime_Edits(IModule module)
        {
            Include(new MADE_DAD_StartFirstStageTime_M18_75_A(module));
            Include(new MADE_DAD_StartFirstStageTime_M18_75_B(module));
        }
    }
}
