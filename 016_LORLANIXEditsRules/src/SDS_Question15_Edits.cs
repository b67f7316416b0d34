/*
 * Builds eleven edits for this cEdits subclass, each with the given module and false. Apart from
 * SDS_ProjectField15_16_15_05, it has the same ten classes as SDS_Question14_Edits. Here the two
 * ProjectField12 edits come after the ProjectNumber and ON edits instead of first.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class SDS_Question15_Edits : cEdits
    {
        public SDS_Question15_Edits(IModule module)
        {
            Include(new SDS_ProjectField15_16_15_05(module, false));
            Include(new SDS_ProjectNumber_16_99_06(module, false));
            Include(new SDS_ON_ProjectField14_16_14_01(module, false));
            Include(new SDS_ProjectNumber_16_00_16(module, false));
            Include(new SDS_ProjectField12_16_12_70(module, false));
            Include(new SDS_ProjectField12_16_12_71(module, false));
            Include(new SDS_ProjectField13_16_13_05_B(module, false));
            Include(new SDS_ProjectField13_16_13_19(module, false));
            Include(new SDS_ProjectFields_16_13_04(module, false));
            Include(new SDS_ProjectFields_16_13_05_A(module, false));
            Include(new SDS_ProjectFields_16_13_05_B(module, false));
        }
    }
}
