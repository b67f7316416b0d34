/*
 * Builds the question-17 edit set by passing new rule objects, all with the same module and false,
 * to Include. It opens with the five ProjectField17 rules, numbered 70 to 74, that every question
 * set starts with. These are followed by this question's own rule and the project-number and
 * project-field rules. This set includes the ON and AB rules, which none of the other question
 * sets list.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules;

public class DAD_Question17_Edits : cEdits
{
    /// <summary>
    /// Every rule here is constructed fresh, so none is shared with the other question sets that
    /// list the same types.
    /// </summary>
    public DAD_Question17_Edits(IModule module)
    {
        // These five rules, numbered 70 to 74, open every question set, always in this order.
        Include(new DAD_ProjectField17_16_17_70(module, false));
        Include(new DAD_ProjectField17_16_17_71(module, false));
        Include(new DAD_ProjectField17_16_17_72(module, false));
        Include(new DAD_ProjectField17_16_17_73(module, false));
        Include(new DAD_ProjectField17_16_17_74(module, false));
        // This is the only rule specific to question 17; question sets 18 to 20 put their own _05
        // rule in this slot.
        Include(new DAD_ProjectField17_16_17_05(module, false));
        Include(new DAD_ProjectNumber_16_99_06(module, false));
        // This ON rule appears only in the question-17 set.
        Include(new DAD_ON_ProjectField14_16_14_01(module, false));
        Include(new DAD_ProjectNumber_16_00_16(module, false));
        Include(new DAD_ProjectField13_16_13_05_B(module, false));
        Include(new DAD_ProjectField13_16_13_19(module, false));
        Include(new DAD_SK_ProjectField16_16_16_16(module, false));
        Include(new DAD_BC_ProjectField16_16_16_16(module, false));
        Include(new DAD_BC_ProjectField16_16_21(module, false));
        // This AB project-area rule also appears only here, among the question sets.
        Include(new DAD_AB_ProjectArea_16_16_05(module, false));
        Include(new DAD_BC_ProjectFields_101(module, false));
        Include(new DAD_ProjectFields_16_13_04(module, false));
        Include(new DAD_ProjectFields_16_13_05_A(module, false));
        Include(new DAD_ProjectFields_16_13_05_B(module, false));
        Include(new DAD_SK_ProjectField16_16_21(module, false));
        Include(new DAD_BC_Project225_TE16150001(module, false));
        Include(new DAD_SK_Project225_TE16150001(module, false));
    }
}
