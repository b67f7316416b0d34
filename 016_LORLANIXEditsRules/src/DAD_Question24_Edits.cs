/*
 * Builds the question-24 edit set from sixteen new rules, each passed to Include with the same
 * module. It follows the question-21 layout with the 70 to 74 block, two question rules, and the
 * project-number, NS and closing project-field rules. Only the NS 21_16_B rule is built with true.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules;

public class DAD_Question24_Edits : cEdits
{
    public DAD_Question24_Edits(IModule module)
    {
        Include(new DAD_ProjectField17_16_17_70(module, false));
        Include(new DAD_ProjectField17_16_17_71(module, false));
        Include(new DAD_ProjectField17_16_17_72(module, false));
        Include(new DAD_ProjectField17_16_17_73(module, false));
        Include(new DAD_ProjectField17_16_17_74(module, false));
        // The 23_05_B rule type shared with question 23 precedes this question's own 24_05 rule.
        Include(new DAD_ProjectField23_16_23_05_B(module, false));
        Include(new DAD_ProjectField24_16_24_05(module, false));
        Include(new DAD_ProjectNumber_16_99_06(module, false));
        Include(new DAD_ProjectNumber_16_00_16(module, false));
        Include(new DAD_NS_ProjectField1_16_02_16(module, false));
        Include(new DAD_NS_ProjectField21_16_21_06(module, false));
        Include(new DAD_NS_ProjectField21_16_21_16(module, false));
        // This is the only rule in this set built with true, as in the other sets from question 21
        // on.
        Include(new DAD_NS_ProjectField21_16_21_16_B(module, true));
        // These closing rules match the end of each of questions 21 to 23.
        Include(new DAD_BC_ProjectFields_101(module, false));
        Include(new DAD_ProjectFields_16_13_05_A(module, false));
        Include(new DAD_ProjectFields_16_13_05_B(module, false));
    }
}
