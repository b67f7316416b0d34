/*
 * Builds the DiagnosisCode cEdits group from AbstractType rules D and E and one ALC reason code
 * rule.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_DiagnosisCode_Edits : cEdits
    {
        public MADE_DAD_DiagnosisCode_Edits(IModule module)
        {
            Include(new MADE_DAD_AbstractType_M01_60_D(module));
            Include(new MADE_DAD_AbstractType_M01_60_E(module));
            // This is the only constructor call in these groups that takes a second argument. What
            // true selects is decided inside MADE_DAD_ALCReasonCode_M_08_65.
            Include(new MADE_DAD_ALCReasonCode_M_08_65(module, true));
        }
    }
}
