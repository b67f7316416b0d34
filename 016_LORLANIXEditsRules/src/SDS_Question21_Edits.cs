/*
 * Builds eleven edits with the given module and false: the ProjectField17 run,
 * SDS_ProjectField21_16_21_05 and its _B variant, the two ProjectNumber edits, and
 * SDS_ProjectFields_16_13_05_A and _B. The _B variant is also in SDS_Question22_Edits.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class SDS_Question21_Edits : cEdits
    {
        public SDS_Question21_Edits(IModule module)
        {
            Include(new SDS_ProjectField17_16_17_70(module, false));
            Include(new SDS_ProjectField17_16_17_71(module, false));
            Include(new SDS_ProjectField17_16_17_72(module, false));
            Include(new SDS_ProjectField17_16_17_73(module, false));
            Include(new SDS_ProjectField17_16_17_74(module, false));
            Include(new SDS_ProjectField21_16_21_05(module, false));
            Include(new SDS_ProjectField21_16_21_05_B(module, false));
            Include(new SDS_ProjectNumber_16_99_06(module, false));
            Include(new SDS_ProjectNumber_16_00_16(module, false));
            Include(new SDS_ProjectFields_16_13_05_A(module, false));
            Include(new SDS_ProjectFields_16_13_05_B(module, false));
        }
    }
}
