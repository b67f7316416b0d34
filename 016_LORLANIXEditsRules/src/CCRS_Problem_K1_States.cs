/*
 * Builds named sets of edit-rule objects, one cStates subclass per questionnaire item or item
 * group, each filled in its constructor from an IModule. Every constructor creates new rule
 * instances, gives each the same module and the flag false, and passes them to the inherited
 * Include method in the order written. Sets named "all" hold the group-level rule and then every
 * sub-item rule, while most per-item sets pair that group rule with their own item. Some sets also
 * pull in rules from another item, such as the intake, pressure-ulcer, comatose and
 * medication-days rules, so that linked items are built together. Each States object makes its own
 * rule instances, so no rule object is shared between two sets.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    /// <summary>
    /// The K1 group set holds four rules: the aggregate K1all rule first, then K1a, K1b and K1c.
    /// Adding a K1 sub-item means adding an Include here as well as writing a matching per-item set
    /// shaped like the three that follow.
    /// </summary>
    public class CCRS_Problem_K1all_States : cStates // In Interface.
    {
        /// <summary>
        /// The module argument is passed on unchanged to each rule constructor; nothing here checks
        /// it for null, so a null module goes straight into every rule and then to Include.
        /// </summary>
        public CCRS_Problem_K1all_States(IModule module)
        {
            Include(new CCRS_Problem_K1all(module, false)); 
            Include(new CCRS_Problem_K1a(module, false)); 
            Include(new CCRS_Problem_K1b(module, false)); 
            Include(new CCRS_Problem_K1c(module, false));
        }
    }

    /// <summary>
    /// Per-item set for K1a, holding the group rule K1all and only the K1a rule, so K1b and K1c are
    /// left out. The K1b and K1c sets below have the same two-rule shape and differ only in the
    /// second rule.
    /// </summary>
    public class CCRS_Problem_K1a_States : cStates // In Interface.
    {
        public CCRS_Problem_K1a_States(IModule module)
        {
            // The group rule goes first in each per-item set, so it comes before the item rule in
            // the Include sequence; new per-item sets follow this order to match the rest of the
            // file.
            Include(new CCRS_Problem_K1all(module, false));
            Include(new CCRS_Problem_K1a(module, false)); // To show code in open mode.
        }
    }

    /// <summary>
    /// Two-rule set for K1b, built the same way as the K1a set: group rule, then item rule.
    /// </summary>
    public class CCRS_Problem_K1b_States : cStates // In Interface.
    {
        public CCRS_Problem_K1b_States(IModule module)
        {
            Include(new CCRS_Problem_K1all(module, false));
            Include(new CCRS_Problem_K1b(module, false)); // To show code in open mode.
        }
    }

    /// <summary>
    /// Two-rule set for K1c, built the same way as the K1a and K1b sets.
    /// </summary>
    public class CCRS_Problem_K1c_States : cStates // In Interface.
    {
        public CCRS_Problem_K1c_States(IModule module)
        {
            Include(new CCRS_Problem_K1all(module, false));
            Include(new CCRS_Problem_K1c(module, false)); // To show code in open mode.
        }
    }

    // Height.
    public class CCRS_Height_K2a_States : cStates // In Interface.
    {
        /// <summary>
        /// The height set holds a single rule and no group rule; no K2 aggregate rule is used
        /// anywhere in this file, so neither K2 set has a group-level partner.
        /// </summary>
        public CCRS_Height_K2a_States(IModule module)
        {
            Include(new CCRS_Height_K2a(module, false));
        }
    }

    // Weight.
    public class CCRS_Weight_K2b_States : cStates // In Interface.
    {
        /// <summary>
        /// The weight set also holds only its own rule, so the two K2 items are built separately,
        /// with no rule from one appearing in the other.
        /// </summary>
        public CCRS_Weight_K2b_States(IModule module)
        {
            Include(new CCRS_Weight_K2b(module, false));
        }
    }

    // Weight Loss.
    public class CCRS_WeightLoss_K3a_FA_States : cStates // In Interface.
    {
        /// <summary>
        /// Weight loss has two separate sets, FA and QA, each holding only its own variant of the
        /// K3a rule; neither set includes the other variant.
        /// </summary>
        public CCRS_WeightLoss_K3a_FA_States(IModule module)
        {
            Include(new CCRS_WeightLoss_K3a_FA(module, false));
        }
    }

    /// <summary>
    /// The QA counterpart of the set above; like it, it holds exactly one rule and no group rule.
    /// </summary>
    public class CCRS_WeightLoss_K3a_QA_States : cStates // In Interface.
    {
        public CCRS_WeightLoss_K3a_QA_States(IModule module)
        {
            Include(new CCRS_WeightLoss_K3a_QA(module, false));
        }
    }

    // Weight Gain.
    public class CCRS_WeightGain_K3b_FA_States : cStates // In Interface.
    {
        /// <summary>
        /// Weight gain follows the weight-loss pattern: FA and QA variants of K3b, each in its own
        /// one-rule set with no link to the K3a sets.
        /// </summary>
        public CCRS_WeightGain_K3b_FA_States(IModule module)
        {
            Include(new CCRS_WeightGain_K3b_FA(module, false));
        }
    }

    public class CCRS_WeightGain_K3b_QA_States : cStates // In Interface.
    {
        /// <summary>
        /// The QA variant of the K3b rule, built alone in the same way as the FA variant above.
        /// </summary>
        public CCRS_WeightGain_K3b_QA_States(IModule module)
        {
            Include(new CCRS_WeightGain_K3b_QA(module, false));
        }
    }

    // Not Eating/Being Fed.
    public class CCRS_NutritionalProblems_K4all_States : cStates // In Interface.
    {
        /// <summary>
        /// The K4 group set: K4all, then K4a, K4b and K4c, four rules in all, the same shape as the
        /// K1 group set.
        /// </summary>
        public CCRS_NutritionalProblems_K4all_States(IModule module)
        {
            Include(new CCRS_NutritionalProblems_K4all(module, false));
            Include(new CCRS_NutritionalProblems_K4a(module, false));
            Include(new CCRS_NutritionalProblems_K4b(module, false));
            Include(new CCRS_NutritionalProblems_K4c(module, false));
        }
    }

    /// <summary>
    /// Per-item set for K4a with the K4 group rule in front; the K4b and K4c sets below differ only
    /// in their second rule.
    /// </summary>
    public class CCRS_NutritionalProblems_K4a_States : cStates // In Interface.
    {
        public CCRS_NutritionalProblems_K4a_States(IModule module)
        {
            Include(new CCRS_NutritionalProblems_K4all(module, false));
            Include(new CCRS_NutritionalProblems_K4a(module, false));
        }
    }

    /// <summary>
    /// Group rule plus K4b only; K4a and K4c are not part of this set.
    /// </summary>
    public class CCRS_NutritionalProblems_K4b_States : cStates // In Interface.
    {
        public CCRS_NutritionalProblems_K4b_States(IModule module)
        {
            Include(new CCRS_NutritionalProblems_K4all(module, false));
            Include(new CCRS_NutritionalProblems_K4b(module, false));
        }
    }

    /// <summary>
    /// Group rule plus K4c only, which completes the three K4 per-item sets.
    /// </summary>
    public class CCRS_NutritionalProblems_K4c_States : cStates // In Interface.
    {
        public CCRS_NutritionalProblems_K4c_States(IModule module)
        {
            Include(new CCRS_NutritionalProblems_K4all(module, false));
            Include(new CCRS_NutritionalProblems_K4c(module, false));
        }
    }

    // Non-Nutritional Approaches & Intake.
    public class CCRS_NutritionalApproaches_K5all_States : cStates // In Interface.
    {
        /// <summary>
        /// The K5 group set is the largest set in section K: K5all, all eight sub-items K5a to K5h,
        /// and then both intake rules K6a and K6b, eleven rules in total. Of the "all" sets in this
        /// file it is the only one that also takes in rules from a different item number.
        /// </summary>
        public CCRS_NutritionalApproaches_K5all_States(IModule module)
        {
            Include(new CCRS_NutritionalApproaches_K5all(module, false));
            Include(new CCRS_NutritionalApproaches_K5a(module, false));
            Include(new CCRS_NutritionalApproaches_K5b(module, false));
            Include(new CCRS_NutritionalApproaches_K5c(module, false));
            Include(new CCRS_NutritionalApproaches_K5d(module, false));
            Include(new CCRS_NutritionalApproaches_K5e(module, false));
            Include(new CCRS_NutritionalApproaches_K5f(module, false));
            Include(new CCRS_NutritionalApproaches_K5g(module, false));
            Include(new CCRS_NutritionalApproaches_K5h(module, false));
            // The two intake rules come after every K5 rule, the same position they have in the
            // K5a and K5b sets below, where they follow the group and item pair.
            Include(new CCRS_Intake_K6a(module, false));
            Include(new CCRS_Intake_K6b(module, false));
        }
    }

    /// <summary>
    /// Four rules: the K5 group rule, K5a, then both intake rules. Among the K5 per-item sets, only
    /// K5a and K5b add the intake rules; K5c through K5h keep to two rules each.
    /// </summary>
    public class CCRS_NutritionalApproaches_K5a_States : cStates // In Interface.
    {
        public CCRS_NutritionalApproaches_K5a_States(IModule module)
        {
            Include(new CCRS_NutritionalApproaches_K5all(module, false));
            Include(new CCRS_NutritionalApproaches_K5a(module, false));
            // Because referenced by intake...
            Include(new CCRS_Intake_K6a(module, false));
            // Both K6a and K6b are needed here, not just one; removing either would leave this set
            // with only one of the two intake rules that the K5 group set carries.
            Include(new CCRS_Intake_K6b(module, false));
        }
    }

    /// <summary>
    /// Same four-rule layout as the K5a set: group rule, K5b, then K6a and K6b in that order.
    /// </summary>
    public class CCRS_NutritionalApproaches_K5b_States : cStates // In Interface.
    {
        public CCRS_NutritionalApproaches_K5b_States(IModule module)
        {
            Include(new CCRS_NutritionalApproaches_K5all(module, false));
            Include(new CCRS_NutritionalApproaches_K5b(module, false));
            // Because referenced by intake...
            Include(new CCRS_Intake_K6a(module, false));
            Include(new CCRS_Intake_K6b(module, false));
        }
    }

    /// <summary>
    /// From K5c on, the per-item sets go back to the plain two-rule form of group rule and item
    /// rule, with no intake rules.
    /// </summary>
    public class CCRS_NutritionalApproaches_K5c_States : cStates // In Interface.
    {
        public CCRS_NutritionalApproaches_K5c_States(IModule module)
        {
            Include(new CCRS_NutritionalApproaches_K5all(module, false));
            Include(new CCRS_NutritionalApproaches_K5c(module, false));
        }
    }

    /// <summary>
    /// Two-rule set for K5d: the K5 group rule, then K5d.
    /// </summary>
    public class CCRS_NutritionalApproaches_K5d_States : cStates // In Interface.
    {
        public CCRS_NutritionalApproaches_K5d_States(IModule module)
        {
            Include(new CCRS_NutritionalApproaches_K5all(module, false));
            Include(new CCRS_NutritionalApproaches_K5d(module, false));
        }
    }

    /// <summary>
    /// Two-rule set for K5e in the same form.
    /// </summary>
    public class CCRS_NutritionalApproaches_K5e_States : cStates // In Interface.
    {
        public CCRS_NutritionalApproaches_K5e_States(IModule module)
        {
            Include(new CCRS_NutritionalApproaches_K5all(module, false));
            Include(new CCRS_NutritionalApproaches_K5e(module, false));
        }
    }

    /// <summary>
    /// Two-rule set for K5f in the same form.
    /// </summary>
    public class CCRS_NutritionalApproaches_K5f_States : cStates // In Interface.
    {
        public CCRS_NutritionalApproaches_K5f_States(IModule module)
        {
            Include(new CCRS_NutritionalApproaches_K5all(module, false));
            Include(new CCRS_NutritionalApproaches_K5f(module, false));
        }
    }

    /// <summary>
    /// Two-rule set for K5g in the same form.
    /// </summary>
    public class CCRS_NutritionalApproaches_K5g_States : cStates // In Interface.
    {
        public CCRS_NutritionalApproaches_K5g_States(IModule module)
        {
            Include(new CCRS_NutritionalApproaches_K5all(module, false));
            Include(new CCRS_NutritionalApproaches_K5g(module, false));
        }
    }

    /// <summary>
    /// Two-rule set for K5h, the last of the eight K5 sub-items also listed in the group set.
    /// </summary>
    public class CCRS_NutritionalApproaches_K5h_States : cStates // In Interface.
    {
        public CCRS_NutritionalApproaches_K5h_States(IModule module)
        {
            Include(new CCRS_NutritionalApproaches_K5all(module, false));
            Include(new CCRS_NutritionalApproaches_K5h(module, false));
        }
    }

    /// <summary>
    /// The K6a set puts its own intake rule first and then K5a and K5b, but not K5all, so unlike
    /// the K5 per-item sets it has no group-level K5 rule. The link runs both ways: the K5a and K5b
    /// sets include the intake rules, and the intake sets include K5a and K5b, so a change on one
    /// side must be checked against the other.
    /// </summary>
    public class CCRS_Intake_K6a_States : cStates // In Interface.
    {
        public CCRS_Intake_K6a_States(IModule module)
        {
            Include(new CCRS_Intake_K6a(module, false));
            // Included because of special rule requiring one of three nutritional methods before K6 can be completed.
            Include(new CCRS_NutritionalApproaches_K5a(module, false));
            Include(new CCRS_NutritionalApproaches_K5b(module, false));
        }
    }

    /// <summary>
    /// Same three-rule layout as the K6a set: the intake rule K6b, then K5a and K5b, with no K5
    /// group rule.
    /// </summary>
    public class CCRS_Intake_K6b_States : cStates // In Interface.
    {
        public CCRS_Intake_K6b_States(IModule module)
        {
            Include(new CCRS_Intake_K6b(module, false));
            // Included because of special rule requiring one of three nutritional methods before K6 can be completed.
            Include(new CCRS_NutritionalApproaches_K5a(module, false));
            Include(new CCRS_NutritionalApproaches_K5b(module, false));
        }
    }

    // End-Stage Disease Oral Hygiene.
    public class CCRS_OralStatus_L1all_States : cStates // In Interface.
    {
        /// <summary>
        /// The L1 group set holds seven rules: L1all, then the six sub-items L1a to L1f in letter
        /// order.
        /// </summary>
        public CCRS_OralStatus_L1all_States(IModule module)
        {
            Include(new CCRS_OralStatus_L1all(module, false));
            Include(new CCRS_OralStatus_L1a(module, false));
            Include(new CCRS_OralStatus_L1b(module, false));
            Include(new CCRS_OralStatus_L1c(module, false));
            Include(new CCRS_OralStatus_L1d(module, false));
            Include(new CCRS_OralStatus_L1e(module, false));
            Include(new CCRS_OralStatus_L1f(module, false));
        }
    }

    /// <summary>
    /// Per-item set for L1a with the L1 group rule in front, matching the two-rule shape used by
    /// the K1 and K4 per-item sets.
    /// </summary>
    public class CCRS_OralStatus_L1a_States : cStates // In Interface.
    {
        public CCRS_OralStatus_L1a_States(IModule module)
        {
            Include(new CCRS_OralStatus_L1all(module, false));
            Include(new CCRS_OralStatus_L1a(module, false));
        }
    }

    /// <summary>
    /// Group rule plus L1b only.
    /// </summary>
    public class CCRS_OralStatus_L1b_States : cStates // In Interface.
    {
        public CCRS_OralStatus_L1b_States(IModule module)
        {
            Include(new CCRS_OralStatus_L1all(module, false));
            Include(new CCRS_OralStatus_L1b(module, false));
        }
    }

    /// <summary>
    /// Group rule plus L1c only.
    /// </summary>
    public class CCRS_OralStatus_L1c_States : cStates // In Interface.
    {
        public CCRS_OralStatus_L1c_States(IModule module)
        {
            Include(new CCRS_OralStatus_L1all(module, false));
            Include(new CCRS_OralStatus_L1c(module, false));
        }
    }

    /// <summary>
    /// Group rule plus L1d only.
    /// </summary>
    public class CCRS_OralStatus_L1d_States : cStates // In Interface.
    {
        public CCRS_OralStatus_L1d_States(IModule module)
        {
            Include(new CCRS_OralStatus_L1all(module, false));
            Include(new CCRS_OralStatus_L1d(module, false));
        }
    }

    /// <summary>
    /// Group rule plus L1e only.
    /// </summary>
    public class CCRS_OralStatus_L1e_States : cStates // In Interface.
    {
        public CCRS_OralStatus_L1e_States(IModule module)
        {
            Include(new CCRS_OralStatus_L1all(module, false));
            Include(new CCRS_OralStatus_L1e(module, false));
        }
    }

    /// <summary>
    /// Group rule plus L1f only, the last of the six L1 per-item sets.
    /// </summary>
    public class CCRS_OralStatus_L1f_States : cStates // In Interface.
    {
        public CCRS_OralStatus_L1f_States(IModule module)
        {
            Include(new CCRS_OralStatus_L1all(module, false));
            Include(new CCRS_OralStatus_L1f(module, false));
        }
    }

    /// <summary>
    /// The M1a set has no group rule, because no M1 aggregate rule is used in this file; instead it
    /// puts its item rule first and adds both pressure-ulcer rules M2a and M2b. All four M1 sets
    /// share this three-rule layout.
    /// </summary>
    public class CCRS_Ulcers_M1a_States : cStates // In Interface.
    {
        public CCRS_Ulcers_M1a_States(IModule module)
        {
            // The item rule is included before the M2 rules, the reverse of the per-item sets
            // elsewhere in the file, where the shared rule comes first.
            Include(new CCRS_Ulcers_M1a(module, false));
            // Added because rules Affected by... too complicated to handle rules for both M2a and M2b.  Was originally parent of both but the "all..." rules were not allowed.
            Include(new CCRS_PressureUlcer_M2a(module, false));
            Include(new CCRS_PressureUlcer_M2b(module, false));
        }
    }

    /// <summary>
    /// Same layout for M1b: its own rule, then M2a and M2b.
    /// </summary>
    public class CCRS_Ulcers_M1b_States : cStates // In Interface.
    {
        public CCRS_Ulcers_M1b_States(IModule module)
        {
            Include(new CCRS_Ulcers_M1b(module, false));
            // Added because rules Affected by... too complicated to handle rules for both M2a and M2b.  Was originally parent of both but the "all..." rules were not allowed.
            Include(new CCRS_PressureUlcer_M2a(module, false));
            Include(new CCRS_PressureUlcer_M2b(module, false));
        }
    }

    /// <summary>
    /// Same layout for M1c: its own rule, then M2a and M2b.
    /// </summary>
    public class CCRS_Ulcers_M1c_States : cStates // In Interface.
    {
        public CCRS_Ulcers_M1c_States(IModule module)
        {
            Include(new CCRS_Ulcers_M1c(module, false));
            // Added because rules Affected by... too complicated to handle rules for both M2a and M2b.  Was originally parent of both but the "all..." rules were not allowed.
            Include(new CCRS_PressureUlcer_M2a(module, false));
            Include(new CCRS_PressureUlcer_M2b(module, false));
        }
    }

    /// <summary>
    /// Same layout for M1d, the last of the four M1 sets that each carry both M2 rules.
    /// </summary>
    public class CCRS_Ulcers_M1d_States : cStates // In Interface.
    {
        public CCRS_Ulcers_M1d_States(IModule module)
        {
            Include(new CCRS_Ulcers_M1d(module, false));
            // Added because rules Affected by... too complicated to handle rules for both M2a and M2b.  Was originally parent of both but the "all..." rules were not allowed.
            Include(new CCRS_PressureUlcer_M2a(module, false));
            Include(new CCRS_PressureUlcer_M2b(module, false));
        }
    }

    /// <summary>
    /// The M2a set holds only its own rule and does not include any M1 rule, so the M1 to M2 link
    /// exists only in the M1 sets.
    /// </summary>
    public class CCRS_PressureUlcer_M2a_States : cStates // In Interface.
    {
        public CCRS_PressureUlcer_M2a_States(IModule module)
        {
            Include(new CCRS_PressureUlcer_M2a(module, false));
        }
    }

    /// <summary>
    /// The M2b set is likewise a single rule, with no M1 or M2a rule included.
    /// </summary>
    public class CCRS_PressureUlcer_M2b_States : cStates // In Interface.
    {
        public CCRS_PressureUlcer_M2b_States(IModule module)
        {
            Include(new CCRS_PressureUlcer_M2b(module, false));
        }
    }

    public class CCRS_HistoryResolvedUlcers_M3_States : cStates // In Interface.
    {
        /// <summary>
        /// A standalone one-rule set for M3, with no group rule or cross-item rule.
        /// </summary>
        public CCRS_HistoryResolvedUlcers_M3_States(IModule module)
        {
            Include(new CCRS_HistoryResolvedUlcers_M3(module, false));
        }
    }

    /// <summary>
    /// The M4 group set holds eight rules: M4all, then the seven sub-items M4a to M4g.
    /// </summary>
    public class CCRS_OtherSkin_M4all_States : cStates // In Interface.
    {
        public CCRS_OtherSkin_M4all_States(IModule module)
        {
            Include(new CCRS_OtherSkin_M4all(module, false));
            Include(new CCRS_OtherSkin_M4a(module, false));
            Include(new CCRS_OtherSkin_M4b(module, false));
            Include(new CCRS_OtherSkin_M4c(module, false));
            Include(new CCRS_OtherSkin_M4d(module, false));
            Include(new CCRS_OtherSkin_M4e(module, false));
            Include(new CCRS_OtherSkin_M4f(module, false));
            Include(new CCRS_OtherSkin_M4g(module, false));
        }
    }

    /// <summary>
    /// Per-item set for M4a, with the M4 group rule first, then the item rule.
    /// </summary>
    public class CCRS_OtherSkin_M4a_States : cStates // In Interface.
    {
        public CCRS_OtherSkin_M4a_States(IModule module)
        {
            Include(new CCRS_OtherSkin_M4all(module, false));
            Include(new CCRS_OtherSkin_M4a(module, false));
        }
    }

    /// <summary>
    /// Group rule plus M4b only.
    /// </summary>
    public class CCRS_OtherSkin_M4b_States : cStates // In Interface.
    {
        public CCRS_OtherSkin_M4b_States(IModule module)
        {
            Include(new CCRS_OtherSkin_M4all(module, false));
            Include(new CCRS_OtherSkin_M4b(module, false));
        }
    }

    /// <summary>
    /// Group rule plus M4c only.
    /// </summary>
    public class CCRS_OtherSkin_M4c_States : cStates // In Interface.
    {
        public CCRS_OtherSkin_M4c_States(IModule module)
        {
            Include(new CCRS_OtherSkin_M4all(module, false));
            Include(new CCRS_OtherSkin_M4c(module, false));
        }
    }

    /// <summary>
    /// Group rule plus M4d only.
    /// </summary>
    public class CCRS_OtherSkin_M4d_States : cStates // In Interface.
    {
        public CCRS_OtherSkin_M4d_States(IModule module)
        {
            Include(new CCRS_OtherSkin_M4all(module, false));
            Include(new CCRS_OtherSkin_M4d(module, false));
        }
    }

    /// <summary>
    /// Group rule plus M4e only.
    /// </summary>
    public class CCRS_OtherSkin_M4e_States : cStates // In Interface.
    {
        public CCRS_OtherSkin_M4e_States(IModule module)
        {
            Include(new CCRS_OtherSkin_M4all(module, false));
            Include(new CCRS_OtherSkin_M4e(module, false));
        }
    }

    /// <summary>
    /// Group rule plus M4f only.
    /// </summary>
    public class CCRS_OtherSkin_M4f_States : cStates // In Interface.
    {
        public CCRS_OtherSkin_M4f_States(IModule module)
        {
            Include(new CCRS_OtherSkin_M4all(module, false));
            Include(new CCRS_OtherSkin_M4f(module, false));
        }
    }

    /// <summary>
    /// Group rule plus M4g only, the last of the seven M4 per-item sets.
    /// </summary>
    public class CCRS_OtherSkin_M4g_States : cStates // In Interface.
    {
        public CCRS_OtherSkin_M4g_States(IModule module)
        {
            Include(new CCRS_OtherSkin_M4all(module, false));
            Include(new CCRS_OtherSkin_M4g(module, false));
        }
    }

    /// <summary>
    /// The M5 group set holds ten rules: M5all, then the nine sub-items M5a to M5i.
    /// </summary>
    public class CCRS_SkinTreatments_M5all_States : cStates // In Interface.
    {
        public CCRS_SkinTreatments_M5all_States(IModule module)
        {
            Include(new CCRS_SkinTreatments_M5all(module, false));
            Include(new CCRS_SkinTreatments_M5a(module, false));
            Include(new CCRS_SkinTreatments_M5b(module, false));
            Include(new CCRS_SkinTreatments_M5c(module, false));
            Include(new CCRS_SkinTreatments_M5d(module, false));
            Include(new CCRS_SkinTreatments_M5e(module, false));
            Include(new CCRS_SkinTreatments_M5f(module, false));
            Include(new CCRS_SkinTreatments_M5g(module, false));
            Include(new CCRS_SkinTreatments_M5h(module, false));
            Include(new CCRS_SkinTreatments_M5i(module, false));
        }
    }

    /// <summary>
    /// Per-item set for M5a, with the M5 group rule in front of the item rule.
    /// </summary>
    public class CCRS_SkinTreatments_M5a_States : cStates // In Interface.
    {
        public CCRS_SkinTreatments_M5a_States(IModule module)
        {
            Include(new CCRS_SkinTreatments_M5all(module, false));
            Include(new CCRS_SkinTreatments_M5a(module, false));
        }
    }

    /// <summary>
    /// Group rule plus M5b only.
    /// </summary>
    public class CCRS_SkinTreatments_M5b_States : cStates // In Interface.
    {
        public CCRS_SkinTreatments_M5b_States(IModule module)
        {
            Include(new CCRS_SkinTreatments_M5all(module, false));
            Include(new CCRS_SkinTreatments_M5b(module, false));
        }
    }

    /// <summary>
    /// Group rule plus M5c only.
    /// </summary>
    public class CCRS_SkinTreatments_M5c_States : cStates // In Interface.
    {
        public CCRS_SkinTreatments_M5c_States(IModule module)
        {
            Include(new CCRS_SkinTreatments_M5all(module, false));
            Include(new CCRS_SkinTreatments_M5c(module, false));
        }
    }

    /// <summary>
    /// Group rule plus M5d only.
    /// </summary>
    public class CCRS_SkinTreatments_M5d_States : cStates // In Interface.
    {
        public CCRS_SkinTreatments_M5d_States(IModule module)
        {
            Include(new CCRS_SkinTreatments_M5all(module, false));
            Include(new CCRS_SkinTreatments_M5d(module, false));
        }
    }

    /// <summary>
    /// Group rule plus M5e only.
    /// </summary>
    public class CCRS_SkinTreatments_M5e_States : cStates // In Interface.
    {
        public CCRS_SkinTreatments_M5e_States(IModule module)
        {
            Include(new CCRS_SkinTreatments_M5all(module, false));
            Include(new CCRS_SkinTreatments_M5e(module, false));
        }
    }

    /// <summary>
    /// Group rule plus M5f only.
    /// </summary>
    public class CCRS_SkinTreatments_M5f_States : cStates // In Interface.
    {
        public CCRS_SkinTreatments_M5f_States(IModule module)
        {
            Include(new CCRS_SkinTreatments_M5all(module, false));
            Include(new CCRS_SkinTreatments_M5f(module, false));
        }
    }

    /// <summary>
    /// Group rule plus M5g only.
    /// </summary>
    public class CCRS_SkinTreatments_M5g_States : cStates // In Interface.
    {
        public CCRS_SkinTreatments_M5g_States(IModule module)
        {
            Include(new CCRS_SkinTreatments_M5all(module, false));
            Include(new CCRS_SkinTreatments_M5g(module, false));
        }
    }

    /// <summary>
    /// Group rule plus M5h only.
    /// </summary>
    public class CCRS_SkinTreatments_M5h_States : cStates // In Interface.
    {
        public CCRS_SkinTreatments_M5h_States(IModule module)
        {
            Include(new CCRS_SkinTreatments_M5all(module, false));
            Include(new CCRS_SkinTreatments_M5h(module, false));
        }
    }

    /// <summary>
    /// Group rule plus M5i only, the last of the nine M5 per-item sets.
    /// </summary>
    public class CCRS_SkinTreatments_M5i_States : cStates // In Interface.
    {
        public CCRS_SkinTreatments_M5i_States(IModule module)
        {
            Include(new CCRS_SkinTreatments_M5all(module, false));
            Include(new CCRS_SkinTreatments_M5i(module, false));
        }
    }

    /// <summary>
    /// The M6 group set holds seven rules: M6all, then M6a to M6f.
    /// </summary>
    public class CCRS_Foot_M6all_States : cStates // In Interface.
    {
        public CCRS_Foot_M6all_States(IModule module)
        {
            Include(new CCRS_Foot_M6all(module, false));
            Include(new CCRS_Foot_M6a(module, false));
            Include(new CCRS_Foot_M6b(module, false));
            Include(new CCRS_Foot_M6c(module, false));
            Include(new CCRS_Foot_M6d(module, false));
            Include(new CCRS_Foot_M6e(module, false));
            Include(new CCRS_Foot_M6f(module, false));
        }
    }

    /// <summary>
    /// Per-item set for M6a, with the M6 group rule first; the five sets after it differ only in
    /// the second rule.
    /// </summary>
    public class CCRS_Foot_M6a_States : cStates // In Interface.
    {
        public CCRS_Foot_M6a_States(IModule module)
        {
            Include(new CCRS_Foot_M6all(module, false));
            Include(new CCRS_Foot_M6a(module, false));
        }
    }

    /// <summary>
    /// Group rule plus M6b only.
    /// </summary>
    public class CCRS_Foot_M6b_States : cStates // In Interface.
    {
        public CCRS_Foot_M6b_States(IModule module)
        {
            Include(new CCRS_Foot_M6all(module, false));
            Include(new CCRS_Foot_M6b(module, false));
        }
    }

    /// <summary>
    /// Group rule plus M6c only.
    /// </summary>
    public class CCRS_Foot_M6c_States : cStates // In Interface.
    {
        public CCRS_Foot_M6c_States(IModule module)
        {
            Include(new CCRS_Foot_M6all(module, false));
            Include(new CCRS_Foot_M6c(module, false));
        }
    }

    /// <summary>
    /// Group rule plus M6d only.
    /// </summary>
    public class CCRS_Foot_M6d_States : cStates // In Interface.
    {
        public CCRS_Foot_M6d_States(IModule module)
        {
            Include(new CCRS_Foot_M6all(module, false));
            Include(new CCRS_Foot_M6d(module, false));
        }
    }

    /// <summary>
    /// Group rule plus M6e only.
    /// </summary>
    public class CCRS_Foot_M6e_States : cStates // In Interface.
    {
        public CCRS_Foot_M6e_States(IModule module)
        {
            Include(new CCRS_Foot_M6all(module, false));
            Include(new CCRS_Foot_M6e(module, false));
        }
    }

    /// <summary>
    /// Group rule plus M6f only, the last of the six M6 per-item sets.
    /// </summary>
    public class CCRS_Foot_M6f_States : cStates // In Interface.
    {
        public CCRS_Foot_M6f_States(IModule module)
        {
            Include(new CCRS_Foot_M6all(module, false));
            Include(new CCRS_Foot_M6f(module, false));
        }
    }

    /// <summary>
    /// The N1 group set holds four rules: N1all, then N1a, N1b and N1c.
    /// </summary>
    public class CCRS_TimeAwake_N1all_States : cStates // In Interface.
    {
        public CCRS_TimeAwake_N1all_States(IModule module)
        {
            Include(new CCRS_TimeAwake_N1all(module, false));
            Include(new CCRS_TimeAwake_N1a(module, false));
            Include(new CCRS_TimeAwake_N1b(module, false));
            Include(new CCRS_TimeAwake_N1c(module, false));
        }
    }

    /// <summary>
    /// Per-item set for N1a, with the N1 group rule in front.
    /// </summary>
    public class CCRS_TimeAwake_N1a_States : cStates // In Interface.
    {
        public CCRS_TimeAwake_N1a_States(IModule module)
        {
            Include(new CCRS_TimeAwake_N1all(module, false));
            Include(new CCRS_TimeAwake_N1a(module, false));
        }
    }

    /// <summary>
    /// Group rule plus N1b only.
    /// </summary>
    public class CCRS_TimeAwake_N1b_States : cStates // In Interface.
    {
        public CCRS_TimeAwake_N1b_States(IModule module)
        {
            Include(new CCRS_TimeAwake_N1all(module, false));
            Include(new CCRS_TimeAwake_N1b(module, false));
        }
    }

    /// <summary>
    /// Group rule plus N1c only.
    /// </summary>
    public class CCRS_TimeAwake_N1c_States : cStates // In Interface.
    {
        public CCRS_TimeAwake_N1c_States(IModule module)
        {
            Include(new CCRS_TimeAwake_N1all(module, false));
            Include(new CCRS_TimeAwake_N1c(module, false));
        }
    }

    /// <summary>
    /// A one-rule set for N2, with no group rule and no related items.
    /// </summary>
    public class CCRS_AverageTime_N2_States : cStates // In Interface.
    {
        public CCRS_AverageTime_N2_States(IModule module)
        {
            Include(new CCRS_AverageTime_N2(module, false));
        }
    }

    /// <summary>
    /// The N3 group set holds five rules: N3all, then N3a to N3d.
    /// </summary>
    public class CCRS_PreferredSetting_N3all_States : cStates // In Interface.
    {
        public CCRS_PreferredSetting_N3all_States(IModule module)
        {
            Include(new CCRS_PreferredSetting_N3all(module, false));
            Include(new CCRS_PreferredSetting_N3a(module, false));
            Include(new CCRS_PreferredSetting_N3b(module, false));
            Include(new CCRS_PreferredSetting_N3c(module, false));
            Include(new CCRS_PreferredSetting_N3d(module, false));
        }
    }

    /// <summary>
    /// Per-item set for N3a, with the N3 group rule first.
    /// </summary>
    public class CCRS_PreferredSetting_N3a_States : cStates // In Interface.
    {
        public CCRS_PreferredSetting_N3a_States(IModule module)
        {
            Include(new CCRS_PreferredSetting_N3all(module, false));
            Include(new CCRS_PreferredSetting_N3a(module, false));
        }
    }

    /// <summary>
    /// Group rule plus N3b only.
    /// </summary>
    public class CCRS_PreferredSetting_N3b_States : cStates // In Interface.
    {
        public CCRS_PreferredSetting_N3b_States(IModule module)
        {
            Include(new CCRS_PreferredSetting_N3all(module, false));
            Include(new CCRS_PreferredSetting_N3b(module, false));
        }
    }

    /// <summary>
    /// Group rule plus N3c only.
    /// </summary>
    public class CCRS_PreferredSetting_N3c_States : cStates // In Interface.
    {
        public CCRS_PreferredSetting_N3c_States(IModule module)
        {
            Include(new CCRS_PreferredSetting_N3all(module, false));
            Include(new CCRS_PreferredSetting_N3c(module, false));
        }
    }

    /// <summary>
    /// Group rule plus N3d only.
    /// </summary>
    public class CCRS_PreferredSetting_N3d_States : cStates // In Interface.
    {
        public CCRS_PreferredSetting_N3d_States(IModule module)
        {
            Include(new CCRS_PreferredSetting_N3all(module, false));
            Include(new CCRS_PreferredSetting_N3d(module, false));
        }
    }

    /// <summary>
    /// The N4 group set holds thirteen rules: N4all, then the twelve sub-items N4a to N4l. N4all
    /// appears only in this set, because the N4 per-item sets below do not include it.
    /// </summary>
    public class CCRS_PreferredSetting_N4all_States : cStates // In Interface.
    {
        public CCRS_PreferredSetting_N4all_States(IModule module)
        {
            Include(new CCRS_PreferredSetting_N4all(module, false));
            Include(new CCRS_PreferredSetting_N4a(module, false));
            Include(new CCRS_PreferredSetting_N4b(module, false));
            Include(new CCRS_PreferredSetting_N4c(module, false));
            Include(new CCRS_PreferredSetting_N4d(module, false));
            Include(new CCRS_PreferredSetting_N4e(module, false));
            Include(new CCRS_PreferredSetting_N4f(module, false));
            Include(new CCRS_PreferredSetting_N4g(module, false));
            Include(new CCRS_PreferredSetting_N4h(module, false));
            Include(new CCRS_PreferredSetting_N4i(module, false));
            Include(new CCRS_PreferredSetting_N4j(module, false));
            Include(new CCRS_PreferredSetting_N4k(module, false));
            Include(new CCRS_PreferredSetting_N4l(module, false));
        }
    }

    /// <summary>
    /// Each N4 per-item set holds just its own item rule, with no group rule, which differs from
    /// the per-item sets of the other lettered groups in this file.
    /// </summary>
    public class CCRS_PreferredSetting_N4a_States : cStates // In Interface.
    {
        public CCRS_PreferredSetting_N4a_States(IModule module)
        {
            Include(new CCRS_PreferredSetting_N4a(module, false));
        }
    }

    /// <summary>
    /// One-rule set for N4b.
    /// </summary>
    public class CCRS_PreferredSetting_N4b_States : cStates // In Interface.
    {
        public CCRS_PreferredSetting_N4b_States(IModule module)
        {
            Include(new CCRS_PreferredSetting_N4b(module, false));
        }
    }

    /// <summary>
    /// One-rule set for N4c.
    /// </summary>
    public class CCRS_PreferredSetting_N4c_States : cStates // In Interface.
    {
        public CCRS_PreferredSetting_N4c_States(IModule module)
        {
            Include(new CCRS_PreferredSetting_N4c(module, false));
        }
    }

    /// <summary>
    /// One-rule set for N4d.
    /// </summary>
    public class CCRS_PreferredSetting_N4d_States : cStates // In Interface.
    {
        public CCRS_PreferredSetting_N4d_States(IModule module)
        {
            Include(new CCRS_PreferredSetting_N4d(module, false));
        }
    }

    /// <summary>
    /// One-rule set for N4e.
    /// </summary>
    public class CCRS_PreferredSetting_N4e_States : cStates // In Interface.
    {
        public CCRS_PreferredSetting_N4e_States(IModule module)
        {
            Include(new CCRS_PreferredSetting_N4e(module, false));
        }
    }

    /// <summary>
    /// One-rule set for N4f.
    /// </summary>
    public class CCRS_PreferredSetting_N4f_States : cStates // In Interface.
    {
        public CCRS_PreferredSetting_N4f_States(IModule module)
        {
            Include(new CCRS_PreferredSetting_N4f(module, false));
        }
    }

    /// <summary>
    /// One-rule set for N4g.
    /// </summary>
    public class CCRS_PreferredSetting_N4g_States : cStates // In Interface.
    {
        public CCRS_PreferredSetting_N4g_States(IModule module)
        {
            Include(new CCRS_PreferredSetting_N4g(module, false));
        }
    }

    /// <summary>
    /// One-rule set for N4h.
    /// </summary>
    public class CCRS_PreferredSetting_N4h_States : cStates // In Interface.
    {
        public CCRS_PreferredSetting_N4h_States(IModule module)
        {
            Include(new CCRS_PreferredSetting_N4h(module, false));
        }
    }

    /// <summary>
    /// One-rule set for N4i.
    /// </summary>
    public class CCRS_PreferredSetting_N4i_States : cStates // In Interface.
    {
        public CCRS_PreferredSetting_N4i_States(IModule module)
        {
            Include(new CCRS_PreferredSetting_N4i(module, false));
        }
    }

    /// <summary>
    /// One-rule set for N4j.
    /// </summary>
    public class CCRS_PreferredSetting_N4j_States : cStates // In Interface.
    {
        public CCRS_PreferredSetting_N4j_States(IModule module)
        {
            Include(new CCRS_PreferredSetting_N4j(module, false));
        }
    }

    /// <summary>
    /// One-rule set for N4k.
    /// </summary>
    public class CCRS_PreferredSetting_N4k_States : cStates // In Interface.
    {
        public CCRS_PreferredSetting_N4k_States(IModule module)
        {
            Include(new CCRS_PreferredSetting_N4k(module, false));
        }
    }

    /// <summary>
    /// One-rule set for N4l, the last of the twelve N4 per-item sets.
    /// </summary>
    public class CCRS_PreferredSetting_N4l_States : cStates // In Interface.
    {
        public CCRS_PreferredSetting_N4l_States(IModule module)
        {
            Include(new CCRS_PreferredSetting_N4l(module, false));
        }
    }

    /// <summary>
    /// The N5a set starts with the comatose rule B1, which is from a different section, and then
    /// adds the N5a rule; the N5b set below has the same pair with B1 first.
    /// </summary>
    public class CCRS_ChangeActivity_N5a_States : cStates // In Interface.
    {
        public CCRS_ChangeActivity_N5a_States(IModule module)
        {
            // B1 is the only rule from another section placed before the set's own item rule;
            // every other cross-item rule in this file comes after the item rule.
            Include(new CCRS_Comatose_B1(module, false));
            Include(new CCRS_ChangeActivity_N5a(module, false));
        }
    }

    /// <summary>
    /// Same two-rule layout as the N5a set: B1 first, then N5b.
    /// </summary>
    public class CCRS_ChangeActivity_N5b_States : cStates // In Interface.
    {
        public CCRS_ChangeActivity_N5b_States(IModule module)
        {
            Include(new CCRS_Comatose_B1(module, false));
            Include(new CCRS_ChangeActivity_N5b(module, false));
        }
    }

    // Number of Medications.
    public class CCRS_NumberMedication_O1_States : cStates // In Interface.
    {
        /// <summary>
        /// Seven rules: O1 first, then the six medication-days rules O4a to O4f in letter order.
        /// </summary>
        public CCRS_NumberMedication_O1_States(IModule module)
        {
            Include(new CCRS_NumberMedication_O1(module, false));
            // Included so that O4a - O4f can present correct codes after O4 item entered.
            Include(new CCRS_DaysMedication_O4a(module, false));
            Include(new CCRS_DaysMedication_O4b(module, false));
            Include(new CCRS_DaysMedication_O4c(module, false));
            Include(new CCRS_DaysMedication_O4d(module, false));
            Include(new CCRS_DaysMedication_O4e(module, false));
            Include(new CCRS_DaysMedication_O4f(module, false));
        }
    }

    /// <summary>
    /// A one-rule set for O2, with no group rule and no related items.
    /// </summary>
    public class CCRS_NewMedication_O2_States : cStates // In Interface.
    {
        public CCRS_NewMedication_O2_States(IModule module)
        {
            Include(new CCRS_NewMedication_O2(module, false));
        }
    }

    /// <summary>
    /// A one-rule set for O3, built the same way as O2.
    /// </summary>
    public class CCRS_Injections_O3_States : cStates // In Interface.
    {
        public CCRS_Injections_O3_States(IModule module)
        {
            Include(new CCRS_Injections_O3(module, false));
        }
    }

    /// <summary>
    /// The O4a set holds only its own rule and does not include O1, so the O1 to O4 link exists
    /// only in the O1 set.
    /// </summary>
    public class CCRS_DaysMedication_O4a_States : cStates // In Interface.
    {
        public CCRS_DaysMedication_O4a_States(IModule module)
        {
            Include(new CCRS_DaysMedication_O4a(module, false));
        }
    }

    /// <summary>
    /// One-rule set for O4b, like the O4a set.
    /// </summary>
    public class CCRS_DaysMedication_O4b_States : cStates // In Interface.
    {
        public CCRS_DaysMedication_O4b_States(IModule module)
        {
            Include(new CCRS_DaysMedication_O4b(module, false));
        }
    }

    /// <summary>
    /// One-rule set for O4c, like the O4a set.
    /// </summary>
    public class CCRS_DaysMedication_O4c_States : cStates // In Interface.
    {
        public CCRS_DaysMedication_O4c_States(IModule module)
        {
            Include(new CCRS_DaysMedication_O4c(module, false));
        }
    }

    /// <summary>
    /// One-rule set for O4d, like the O4a set.
    /// </summary>
    public class CCRS_DaysMedication_O4d_States : cStates // In Interface.
    {
        public CCRS_DaysMedication_O4d_States(IModule module)
        {
            Include(new CCRS_DaysMedication_O4d(module, false));
        }
    }

    /// <summary>
    /// One-rule set for O4e, like the O4a set.
    /// </summary>
    public class CCRS_DaysMedication_O4e_States : cStates // In Interface.
    {
        public CCRS_DaysMedication_O4e_States(IModule module)
        {
            Include(new CCRS_DaysMedication_O4e(module, false));
        }
    }
}
