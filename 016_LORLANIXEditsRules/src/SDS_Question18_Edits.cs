/*
 * Builds seventeen edits, each with the shared module and false. The list is SDS_Question17_Edits
 * with SDS_ProjectField18_16_18_05 replacing SDS_ProjectField17_16_17_05 and without
 * SDS_ON_ProjectField14_16_14_01.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class SDS_Question18_Edits : cEdits
    {
        public SDS_Question18_Edits(IModule module)
        {
            Include(new SDS_ProjectField17_16_17_70(module, false));
            Include(new SDS_ProjectField17_16_17_71(module, false));
            Include(new SDS_ProjectField17_16_17_72(module, false));
            Include(new SDS_ProjectField17_16_17_73(module, false));
            Include(new SDS_ProjectField17_16_17_74(module, false));
            // Only this class is unique to the grouping. The other sixteen appear, in the same
            // order, in the Question19 and Question20 groupings.
            Include(new SDS_ProjectField18_16_18_05(module, false));
            Include(new SDS_ProjectNumber_16_99_06(module, false));
            Include(new SDS_ProjectNumber_16_00_16(module, false));
            Include(new SDS_ProjectField13_16_13_05_B(module, false));
            Include(new SDS_ProjectField13_16_13_19(module, false));
            Include(new SDS_BC_ProjectField16_16_16_16(module, false));
            Include(new SDS_BC_ProjectField16_16_21(module, false));
            Include(new SDS_ProjectFields_16_13_04(module, false));
            Include(new SDS_ProjectFields_16_13_05_A(module, false));
            Include(new SDS_ProjectFields_16_13_05_B(module, false));
            Include(new SDS_BC_Project225_TE16150001(module, false));
            Include(new SDS_SK_Project225_TE16150001(module, false));
        }
    }
}
