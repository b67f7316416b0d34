/*
 * Builds eleven edits with the shared module and false. It takes SDS_ProjectField21_16_21_05_B
 * from the Question21 grouping and adds SDS_ProjectField22_16_22_05. The other nine classes are
 * common to Questions 21 through 24.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class SDS_Question22_Edits : cEdits
    {
        public SDS_Question22_Edits(IModule module)
        {
            Include(new SDS_ProjectField17_16_17_70(module, false));
            Include(new SDS_ProjectField17_16_17_71(module, false));
            Include(new SDS_ProjectField17_16_17_72(module, false));
            Include(new SDS_ProjectField17_16_17_73(module, false));
            Include(new SDS_ProjectField17_16_17_74(module, false));
            Include(new SDS_ProjectField21_16_21_05_B(module, false));
            Include(new SDS_ProjectField22_16_22_05(module, false));
            Include(new SDS_ProjectNumber_16_99_06(module, false));
            Include(new SDS_ProjectNumber_16_00_16(module, false));
            Include(new SDS_ProjectFields_16_13_05_A(module, false));
            Include(new SDS_ProjectFields_16_13_05_B(module, false));
        }
    }
}
