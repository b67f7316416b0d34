/*
 * Builds groupings of edit-rule objects, one class per item. Each class derives from cStates and,
 * in its constructor, calls Include once for every rule that belongs with that item, passing every
 * rule the same IModule and the value false. In the lettered sibling groups (C2, C3, F1, F2), each
 * item's class includes itself first and then every sibling, so every class in a group holds the
 * same set of rules in a different order. The E1 items pair with E2, E2 gathers all sixteen E1
 * items, and each G1 class pairs an A rule with its B rule; the remaining items include only their
 * own rule. None of these classes declares fields, and every constructor creates fresh rule
 * instances, so no rule object is shared between two grouping classes.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    // _____ C: COMMUNICATION & HEARING ASSESSMENT ____
    public class CCRS_CommunicationDevices_C2all_States : cStates { public CCRS_CommunicationDevices_C2all_States(IModule module) { Include(new CCRS_CommunicationDevices_C2all(module, false)); Include(new CCRS_CommunicationDevices_C2a(module, false)); Include(new CCRS_CommunicationDevices_C2b(module, false)); Include(new CCRS_CommunicationDevices_C2c(module, false)); } }
    /// <summary>
    /// With C2all above it, the C2 group has four classes, each including the same four rules. Each
    /// class lists its own rule first, then the others in the order all, a, b, c, skipping itself.
    /// C2a therefore includes a, all, b, c.
    /// </summary>
    public class CCRS_CommunicationDevices_C2a_States : cStates { public CCRS_CommunicationDevices_C2a_States(IModule module) { Include(new CCRS_CommunicationDevices_C2a(module, false)); Include(new CCRS_CommunicationDevices_C2all(module, false)); Include(new CCRS_CommunicationDevices_C2b(module, false)); Include(new CCRS_CommunicationDevices_C2c(module, false)); } }
    /// <summary>
    /// C2b includes b, all, a, c: the same four rules as C2a, differing only in which one leads.
    /// Adding a C2 item means adding its Include to all four existing classes and writing a fifth
    /// class that leads with the new rule.
    /// </summary>
    public class CCRS_CommunicationDevices_C2b_States : cStates { public CCRS_CommunicationDevices_C2b_States(IModule module) { Include(new CCRS_CommunicationDevices_C2b(module, false)); Include(new CCRS_CommunicationDevices_C2all(module, false)); Include(new CCRS_CommunicationDevices_C2a(module, false)); Include(new CCRS_CommunicationDevices_C2c(module, false)); } }
    /// <summary>
    /// C2c includes c, all, a, b. The four C2 classes differ only in ordering, so a sibling left
    /// out of one class would make that class's set differ from the other three.
    /// </summary>
    public class CCRS_CommunicationDevices_C2c_States : cStates { public CCRS_CommunicationDevices_C2c_States(IModule module) { Include(new CCRS_CommunicationDevices_C2c(module, false)); Include(new CCRS_CommunicationDevices_C2all(module, false)); Include(new CCRS_CommunicationDevices_C2a(module, false)); Include(new CCRS_CommunicationDevices_C2b(module, false)); } }

    /// <summary>
    /// C3all leads a seven-member group: all, then a through f. Every C3 class below repeats these
    /// seven rules, putting its own first and keeping the rest in all, a, b, c, d, e, f order.
    /// </summary>
    public class CCRS_ModesExpression_C3all_States : cStates { public CCRS_ModesExpression_C3all_States(IModule module) { Include(new CCRS_ModesExpression_C3all(module, false)); Include(new CCRS_ModesExpression_C3a(module, false)); Include(new CCRS_ModesExpression_C3b(module, false)); Include(new CCRS_ModesExpression_C3c(module, false)); Include(new CCRS_ModesExpression_C3d(module, false)); Include(new CCRS_ModesExpression_C3e(module, false)); Include(new CCRS_ModesExpression_C3f(module, false)); } }
    /// <summary>
    /// C3a includes a, all, b, c, d, e, f. That is seven Include calls, each building a new rule
    /// against the same module instance.
    /// </summary>
    public class CCRS_ModesExpression_C3a_States : cStates { public CCRS_ModesExpression_C3a_States(IModule module) { Include(new CCRS_ModesExpression_C3a(module, false)); Include(new CCRS_ModesExpression_C3all(module, false)); Include(new CCRS_ModesExpression_C3b(module, false)); Include(new CCRS_ModesExpression_C3c(module, false)); Include(new CCRS_ModesExpression_C3d(module, false)); Include(new CCRS_ModesExpression_C3e(module, false)); Include(new CCRS_ModesExpression_C3f(module, false)); } }
    /// <summary>
    /// C3b includes b, all, a, c, d, e, f; only the leading rule and the gap it leaves in the tail
    /// change from class to class.
    /// </summary>
    public class CCRS_ModesExpression_C3b_States : cStates { public CCRS_ModesExpression_C3b_States(IModule module) { Include(new CCRS_ModesExpression_C3b(module, false)); Include(new CCRS_ModesExpression_C3all(module, false)); Include(new CCRS_ModesExpression_C3a(module, false)); Include(new CCRS_ModesExpression_C3c(module, false)); Include(new CCRS_ModesExpression_C3d(module, false)); Include(new CCRS_ModesExpression_C3e(module, false)); Include(new CCRS_ModesExpression_C3f(module, false)); } }
    /// <summary>
    /// C3c includes c, all, a, b, d, e, f.
    /// </summary>
    public class CCRS_ModesExpression_C3c_States : cStates { public CCRS_ModesExpression_C3c_States(IModule module) { Include(new CCRS_ModesExpression_C3c(module, false)); Include(new CCRS_ModesExpression_C3all(module, false)); Include(new CCRS_ModesExpression_C3a(module, false)); Include(new CCRS_ModesExpression_C3b(module, false)); Include(new CCRS_ModesExpression_C3d(module, false)); Include(new CCRS_ModesExpression_C3e(module, false)); Include(new CCRS_ModesExpression_C3f(module, false)); } }
    /// <summary>
    /// C3d includes d, all, a, b, c, e, f.
    /// </summary>
    public class CCRS_ModesExpression_C3d_States : cStates { public CCRS_ModesExpression_C3d_States(IModule module) { Include(new CCRS_ModesExpression_C3d(module, false)); Include(new CCRS_ModesExpression_C3all(module, false)); Include(new CCRS_ModesExpression_C3a(module, false)); Include(new CCRS_ModesExpression_C3b(module, false)); Include(new CCRS_ModesExpression_C3c(module, false)); Include(new CCRS_ModesExpression_C3e(module, false)); Include(new CCRS_ModesExpression_C3f(module, false)); } }
    /// <summary>
    /// C3e includes e, all, a, b, c, d, f.
    /// </summary>
    public class CCRS_ModesExpression_C3e_States : cStates { public CCRS_ModesExpression_C3e_States(IModule module) { Include(new CCRS_ModesExpression_C3e(module, false)); Include(new CCRS_ModesExpression_C3all(module, false)); Include(new CCRS_ModesExpression_C3a(module, false)); Include(new CCRS_ModesExpression_C3b(module, false)); Include(new CCRS_ModesExpression_C3c(module, false)); Include(new CCRS_ModesExpression_C3d(module, false)); Include(new CCRS_ModesExpression_C3f(module, false)); } }
    /// <summary>
    /// C3f includes f, all, a, b, c, d, e. Because f is the last letter, its tail is simply the
    /// group order with f dropped; a new C3g would need adding here and in the six classes above.
    /// </summary>
    public class CCRS_ModesExpression_C3f_States : cStates { public CCRS_ModesExpression_C3f_States(IModule module) { Include(new CCRS_ModesExpression_C3f(module, false)); Include(new CCRS_ModesExpression_C3all(module, false)); Include(new CCRS_ModesExpression_C3a(module, false)); Include(new CCRS_ModesExpression_C3b(module, false)); Include(new CCRS_ModesExpression_C3c(module, false)); Include(new CCRS_ModesExpression_C3d(module, false)); Include(new CCRS_ModesExpression_C3e(module, false)); } }

    /// <summary>
    /// From here through C7, each class includes only its own rule. These classes have no siblings
    /// to keep in step, and the shape is the template for an item that stands alone.
    /// </summary>
    public class CCRS_SelfUnderstood_C4_States : cStates { public CCRS_SelfUnderstood_C4_States(IModule module) { Include(new CCRS_SelfUnderstood_C4(module, false)); } }
    /// <summary>
    /// C5 includes a single rule, independent of C4 and C6.
    /// </summary>
    public class CCRS_SpeechClarity_C5_States : cStates { public CCRS_SpeechClarity_C5_States(IModule module) { Include(new CCRS_SpeechClarity_C5(module, false)); } }
    /// <summary>
    /// C6 includes a single rule built on the shared module.
    /// </summary>
    public class CCRS_UnderstandOthers_C6_States : cStates { public CCRS_UnderstandOthers_C6_States(IModule module) { Include(new CCRS_UnderstandOthers_C6(module, false)); } }
    /// <summary>
    /// C7 includes only its own rule and is not grouped with C4 to C6.
    /// </summary>
    public class CCRS_ChangeCommunication_C7_States : cStates { public CCRS_ChangeCommunication_C7_States(IModule module) { Include(new CCRS_ChangeCommunication_C7(module, false)); } }

    // _____ D: VISION ____
    public class CCRS_Vision_D1_States : cStates { public CCRS_Vision_D1_States(IModule module) { Include(new CCRS_Vision_D1(module, false)); } }
    /// <summary>
    /// The D items likewise include one rule each. D2a and D2b are separate classes that do not
    /// include each other, unlike the lettered groups in C and F.
    /// </summary>
    public class CCRS_VisionProblem_D2a_States : cStates { public CCRS_VisionProblem_D2a_States(IModule module) { Include(new CCRS_VisionProblem_D2a(module, false)); } }
    /// <summary>
    /// D2b includes only itself; pairing it with D2a would require an Include in both classes, as
    /// the lettered groups do.
    /// </summary>
    public class CCRS_VisionProblem_D2b_States : cStates { public CCRS_VisionProblem_D2b_States(IModule module) { Include(new CCRS_VisionProblem_D2b(module, false)); } }
    /// <summary>
    /// D3 includes a single rule.
    /// </summary>
    public class CCRS_VisualAppliances_D3_States : cStates { public CCRS_VisualAppliances_D3_States(IModule module) { Include(new CCRS_VisualAppliances_D3(module, false)); } }

    // _____ E: MOOD & EMOTINAL WELLBEING ____
    public class CCRS_IndicatorsDepression_E1a_States : cStates { public CCRS_IndicatorsDepression_E1a_States(IModule module) { Include(new CCRS_IndicatorsDepression_E1a(module, false)); Include(new CCRS_MoodPersistence_E2(module, false)); } }
    /// <summary>
    /// Each E1 class, from E1a above through E1p, sixteen in all, includes its own indicator rule
    /// and then E2. This pairs E2 with every indicator. E1b includes b, then E2.
    /// </summary>
    public class CCRS_IndicatorsDepression_E1b_States : cStates { public CCRS_IndicatorsDepression_E1b_States(IModule module) { Include(new CCRS_IndicatorsDepression_E1b(module, false)); Include(new CCRS_MoodPersistence_E2(module, false)); } }
    /// <summary>
    /// E1c includes c, then E2; the E2 rule is a new instance in each class.
    /// </summary>
    public class CCRS_IndicatorsDepression_E1c_States : cStates { public CCRS_IndicatorsDepression_E1c_States(IModule module) { Include(new CCRS_IndicatorsDepression_E1c(module, false)); Include(new CCRS_MoodPersistence_E2(module, false)); } }
    /// <summary>
    /// E1d includes d, then E2.
    /// </summary>
    public class CCRS_IndicatorsDepression_E1d_States : cStates { public CCRS_IndicatorsDepression_E1d_States(IModule module) { Include(new CCRS_IndicatorsDepression_E1d(module, false)); Include(new CCRS_MoodPersistence_E2(module, false)); } }
    /// <summary>
    /// E1e includes e, then E2.
    /// </summary>
    public class CCRS_IndicatorsDepression_E1e_States : cStates { public CCRS_IndicatorsDepression_E1e_States(IModule module) { Include(new CCRS_IndicatorsDepression_E1e(module, false)); Include(new CCRS_MoodPersistence_E2(module, false)); } }
    /// <summary>
    /// E1f includes f, then E2.
    /// </summary>
    public class CCRS_IndicatorsDepression_E1f_States : cStates { public CCRS_IndicatorsDepression_E1f_States(IModule module) { Include(new CCRS_IndicatorsDepression_E1f(module, false)); Include(new CCRS_MoodPersistence_E2(module, false)); } }
    /// <summary>
    /// E1g includes g, then E2.
    /// </summary>
    public class CCRS_IndicatorsDepression_E1g_States : cStates { public CCRS_IndicatorsDepression_E1g_States(IModule module) { Include(new CCRS_IndicatorsDepression_E1g(module, false)); Include(new CCRS_MoodPersistence_E2(module, false)); } }
    /// <summary>
    /// E1h includes h, then E2.
    /// </summary>
    public class CCRS_IndicatorsDepression_E1h_States : cStates { public CCRS_IndicatorsDepression_E1h_States(IModule module) { Include(new CCRS_IndicatorsDepression_E1h(module, false)); Include(new CCRS_MoodPersistence_E2(module, false)); } }
    /// <summary>
    /// E1i includes i, then E2.
    /// </summary>
    public class CCRS_IndicatorsDepression_E1i_States : cStates { public CCRS_IndicatorsDepression_E1i_States(IModule module) { Include(new CCRS_IndicatorsDepression_E1i(module, false)); Include(new CCRS_MoodPersistence_E2(module, false)); } }
    /// <summary>
    /// E1j includes j, then E2.
    /// </summary>
    public class CCRS_IndicatorsDepression_E1j_States : cStates { public CCRS_IndicatorsDepression_E1j_States(IModule module) { Include(new CCRS_IndicatorsDepression_E1j(module, false)); Include(new CCRS_MoodPersistence_E2(module, false)); } }
    /// <summary>
    /// E1k includes k, then E2.
    /// </summary>
    public class CCRS_IndicatorsDepression_E1k_States : cStates { public CCRS_IndicatorsDepression_E1k_States(IModule module) { Include(new CCRS_IndicatorsDepression_E1k(module, false)); Include(new CCRS_MoodPersistence_E2(module, false)); } }
    /// <summary>
    /// E1l includes l, then E2.
    /// </summary>
    public class CCRS_IndicatorsDepression_E1l_States : cStates { public CCRS_IndicatorsDepression_E1l_States(IModule module) { Include(new CCRS_IndicatorsDepression_E1l(module, false)); Include(new CCRS_MoodPersistence_E2(module, false)); } }
    /// <summary>
    /// E1m includes m, then E2.
    /// </summary>
    public class CCRS_IndicatorsDepression_E1m_States : cStates { public CCRS_IndicatorsDepression_E1m_States(IModule module) { Include(new CCRS_IndicatorsDepression_E1m(module, false)); Include(new CCRS_MoodPersistence_E2(module, false)); } }
    /// <summary>
    /// E1n includes n, then E2.
    /// </summary>
    public class CCRS_IndicatorsDepression_E1n_States : cStates { public CCRS_IndicatorsDepression_E1n_States(IModule module) { Include(new CCRS_IndicatorsDepression_E1n(module, false)); Include(new CCRS_MoodPersistence_E2(module, false)); } }
    /// <summary>
    /// E1o includes o, then E2.
    /// </summary>
    public class CCRS_IndicatorsDepression_E1o_States : cStates { public CCRS_IndicatorsDepression_E1o_States(IModule module) { Include(new CCRS_IndicatorsDepression_E1o(module, false)); Include(new CCRS_MoodPersistence_E2(module, false)); } }
    /// <summary>
    /// E1p is the last indicator and follows the same two-rule pattern; the E1 classes never
    /// include each other, only E2.
    /// </summary>
    public class CCRS_IndicatorsDepression_E1p_States : cStates { public CCRS_IndicatorsDepression_E1p_States(IModule module) { Include(new CCRS_IndicatorsDepression_E1p(module, false)); Include(new CCRS_MoodPersistence_E2(module, false)); } }

    /// <summary>
    /// E2 is the reverse side of the E1 pairing. It includes E2 first, then all sixteen E1 rules in
    /// order from a through p, making seventeen Include calls. An indicator added to E1 needs its
    /// own two-rule class and an Include here, or E2's set will not mirror the E1 classes.
    /// </summary>
    public class CCRS_MoodPersistence_E2_States : cStates { public CCRS_MoodPersistence_E2_States(IModule module) { Include(new CCRS_MoodPersistence_E2(module, false)); Include(new CCRS_IndicatorsDepression_E1a(module, false)); Include(new CCRS_IndicatorsDepression_E1b(module, false)); Include(new CCRS_IndicatorsDepression_E1c(module, false)); Include(new CCRS_IndicatorsDepression_E1d(module, false)); Include(new CCRS_IndicatorsDepression_E1e(module, false)); Include(new CCRS_IndicatorsDepression_E1f(module, false)); Include(new CCRS_IndicatorsDepression_E1g(module, false)); Include(new CCRS_IndicatorsDepression_E1h(module, false)); Include(new CCRS_IndicatorsDepression_E1i(module, false)); Include(new CCRS_IndicatorsDepression_E1j(module, false)); Include(new CCRS_IndicatorsDepression_E1k(module, false)); Include(new CCRS_IndicatorsDepression_E1l(module, false)); Include(new CCRS_IndicatorsDepression_E1m(module, false)); Include(new CCRS_IndicatorsDepression_E1n(module, false)); Include(new CCRS_IndicatorsDepression_E1o(module, false)); Include(new CCRS_IndicatorsDepression_E1p(module, false)); } }
    /// <summary>
    /// E3 includes only its own rule and is tied to neither E1 nor E2.
    /// </summary>
    public class CCRS_ChangeMood_E3_States : cStates { public CCRS_ChangeMood_E3_States(IModule module) { Include(new CCRS_ChangeMood_E3(module, false)); } }

    // _____ E-4: BEHAVIOURAL SYMPTOMS ____
    public class CCRS_BehaviourSymptoms_E4aA_States : cStates { public CCRS_BehaviourSymptoms_E4aA_States(IModule module) { Include(new CCRS_BehaviourSymptoms_E4aA(module, false)); } }
    /// <summary>
    /// The E4 classes come in A and B forms for each letter, yet each includes only its own rule.
    /// The A and B rules of a letter are not grouped together here, unlike the G1 pairs at the end
    /// of the file.
    /// </summary>
    public class CCRS_BehaviourSymptoms_E4aB_States : cStates { public CCRS_BehaviourSymptoms_E4aB_States(IModule module) { Include(new CCRS_BehaviourSymptoms_E4aB(module, false)); } }
    /// <summary>
    /// E4bA includes only itself; E4bB is not included.
    /// </summary>
    public class CCRS_BehaviourSymptoms_E4bA_States : cStates { public CCRS_BehaviourSymptoms_E4bA_States(IModule module) { Include(new CCRS_BehaviourSymptoms_E4bA(module, false)); } }
    /// <summary>
    /// E4bB includes only itself.
    /// </summary>
    public class CCRS_BehaviourSymptoms_E4bB_States : cStates { public CCRS_BehaviourSymptoms_E4bB_States(IModule module) { Include(new CCRS_BehaviourSymptoms_E4bB(module, false)); } }
    /// <summary>
    /// E4cA includes a single rule.
    /// </summary>
    public class CCRS_BehaviourSymptoms_E4cA_States : cStates { public CCRS_BehaviourSymptoms_E4cA_States(IModule module) { Include(new CCRS_BehaviourSymptoms_E4cA(module, false)); } }
    /// <summary>
    /// E4cB includes a single rule.
    /// </summary>
    public class CCRS_BehaviourSymptoms_E4cB_States : cStates { public CCRS_BehaviourSymptoms_E4cB_States(IModule module) { Include(new CCRS_BehaviourSymptoms_E4cB(module, false)); } }
    /// <summary>
    /// E4dA includes a single rule.
    /// </summary>
    public class CCRS_BehaviourSymptoms_E4dA_States : cStates { public CCRS_BehaviourSymptoms_E4dA_States(IModule module) { Include(new CCRS_BehaviourSymptoms_E4dA(module, false)); } }
    /// <summary>
    /// E4dB includes a single rule.
    /// </summary>
    public class CCRS_BehaviourSymptoms_E4dB_States : cStates { public CCRS_BehaviourSymptoms_E4dB_States(IModule module) { Include(new CCRS_BehaviourSymptoms_E4dB(module, false)); } }
    /// <summary>
    /// E4eA includes a single rule.
    /// </summary>
    public class CCRS_BehaviourSymptoms_E4eA_States : cStates { public CCRS_BehaviourSymptoms_E4eA_States(IModule module) { Include(new CCRS_BehaviourSymptoms_E4eA(module, false)); } }
    /// <summary>
    /// E4eB includes a single rule, completing the five letters a to e in A and B forms.
    /// </summary>
    public class CCRS_BehaviourSymptoms_E4eB_States : cStates { public CCRS_BehaviourSymptoms_E4eB_States(IModule module) { Include(new CCRS_BehaviourSymptoms_E4eB(module, false)); } }
    /// <summary>
    /// E5 stands alone, like E3, and is not grouped with the E4 rules.
    /// </summary>
    public class CCRS_ChangeBehaviouralSymptoms_E5_States : cStates { public CCRS_ChangeBehaviouralSymptoms_E5_States(IModule module) { Include(new CCRS_ChangeBehaviouralSymptoms_E5(module, false)); } }

    // _____ F-1: SOCIAL CONNECTEDNESS ____
    public class CCRS_SenseInitiative_F1all_States : cStates { public CCRS_SenseInitiative_F1all_States(IModule module) { Include(new CCRS_SenseInitiative_F1all(module, false)); Include(new CCRS_SenseInitiative_F1a(module, false)); Include(new CCRS_SenseInitiative_F1b(module, false)); Include(new CCRS_SenseInitiative_F1c(module, false)); Include(new CCRS_SenseInitiative_F1d(module, false)); Include(new CCRS_SenseInitiative_F1e(module, false)); Include(new CCRS_SenseInitiative_F1f(module, false)); } }
    /// <summary>
    /// F1 follows the C3 pattern. There are seven classes, F1all above plus a through f, each
    /// including seven rules: its own rule first, then all, a, b, c, d, e, f with itself skipped.
    /// F1a includes a, all, b, c, d, e, f.
    /// </summary>
    public class CCRS_SenseInitiative_F1a_States : cStates { public CCRS_SenseInitiative_F1a_States(IModule module) { Include(new CCRS_SenseInitiative_F1a(module, false)); Include(new CCRS_SenseInitiative_F1all(module, false)); Include(new CCRS_SenseInitiative_F1b(module, false)); Include(new CCRS_SenseInitiative_F1c(module, false)); Include(new CCRS_SenseInitiative_F1d(module, false)); Include(new CCRS_SenseInitiative_F1e(module, false)); Include(new CCRS_SenseInitiative_F1f(module, false)); } }
    /// <summary>
    /// F1b includes b, all, a, c, d, e, f.
    /// </summary>
    public class CCRS_SenseInitiative_F1b_States : cStates { public CCRS_SenseInitiative_F1b_States(IModule module) { Include(new CCRS_SenseInitiative_F1b(module, false)); Include(new CCRS_SenseInitiative_F1all(module, false)); Include(new CCRS_SenseInitiative_F1a(module, false)); Include(new CCRS_SenseInitiative_F1c(module, false)); Include(new CCRS_SenseInitiative_F1d(module, false)); Include(new CCRS_SenseInitiative_F1e(module, false)); Include(new CCRS_SenseInitiative_F1f(module, false)); } }
    /// <summary>
    /// F1c includes c, all, a, b, d, e, f.
    /// </summary>
    public class CCRS_SenseInitiative_F1c_States : cStates { public CCRS_SenseInitiative_F1c_States(IModule module) { Include(new CCRS_SenseInitiative_F1c(module, false)); Include(new CCRS_SenseInitiative_F1all(module, false)); Include(new CCRS_SenseInitiative_F1a(module, false)); Include(new CCRS_SenseInitiative_F1b(module, false)); Include(new CCRS_SenseInitiative_F1d(module, false)); Include(new CCRS_SenseInitiative_F1e(module, false)); Include(new CCRS_SenseInitiative_F1f(module, false)); } }
    /// <summary>
    /// F1d includes d, all, a, b, c, e, f.
    /// </summary>
    public class CCRS_SenseInitiative_F1d_States : cStates { public CCRS_SenseInitiative_F1d_States(IModule module) { Include(new CCRS_SenseInitiative_F1d(module, false)); Include(new CCRS_SenseInitiative_F1all(module, false)); Include(new CCRS_SenseInitiative_F1a(module, false)); Include(new CCRS_SenseInitiative_F1b(module, false)); Include(new CCRS_SenseInitiative_F1c(module, false)); Include(new CCRS_SenseInitiative_F1e(module, false)); Include(new CCRS_SenseInitiative_F1f(module, false)); } }
    /// <summary>
    /// F1e includes e, all, a, b, c, d, f.
    /// </summary>
    public class CCRS_SenseInitiative_F1e_States : cStates { public CCRS_SenseInitiative_F1e_States(IModule module) { Include(new CCRS_SenseInitiative_F1e(module, false)); Include(new CCRS_SenseInitiative_F1all(module, false)); Include(new CCRS_SenseInitiative_F1a(module, false)); Include(new CCRS_SenseInitiative_F1b(module, false)); Include(new CCRS_SenseInitiative_F1c(module, false)); Include(new CCRS_SenseInitiative_F1d(module, false)); Include(new CCRS_SenseInitiative_F1f(module, false)); } }
    /// <summary>
    /// F1f includes f, all, a, b, c, d, e. Any new F1 item must be added to all seven classes.
    /// </summary>
    public class CCRS_SenseInitiative_F1f_States : cStates { public CCRS_SenseInitiative_F1f_States(IModule module) { Include(new CCRS_SenseInitiative_F1f(module, false)); Include(new CCRS_SenseInitiative_F1all(module, false)); Include(new CCRS_SenseInitiative_F1a(module, false)); Include(new CCRS_SenseInitiative_F1b(module, false)); Include(new CCRS_SenseInitiative_F1c(module, false)); Include(new CCRS_SenseInitiative_F1d(module, false)); Include(new CCRS_SenseInitiative_F1e(module, false)); } }

    /// <summary>
    /// F2 is the largest sibling group, with eight classes of eight rules each. In its own class
    /// F2all leads, followed by a through g.
    /// </summary>
    public class CCRS_UnsettledRelationships_F2all_States : cStates { public CCRS_UnsettledRelationships_F2all_States(IModule module) { Include(new CCRS_UnsettledRelationships_F2all(module, false)); Include(new CCRS_UnsettledRelationships_F2a(module, false)); Include(new CCRS_UnsettledRelationships_F2b(module, false)); Include(new CCRS_UnsettledRelationships_F2c(module, false)); Include(new CCRS_UnsettledRelationships_F2d(module, false)); Include(new CCRS_UnsettledRelationships_F2e(module, false)); Include(new CCRS_UnsettledRelationships_F2f(module, false)); Include(new CCRS_UnsettledRelationships_F2g(module, false)); } }
    /// <summary>
    /// F2a includes a, all, b, c, d, e, f, g.
    /// </summary>
    public class CCRS_UnsettledRelationships_F2a_States : cStates { public CCRS_UnsettledRelationships_F2a_States(IModule module) { Include(new CCRS_UnsettledRelationships_F2a(module, false)); Include(new CCRS_UnsettledRelationships_F2all(module, false)); Include(new CCRS_UnsettledRelationships_F2b(module, false)); Include(new CCRS_UnsettledRelationships_F2c(module, false)); Include(new CCRS_UnsettledRelationships_F2d(module, false)); Include(new CCRS_UnsettledRelationships_F2e(module, false)); Include(new CCRS_UnsettledRelationships_F2f(module, false)); Include(new CCRS_UnsettledRelationships_F2g(module, false)); } }
    /// <summary>
    /// F2b includes b, all, a, c, d, e, f, g.
    /// </summary>
    public class CCRS_UnsettledRelationships_F2b_States : cStates { public CCRS_UnsettledRelationships_F2b_States(IModule module) { Include(new CCRS_UnsettledRelationships_F2b(module, false)); Include(new CCRS_UnsettledRelationships_F2all(module, false)); Include(new CCRS_UnsettledRelationships_F2a(module, false)); Include(new CCRS_UnsettledRelationships_F2c(module, false)); Include(new CCRS_UnsettledRelationships_F2d(module, false)); Include(new CCRS_UnsettledRelationships_F2e(module, false)); Include(new CCRS_UnsettledRelationships_F2f(module, false)); Include(new CCRS_UnsettledRelationships_F2g(module, false)); } }
    /// <summary>
    /// F2c includes c, all, a, b, d, e, f, g.
    /// </summary>
    public class CCRS_UnsettledRelationships_F2c_States : cStates { public CCRS_UnsettledRelationships_F2c_States(IModule module) { Include(new CCRS_UnsettledRelationships_F2c(module, false)); Include(new CCRS_UnsettledRelationships_F2all(module, false)); Include(new CCRS_UnsettledRelationships_F2a(module, false)); Include(new CCRS_UnsettledRelationships_F2b(module, false)); Include(new CCRS_UnsettledRelationships_F2d(module, false)); Include(new CCRS_UnsettledRelationships_F2e(module, false)); Include(new CCRS_UnsettledRelationships_F2f(module, false)); Include(new CCRS_UnsettledRelationships_F2g(module, false)); } }
    /// <summary>
    /// F2d includes d, all, a, b, c, e, f, g.
    /// </summary>
    public class CCRS_UnsettledRelationships_F2d_States : cStates { public CCRS_UnsettledRelationships_F2d_States(IModule module) { Include(new CCRS_UnsettledRelationships_F2d(module, false)); Include(new CCRS_UnsettledRelationships_F2all(module, false)); Include(new CCRS_UnsettledRelationships_F2a(module, false)); Include(new CCRS_UnsettledRelationships_F2b(module, false)); Include(new CCRS_UnsettledRelationships_F2c(module, false)); Include(new CCRS_UnsettledRelationships_F2e(module, false)); Include(new CCRS_UnsettledRelationships_F2f(module, false)); Include(new CCRS_UnsettledRelationships_F2g(module, false)); } }
    /// <summary>
    /// F2e includes e, all, a, b, c, d, f, g.
    /// </summary>
    public class CCRS_UnsettledRelationships_F2e_States : cStates { public CCRS_UnsettledRelationships_F2e_States(IModule module) { Include(new CCRS_UnsettledRelationships_F2e(module, false)); Include(new CCRS_UnsettledRelationships_F2all(module, false)); Include(new CCRS_UnsettledRelationships_F2a(module, false)); Include(new CCRS_UnsettledRelationships_F2b(module, false)); Include(new CCRS_UnsettledRelationships_F2c(module, false)); Include(new CCRS_UnsettledRelationships_F2d(module, false)); Include(new CCRS_UnsettledRelationships_F2f(module, false)); Include(new CCRS_UnsettledRelationships_F2g(module, false)); } }
    /// <summary>
    /// F2f includes f, all, a, b, c, d, e, g.
    /// </summary>
    public class CCRS_UnsettledRelationships_F2f_States : cStates { public CCRS_UnsettledRelationships_F2f_States(IModule module) { Include(new CCRS_UnsettledRelationships_F2f(module, false)); Include(new CCRS_UnsettledRelationships_F2all(module, false)); Include(new CCRS_UnsettledRelationships_F2a(module, false)); Include(new CCRS_UnsettledRelationships_F2b(module, false)); Include(new CCRS_UnsettledRelationships_F2c(module, false)); Include(new CCRS_UnsettledRelationships_F2d(module, false)); Include(new CCRS_UnsettledRelationships_F2e(module, false)); Include(new CCRS_UnsettledRelationships_F2g(module, false)); } }
    /// <summary>
    /// F2g includes g, all, a, b, c, d, e, f, keeping the group at eight identical sets.
    /// </summary>
    public class CCRS_UnsettledRelationships_F2g_States : cStates { public CCRS_UnsettledRelationships_F2g_States(IModule module) { Include(new CCRS_UnsettledRelationships_F2g(module, false)); Include(new CCRS_UnsettledRelationships_F2all(module, false)); Include(new CCRS_UnsettledRelationships_F2a(module, false)); Include(new CCRS_UnsettledRelationships_F2b(module, false)); Include(new CCRS_UnsettledRelationships_F2c(module, false)); Include(new CCRS_UnsettledRelationships_F2d(module, false)); Include(new CCRS_UnsettledRelationships_F2e(module, false)); Include(new CCRS_UnsettledRelationships_F2f(module, false)); } }

    /// <summary>
    /// The F3 items include one rule each and are not grouped with each other.
    /// </summary>
    public class CCRS_PastRoles_F3a_States : cStates { public CCRS_PastRoles_F3a_States(IModule module) { Include(new CCRS_PastRoles_F3a(module, false)); } }
    /// <summary>
    /// F3b includes a single rule.
    /// </summary>
    public class CCRS_PastRoles_F3b_States : cStates { public CCRS_PastRoles_F3b_States(IModule module) { Include(new CCRS_PastRoles_F3b(module, false)); } }
    /// <summary>
    /// F3c includes a single rule.
    /// </summary>
    public class CCRS_PastRoles_F3c_States : cStates { public CCRS_PastRoles_F3c_States(IModule module) { Include(new CCRS_PastRoles_F3c(module, false)); } }

    // _____ G1: Mobility – BED MOBILITY ____
    public class CCRS_ADL_G1aA_States : cStates { public CCRS_ADL_G1aA_States(IModule module) { Include(new CCRS_ADL_G1aA(module, false)); Include(new CCRS_ADL_G1aB(module, false)); } }
    /// <summary>
    /// The G1 pairs differ from the other groups. Both classes of a pair include A then B in the
    /// same order, so G1aA above and G1aB build identical sets with no own-item-first ordering.
    /// G1aB includes aA, then aB.
    /// </summary>
    public class CCRS_ADL_G1aB_States : cStates { public CCRS_ADL_G1aB_States(IModule module) { Include(new CCRS_ADL_G1aA(module, false)); Include(new CCRS_ADL_G1aB(module, false)); } }
    /// <summary>
    /// G1bA includes bA, then bB.
    /// </summary>
    public class CCRS_ADL_G1bA_States : cStates { public CCRS_ADL_G1bA_States(IModule module) { Include(new CCRS_ADL_G1bA(module, false)); Include(new CCRS_ADL_G1bB(module, false)); } }
    /// <summary>
    /// G1bB repeats bA, then bB, matching G1bA exactly.
    /// </summary>
    public class CCRS_ADL_G1bB_States : cStates { public CCRS_ADL_G1bB_States(IModule module) { Include(new CCRS_ADL_G1bA(module, false)); Include(new CCRS_ADL_G1bB(module, false)); } }
    /// <summary>
    /// G1cA includes cA, then cB.
    /// </summary>
    public class CCRS_ADL_G1cA_States : cStates { public CCRS_ADL_G1cA_States(IModule module) { Include(new CCRS_ADL_G1cA(module, false)); Include(new CCRS_ADL_G1cB(module, false)); } }
    /// <summary>
    /// G1cB matches G1cA.
    /// </summary>
    public class CCRS_ADL_G1cB_States : cStates { public CCRS_ADL_G1cB_States(IModule module) { Include(new CCRS_ADL_G1cA(module, false)); Include(new CCRS_ADL_G1cB(module, false)); } }
    /// <summary>
    /// G1dA includes dA, then dB.
    /// </summary>
    public class CCRS_ADL_G1dA_States : cStates { public CCRS_ADL_G1dA_States(IModule module) { Include(new CCRS_ADL_G1dA(module, false)); Include(new CCRS_ADL_G1dB(module, false)); } }
    /// <summary>
    /// G1dB matches G1dA.
    /// </summary>
    public class CCRS_ADL_G1dB_States : cStates { public CCRS_ADL_G1dB_States(IModule module) { Include(new CCRS_ADL_G1dA(module, false)); Include(new CCRS_ADL_G1dB(module, false)); } }
    /// <summary>
    /// G1eA includes eA, then eB.
    /// </summary>
    public class CCRS_ADL_G1eA_States : cStates { public CCRS_ADL_G1eA_States(IModule module) { Include(new CCRS_ADL_G1eA(module, false)); Include(new CCRS_ADL_G1eB(module, false)); } }
    /// <summary>
    /// G1eB matches G1eA and ends the G1 pairs. A new pair needs two classes, both including A then
    /// B.
    /// </summary>
    public class CCRS_ADL_G1eB_States : cStates { public CCRS_ADL_G1eB_States(IModule module) { Include(new CCRS_ADL_G1eA(module, false)); Include(new CCRS_ADL_G1eB(module, false)); } }
}
