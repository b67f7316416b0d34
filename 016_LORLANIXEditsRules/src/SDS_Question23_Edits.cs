/*
 * Builds eleven edits with the shared module and false, pairing SDS_ProjectField23_16_23_05 with
 * SDS_ProjectField23_16_23_05_B. The _B edit reappears in SDS_Question24_Edits, just as the
 * Question21 and 22 groupings share SDS_ProjectField21_16_21_05_B.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class SDS_Question23_Edits : cEdits
    {
        public SDS_Question23_Edits(IModule module)
        {
            Include(new SDS_ProjectField17_16_17_70(module, false));
            Include(new SDS_ProjectField17_16_17_71(module, false));
            Include(new SDS_ProjectField17_16_17_72(module, false));
            Include(new SDS_ProjectField17_16_17_73(module, false));
            Include(new SDS_ProjectField17_16_17_74(module, false));
            Include(new SDS_ProjectField23_16_23_05(module, false));
            Include(new SDS_ProjectField23_16_23_05_B(module, false));
            Include(new SDS_ProjectNumber_16_99_06(module, false));
            Include(new SDS_ProjectNumber_16_00_16(module, false));
            Include(new SDS_ProjectFields_16_13_05_A(module, false));
            Include(new SDS_ProjectFields_16_13_05_B(module, false));
        }
    }
}
