/*
 * Builds one large rule set in a single constructor. CCRS_Comatose_B1 is included first, followed
 * by 128 further rules for the B, C, D, E, F, G and N item groups, 129 Include calls in all. Every
 * rule is constructed fresh with the caller's module and false, so the instances share only that
 * module reference. Include runs in the order written, which follows the item codes within each
 * group. Adding a rule to this set, or taking one out, means adding or deleting its single Include
 * line.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utils.Logging;
using LORLANIX.Common;
using System.Windows.Forms;

namespace LORLANIX.EditsRules
{
    public class CCRS_Comatose_B1_States : cStates
    {
        public CCRS_Comatose_B1_States(IModule module)
        {
            // The comatose rule heads the list, ahead of every other rule in this set.
            Include(new CCRS_Comatose_B1(module, false));
            // Short-term and long-term memory rules B2a and B2b come next, before the B3
            // MemoryAbility block.
            Include(new CCRS_ShortTermMemory_B2a(module, false));
            Include(new CCRS_LongTermMemory_B2b(module, false));
            // B3all comes before the lettered B3a to B3d rules, the same order the B3all set uses.
            Include(new CCRS_MemoryAbility_B3all(module, false));
            Include(new CCRS_MemoryAbility_B3a(module, false));
            Include(new CCRS_MemoryAbility_B3b(module, false));
            Include(new CCRS_MemoryAbility_B3c(module, false));
            Include(new CCRS_MemoryAbility_B3d(module, false));
            // B4 follows the B3 block directly.
            Include(new CCRS_CognitiveSkill_B4(module, false));
            // The six delirium indicator rules run from B5a through B5f in letter order.
            Include(new CCRS_IndicatorsDelirium_B5a(module, false));
            Include(new CCRS_IndicatorsDelirium_B5b(module, false));
            Include(new CCRS_IndicatorsDelirium_B5c(module, false));
            Include(new CCRS_IndicatorsDelirium_B5d(module, false));
            Include(new CCRS_IndicatorsDelirium_B5e(module, false));
            Include(new CCRS_IndicatorsDelirium_B5f(module, false));
            // B6 closes the B group before the C items begin.
            Include(new CCRS_CognitiveStatus_B6(module, false));
            // C1 opens the C group.
            Include(new CCRS_Hearing_C1(module, false));
            // As with B3, the C2 and C3 blocks each put their all rule before the lettered ones:
            // C2all then C2a to C2c, and C3all then C3a to C3f.
            Include(new CCRS_CommunicationDevices_C2all(module, false));
            Include(new CCRS_CommunicationDevices_C2a(module, false));
            Include(new CCRS_CommunicationDevices_C2b(module, false));
            Include(new CCRS_CommunicationDevices_C2c(module, false));
            Include(new CCRS_ModesExpression_C3all(module, false));
            Include(new CCRS_ModesExpression_C3a(module, false));
            Include(new CCRS_ModesExpression_C3b(module, false));
            Include(new CCRS_ModesExpression_C3c(module, false));
            Include(new CCRS_ModesExpression_C3d(module, false));
            Include(new CCRS_ModesExpression_C3e(module, false));
            Include(new CCRS_ModesExpression_C3f(module, false));
            // C4 through C7 are single rules, one per item, in numeric order.
            Include(new CCRS_SelfUnderstood_C4(module, false));
            Include(new CCRS_SpeechClarity_C5(module, false));
            Include(new CCRS_UnderstandOthers_C6(module, false));
            Include(new CCRS_ChangeCommunication_C7(module, false));
            // D1, the two D2 rules and D3 make up the D group.
            Include(new CCRS_Vision_D1(module, false));
            Include(new CCRS_VisionProblem_D2a(module, false));
            Include(new CCRS_VisionProblem_D2b(module, false));
            Include(new CCRS_VisualAppliances_D3(module, false));
            // Sixteen depression indicator rules follow, E1a through E1p in letter order.
            Include(new CCRS_IndicatorsDepression_E1a(module, false));
            Include(new CCRS_IndicatorsDepression_E1b(module, false));
            Include(new CCRS_IndicatorsDepression_E1c(module, false));
            Include(new CCRS_IndicatorsDepression_E1d(module, false));
            Include(new CCRS_IndicatorsDepression_E1e(module, false));
            Include(new CCRS_IndicatorsDepression_E1f(module, false));
            Include(new CCRS_IndicatorsDepression_E1g(module, false));
            Include(new CCRS_IndicatorsDepression_E1h(module, false));
            Include(new CCRS_IndicatorsDepression_E1i(module, false));
            Include(new CCRS_IndicatorsDepression_E1j(module, false));
            Include(new CCRS_IndicatorsDepression_E1k(module, false));
            Include(new CCRS_IndicatorsDepression_E1l(module, false));
            Include(new CCRS_IndicatorsDepression_E1m(module, false));
            Include(new CCRS_IndicatorsDepression_E1n(module, false));
            Include(new CCRS_IndicatorsDepression_E1o(module, false));
            Include(new CCRS_IndicatorsDepression_E1p(module, false));
            // E2 and E3 sit between the depression indicators and the behaviour symptom pairs.
            Include(new CCRS_MoodPersistence_E2(module, false));
            Include(new CCRS_ChangeMood_E3(module, false));
            // Behaviour symptoms come in pairs for each letter, with the A rule before the B rule,
            // from E4a through E4e.
            Include(new CCRS_BehaviourSymptoms_E4aA(module, false));
            Include(new CCRS_BehaviourSymptoms_E4aB(module, false));
            Include(new CCRS_BehaviourSymptoms_E4bA(module, false));
            Include(new CCRS_BehaviourSymptoms_E4bB(module, false));
            Include(new CCRS_BehaviourSymptoms_E4cA(module, false));
            Include(new CCRS_BehaviourSymptoms_E4cB(module, false));
            Include(new CCRS_BehaviourSymptoms_E4dA(module, false));
            Include(new CCRS_BehaviourSymptoms_E4dB(module, false));
            Include(new CCRS_BehaviourSymptoms_E4eA(module, false));
            Include(new CCRS_BehaviourSymptoms_E4eB(module, false));
            // E5 ends the E group.
            Include(new CCRS_ChangeBehaviouralSymptoms_E5(module, false));
            // F1 and F2 each list their all rule first, then letters a to f for F1 and a to g for
            // F2.
            Include(new CCRS_SenseInitiative_F1all(module, false));
            Include(new CCRS_SenseInitiative_F1a(module, false));
            Include(new CCRS_SenseInitiative_F1b(module, false));
            Include(new CCRS_SenseInitiative_F1c(module, false));
            Include(new CCRS_SenseInitiative_F1d(module, false));
            Include(new CCRS_SenseInitiative_F1e(module, false));
            Include(new CCRS_SenseInitiative_F1f(module, false));
            Include(new CCRS_UnsettledRelationships_F2all(module, false));
            Include(new CCRS_UnsettledRelationships_F2a(module, false));
            Include(new CCRS_UnsettledRelationships_F2b(module, false));
            Include(new CCRS_UnsettledRelationships_F2c(module, false));
            Include(new CCRS_UnsettledRelationships_F2d(module, false));
            Include(new CCRS_UnsettledRelationships_F2e(module, false));
            Include(new CCRS_UnsettledRelationships_F2f(module, false));
            Include(new CCRS_UnsettledRelationships_F2g(module, false));
            // The three F3 PastRoles rules close the F group.
            Include(new CCRS_PastRoles_F3a(module, false));
            Include(new CCRS_PastRoles_F3b(module, false));
            Include(new CCRS_PastRoles_F3c(module, false));
            // ADL rules carry A and B suffixes for each letter. G1a and G1g through G1j appear
            // here with the A suffix only, and the letters between them appear as A then B pairs.
            Include(new CCRS_ADL_G1aA(module, false));
            Include(new CCRS_ADL_G1bA(module, false));
            Include(new CCRS_ADL_G1bB(module, false));
            Include(new CCRS_ADL_G1cA(module, false));
            Include(new CCRS_ADL_G1cB(module, false));
            Include(new CCRS_ADL_G1dA(module, false));
            Include(new CCRS_ADL_G1dB(module, false));
            Include(new CCRS_ADL_G1eA(module, false));
            Include(new CCRS_ADL_G1eB(module, false));
            Include(new CCRS_ADL_G1fA(module, false));
            Include(new CCRS_ADL_G1fB(module, false));
            Include(new CCRS_ADL_G1gA(module, false));
            Include(new CCRS_ADL_G1hA(module, false));
            Include(new CCRS_ADL_G1iA(module, false));
            Include(new CCRS_ADL_G1jA(module, false));
            // The G3a and G3b Balance rules come next, then the G5a and G5b locomotion rules, then
            // G7, in that order.
            Include(new CCRS_Balance_G3a(module, false));
            Include(new CCRS_Balance_G3b(module, false));
            Include(new CCRS_ModeLocomotion_G5a(module, false));
            Include(new CCRS_ModeLocomotion_G5b(module, false));
            Include(new CCRS_TaskSegmentation_G7(module, false));
            // Unlike the B3, C2, C3, F1, F2, N3 and N4 blocks, the G8 block lists G8a to G8d first
            // and G8all last.
            Include(new CCRS_ADLRehabilitation_G8a(module, false));
            Include(new CCRS_ADLRehabilitation_G8b(module, false));
            Include(new CCRS_ADLRehabilitation_G8c(module, false));
            Include(new CCRS_ADLRehabilitation_G8d(module, false));
            Include(new CCRS_ADLRehabilitation_G8all(module, false));
            // N2 opens the N group.
            Include(new CCRS_AverageTime_N2(module, false));
            // N3all comes before N3a to N3d, and N4all comes before N4a to N4l, following the
            // all-first pattern.
            Include(new CCRS_PreferredSetting_N3all(module, false));
            Include(new CCRS_PreferredSetting_N3a(module, false));
            Include(new CCRS_PreferredSetting_N3b(module, false));
            Include(new CCRS_PreferredSetting_N3c(module, false));
            Include(new CCRS_PreferredSetting_N3d(module, false));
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
            // The two N5 ChangeActivity rules are the last ones included.
            Include(new CCRS_ChangeActivity_N5a(module, false));
            Include(new CCRS_ChangeActivity_N5b(module, false));
        }
    }
}
