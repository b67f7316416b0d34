/*
 * Builds eighteen edits, each with the given module and false, and passes each to Include. It has
 * the full SDS_ProjectField17_16_17_70 to _74 run plus SDS_ProjectField17_16_17_05. From
 * Question16 onward, it is the only grouping that includes SDS_ON_ProjectField14_16_14_01.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class SDS_Question17_Edits : cEdits
    {
        public SDS_Question17_Edits(IModule module)
        {
            // This five-edit ProjectField17 run, _70 through _74, opens every grouping from
            // Question17 to Question24.
            Include(new SDS_ProjectField17_16_17_70(module, false));
            Include(new SDS_ProjectField17_16_17_71(module, false));
            Include(new SDS_ProjectField17_16_17_72(module, false));
            Include(new SDS_ProjectField17_16_17_73(module, false));
            Include(new SDS_ProjectField17_16_17_74(module, false));
            Include(new SDS_ProjectField17_16_17_05(module, false));
            Include(new SDS_ProjectNumber_16_99_06(module, false));
            // Dropping this line would make the list match SDS_Question18_Edits except for the
            // sixth slot.
            Include(new SDS_ON_ProjectField14_16_14_01(module, false));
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
