/*
 * Builds the question-18 edit set from new rules, each given the same module and false. It shares
 * the opening 70 to 74 rules and most project-field rules with questions 17, 19 and 20. It differs
 * by using its own _05 rule and adding three NS rules in place of the ON and AB rules of question
 * 17.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules;

public class DAD_Question18_Edits : cEdits
{
    /// <summary>
    /// Each call makes a separate rule object, even for types that other question sets also
    /// include.
    /// </summary>
    public DAD_Question18_Edits(IModule module)
    {
        // This is the common opening block, in the same order as in every question set.
        Include(new DAD_ProjectField17_16_17_70(module, false));
        Include(new DAD_ProjectField17_16_17_71(module, false));
        Include(new DAD_ProjectField17_16_17_72(module, false));
        Include(new DAD_ProjectField17_16_17_73(module, false));
        Include(new DAD_ProjectField17_16_17_74(module, false));
        // This is the question-18 specific rule, in the slot each of questions 17 to 20 fills with
        // its own _05 rule.
        Include(new DAD_ProjectField18_16_18_05(module, false));
        Include(new DAD_ProjectNumber_16_99_06(module, false));
        Include(new DAD_ProjectNumber_16_00_16(module, false));
        Include(new DAD_ProjectField13_16_13_05_B(module, false));
        Include(new DAD_ProjectField13_16_13_19(module, false));
        Include(new DAD_SK_ProjectField16_16_16_16(module, false));
        Include(new DAD_BC_ProjectField16_16_16_16(module, false));
        Include(new DAD_BC_ProjectField16_16_21(module, false));
        // These NS rules, which follow the BC 16_21 rule, also appear in questions 19 and 20 but
        // not in question 17.
        Include(new DAD_NS_ProjectField1_16_01_16(module, false));
        Include(new DAD_NS_ProjectField1_16_18_06(module, false));
        Include(new DAD_NS_ProjectField1_16_18_16(module, false));
        // The rules from here to the end are the same, in the same order, as the closing rules of
        // questions 17, 19 and 20.
        Include(new DAD_BC_ProjectFields_101(module, false));
        Include(new DAD_ProjectFields_16_13_04(module, false));
        Include(new DAD_ProjectFields_16_13_05_A(module, false));
        Include(new DAD_ProjectFields_16_13_05_B(module, false));
        Include(new DAD_SK_ProjectField16_16_21(module, false));
        Include(new DAD_BC_Project225_TE16150001(module, false));
        Include(new DAD_SK_Project225_TE16150001(module, false));
    }
}
