/*
 * Builds a 53-rule set by handing each newly constructed rule, sharing the caller's module, to the
 * inherited Include method in the order written. The first 28 calls and the last one pass false,
 * and the JointIdentifier, Side and Component rules in between pass true. Except
 * InterventionAttributeStatus_11_03_05_A and MainInterventionAttributeStatus_11_03_51, every rule
 * here is also created in the InterventionCode set, which owns separate instances.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_StatusAttribute_Edits : cEdits
{
    public SDS_StatusAttribute_Edits(IModule module)
    {
        Include(new SDS_InterventionAttributeStatus_11_03_05_A(module, false));
        Include(new SDS_InterventionAttributeStatus_11_03_05_B(module, false));
        Include(new SDS_MainInterventionAttributeStatus_11_03_51(module, false));
        // These four 16-suffixed rules also form part of the LocationCode set, which creates them
        // with the same false flag.
        Include(new SDS_InterventionLocation_11_10_16(module, false));
        Include(new SDS_EpisodeStartTime_11_17_16(module, false));
        Include(new SDS_EpisodeEndDate_11_18_16(module, false));
        Include(new SDS_EpisodeEndTime_11_19_16(module, false));
        // The ON and MB rules repeat those in the AnaestheticTechnique, Anaesthetist, provider and
        // EpisodeStartDate sets.
        Include(new SDS_ON_Anaesthetist_11_11_16(module, false));
        Include(new SDS_MB_InterventionProviderNumber_11_06_54(module, false));
        Include(new SDS_MB_Anaesthetist_11_11_16(module, false));
        Include(new SDS_DiagnosisCode_10_02_16_M(module, false));
        // DiagnosisCode_10_02_16_W gets false here, whereas the InterventionCode set constructs it
        // with true.
        Include(new SDS_DiagnosisCode_10_02_16_W(module, false));
        Include(new SDS_InterventionAttributeStatus_11_03_32_A(module, false));
        Include(new SDS_InterventionAttributeStatus_11_03_32_C(module, false));
        // These fourteen joint-identifier and revision-reason rules match the InterventionCode
        // set's list in order, without its two RevisionReasonIntervJointIdentifier rules.
        Include(new SDS_ON_InterventionJointIdentifier_11_22_50(module, false));
        Include(new SDS_MB_InterventionJointIdentifier_11_22_50(module, false));
        Include(new SDS_NS_InterventionJointIdentifier_11_22_50(module, false));
        Include(new SDS_InterventionJointIdentifier_11_22_16(module, false));
        Include(new SDS_InterventionJointIdentifier_11_22_05_A(module, false));
        Include(new SDS_InterventionJointIdentifier_11_22_05_B(module, false));
        Include(new SDS_InterventionJointIdentifier_11_22_05_C(module, false));
        Include(new SDS_InterventionJointIdentifier_11_22_16_B(module, false));
        Include(new SDS_InterventionJointIdentifier_11_22_16_C(module, false));
        Include(new SDS_InterventionJointIdentifier_11_22_16_D(module, false));
        Include(new SDS_InterventionJointIdentifier_11_22_16_E(module, false));
        Include(new SDS_RevisionReason_11_23_05_A(module, false));
        Include(new SDS_RevisionReason_11_23_16(module, false));
        Include(new SDS_RevisionReason_11_23_05_B(module, false));
        // Every call from here through Component_20_07_05_L passes true, matching the flags these
        // classes get in the InterventionCode set. The LocationAttribute set repeats the Side
        // rules and JointIdentifier C to G.
        Include(new SDS_JointIdentifier_20_01_05_B(module, true));
        Include(new SDS_JointIdentifier_20_01_05_C(module, true));
        Include(new SDS_JointIdentifier_20_01_05_D(module, true));
        Include(new SDS_JointIdentifier_20_01_05_E(module, true));
        Include(new SDS_JointIdentifier_20_01_05_F(module, true));
        Include(new SDS_JointIdentifier_20_01_05_G(module, true));
        Include(new SDS_Side_20_02_05_B(module, true));
        Include(new SDS_Side_20_02_05_C(module, true));
        Include(new SDS_Side_20_02_05_D(module, true));
        Include(new SDS_Side_20_02_05_E(module, true));
        Include(new SDS_Side_20_02_05_F(module, true));
        Include(new SDS_Side_20_02_05_G(module, true));
        Include(new SDS_Side_20_02_16_A(module, true));
        Include(new SDS_Side_20_02_16_B(module, true));
        Include(new SDS_Component_20_07_05_D(module, true));
        Include(new SDS_Component_20_07_05_E(module, true));
        Include(new SDS_Component_20_07_16_B(module, true));
        Include(new SDS_Component_20_07_05_F(module, true));
        Include(new SDS_Component_20_07_05_G(module, true));
        Include(new SDS_Component_20_07_05_H(module, true));
        Include(new SDS_Component_20_07_05_I(module, true));
        Include(new SDS_Component_20_07_05_J(module, true));
        Include(new SDS_Component_20_07_05_K(module, true));
        Include(new SDS_Component_20_07_05_L(module, true));
        // This is the one false call after the true-flag run. EpisodeStartDate_11_01_05 closes the
        // LocationCode set the same way.
        Include(new SDS_EpisodeStartDate_11_01_05(module, false));
    }
}
