/*
 * Builds eleven edits with the shared module and false. These are the nine classes common to
 * Questions 21 through 24, SDS_ProjectField23_16_23_05_B (shared with the Question23 grouping),
 * and SDS_ProjectField24_16_24_05, which only this grouping includes.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class SDS_Question24_Edits : cEdits
    {
        public SDS_Question24_Edits(IModule module)
        {
            Include(new SDS_ProjectField17_16_17_70(module, false));
            Include(new SDS_ProjectField17_16_17_71(module, false));
            Include(new SDS_ProjectField17_16_17_72(module, false));
            Include(new SDS_ProjectField17_16_17_73(module, false));
            Include(new SDS_ProjectField17_16_17_74(module, false));
            Include(new SDS_ProjectField23_16_23_05_B(module, false));
            Include(new SDS_ProjectField24_16_24_05(module, false));
            Include(new SDS_ProjectNumber_16_99_06(module, false));
            Include(new SDS_ProjectNumber_16_00_16(module, false));
            Include(new SDS_ProjectFields_16_13_05_A(module, false));
            Include(new SDS_ProjectFields_16_13_05_B(module, false));
        }
    }
}
