/*
 * Builds the DischargeTime cEdits group from TotalLengthOfStay_MB D and E, the same pair AdmitTime
 * lists.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_DischargeTime_Edits : cEdits
    {
        public MADE_DAD_DischargeTime_Edits(IModule module)
        {
            Include(new MADE_DAD_TotalLengthOfStay_MB_D(module));
            Include(new MADE_DAD_TotalLengthOfStay_MB_E(module));
        }
    }
}
