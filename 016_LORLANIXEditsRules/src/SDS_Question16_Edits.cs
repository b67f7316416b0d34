/*
 * Builds eighteen edits for this cEdits subclass, each with the shared module and false, and
 * passes each to Include. It is the only Question grouping with SDS_ProjectField16_16_16_05, _70
 * and _71. Its ProjectField17 run leaves out _71.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class SDS_Question16_Edits : cEdits
    {
        public SDS_Question16_Edits(IModule module)
        {
            Include(new SDS_ProjectField16_16_16_05(module, false));
            Include(new SDS_ProjectField17_16_17_70(module, false));
            Include(new SDS_ProjectField17_16_17_72(module, false));
            Include(new SDS_ProjectField17_16_17_73(module, false));
            Include(new SDS_ProjectField17_16_17_74(module, false));
            // Unlike the Question14, 15 and 17 groupings, no SDS_ON_ProjectField14_16_14_01 edit
            // follows this one.
            Include(new SDS_ProjectNumber_16_99_06(module, false));
            Include(new SDS_ProjectNumber_16_00_16(module, false));
            Include(new SDS_ProjectField13_16_13_05_B(module, false));
            Include(new SDS_ProjectField13_16_13_19(module, false));
            Include(new SDS_ProjectField16_16_16_70(module, false));
            Include(new SDS_ProjectField16_16_16_71(module, false));
            Include(new SDS_BC_ProjectField16_16_16_16(module, false));
            Include(new SDS_BC_ProjectField16_16_21(module, false));
            Include(new SDS_ProjectFields_16_13_04(module, false));
            Include(new SDS_ProjectFields_16_13_05_A(module, false));
            Include(new SDS_ProjectFields_16_13_05_B(module, false));
            // The BC and SK Project225 pair ends every grouping from Question16 to Question20.
            Include(new SDS_BC_Project225_TE16150001(module, false));
            Include(new SDS_SK_Project225_TE16150001(module, false));

        }
    }
}
