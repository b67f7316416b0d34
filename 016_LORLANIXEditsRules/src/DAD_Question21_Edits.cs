/*
 * Builds the question-21 edit set from sixteen new rules, each passed to Include with the same
 * module. It uses the shorter layout shared by questions 21 to 24: the 70 to 74 block, two
 * question rules and the project-number rules. These are followed by four NS rules and three
 * closing project-field rules. Only the NS 21_16_B rule is built with true.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules;

public class DAD_Question21_Edits : cEdits
{
    public DAD_Question21_Edits(IModule module)
    {
        Include(new DAD_ProjectField17_16_17_70(module, false));
        Include(new DAD_ProjectField17_16_17_71(module, false));
        Include(new DAD_ProjectField17_16_17_72(module, false));
        Include(new DAD_ProjectField17_16_17_73(module, false));
        Include(new DAD_ProjectField17_16_17_74(module, false));
        // Question 21 has two own rules, 21_05 and 21_05_B. Question 22 reuses the _B rule type.
        Include(new DAD_ProjectField21_16_21_05(module, false));
        Include(new DAD_ProjectField21_16_21_05_B(module, false));
        Include(new DAD_ProjectNumber_16_99_06(module, false));
        Include(new DAD_ProjectNumber_16_00_16(module, false));
        Include(new DAD_NS_ProjectField1_16_02_16(module, false));
        Include(new DAD_NS_ProjectField21_16_21_06(module, false));
        Include(new DAD_NS_ProjectField21_16_21_16(module, false));
        // This is the only call in this set that passes true; questions 22 to 24 do the same for
        // this rule.
        Include(new DAD_NS_ProjectField21_16_21_16_B(module, true));
        // The BC 101 rule and the two 16_13_05 rules close each of questions 21 to 24, in this
        // order.
        Include(new DAD_BC_ProjectFields_101(module, false));
        Include(new DAD_ProjectFields_16_13_05_A(module, false));
        Include(new DAD_ProjectFields_16_13_05_B(module, false));
    }
}
