/*
 * Builds the question-20 edit set from new rule objects, all constructed with the same module and
 * false and passed to Include. Its layout matches questions 18 and 19. It has the 70 to 74 opening
 * block and this question's _05 rule. These are followed by the project-number, ProjectField13, BC
 * and SK rules, then the NS rules and closing project-field rules.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules;

public class DAD_Question20_Edits : cEdits
{
    /// <summary>
    /// Rules are built per set, so changing one constructor call here leaves the other question
    /// sets unaffected.
    /// </summary>
    public DAD_Question20_Edits(IModule module)
    {
        // This is the shared opening block, in the same order as in every question set.
        Include(new DAD_ProjectField17_16_17_70(module, false));
        Include(new DAD_ProjectField17_16_17_71(module, false));
        Include(new DAD_ProjectField17_16_17_72(module, false));
        Include(new DAD_ProjectField17_16_17_73(module, false));
        Include(new DAD_ProjectField17_16_17_74(module, false));
        // This is the question-20 specific rule, in the slot questions 17 to 19 fill with their
        // own _05 rule.
        Include(new DAD_ProjectField20_16_20_05(module, false));
        Include(new DAD_ProjectNumber_16_99_06(module, false));
        Include(new DAD_ProjectNumber_16_00_16(module, false));
        Include(new DAD_ProjectField13_16_13_05_B(module, false));
        Include(new DAD_ProjectField13_16_13_19(module, false));
        Include(new DAD_SK_ProjectField16_16_16_16(module, false));
        Include(new DAD_BC_ProjectField16_16_16_16(module, false));
        Include(new DAD_BC_ProjectField16_16_21(module, false));
        // The NS rules, which follow the BC 16_21 rule, also appear in questions 18 and 19.
        Include(new DAD_NS_ProjectField1_16_01_16(module, false));
        Include(new DAD_NS_ProjectField1_16_18_06(module, false));
        Include(new DAD_NS_ProjectField1_16_18_16(module, false));
        Include(new DAD_NS_ProjectField1_16_18_16(module, false));
        // The closing rules match those of questions 17 to 19.
        Include(new DAD_BC_ProjectFields_101(module, false));
        Include(new DAD_ProjectFields_16_13_04(module, false));
        Include(new DAD_ProjectFields_16_13_05_A(module, false));
        Include(new DAD_ProjectFields_16_13_05_B(module, false));
        Include(new DAD_SK_ProjectField16_16_21(module, false));
        Include(new DAD_BC_Project225_TE16150001(module, false));
        Include(new DAD_SK_Project225_TE16150001(module, false));
    }
}
