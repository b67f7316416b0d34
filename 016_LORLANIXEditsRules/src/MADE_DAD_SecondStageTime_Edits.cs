/*
 * Builds the SecondStageTime cEdits group from M18_77 rules A and B. The B rule also appears in
 * PatientService.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_SecondStageTime_Edits : cEdits
    {
        public MADE_DAD_SecondStageTime_Edits(IModule module)
        {
            Include(new MADE_DAD_StartSecondStageTime_M18_77_A(module));
            Include(new MADE_DAD_StartSecondStageTime_M18_77_B(module));
        }
    }
}
