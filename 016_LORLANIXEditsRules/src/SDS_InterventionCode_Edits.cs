/*
 * Assembles the largest rule set here by passing each rule object to the inherited Include method
 * in the order written. Every object is newly built from the caller's module and a boolean flag.
 * Blank lines split the calls into groups: diagnosis and intervention field rules, nine blocks of
 * PreviousTermDeliveries through Breastfeeding rules, ON, MB and joint-identifier rules, and a
 * final mixed group. Most rules get false. The DiagnosisPrefix, ProjectField, JointIdentifier,
 * Side, CementStickerInfo, Component and WR3 rules, some diagnosis-code rules and
 * InterventionCode_11_02_56_C get true. Many of these classes also appear in the narrower sets,
 * and each set creates its own instances.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_InterventionCode_Edits : cEdits
{
    public SDS_InterventionCode_Edits(IModule module)
    {
        // The two DiagnosisPrefix rules are built with true here and in the LocationCode set
        // alike.
        Include(new SDS_DiagnosisPrefix_10_01_54(module, true));
        Include(new SDS_DiagnosisPrefix_10_01_55(module, true));

        // These three diagnosis-code rules take true. From the next line onward the flag stays
        // false except for InterventionCode_11_02_56_C and ProjectField1 further down.
        Include(new SDS_SecondDiagnosisCode_10_02_60(module, true));
        Include(new SDS_MainDiagnosisCode_10_02_97_A(module, true));
        Include(new SDS_MainDiagnosisCode_10_02_97_B(module, true));
        Include(new SDS_InterventionCode_11_00_53(module, false));
        // EpisodeStartDate_11_01_55, MainEpisodeStartDate_11_01_52 and InterventionCode_11_02_04
        // are also created in the EpisodeStartDate set, as are 11_02_58 and 11_02_68 below.
        Include(new SDS_EpisodeStartDate_11_01_55(module, false));
        Include(new SDS_MainEpisodeStartDate_11_01_52(module, false));
        Include(new SDS_InterventionCode_11_02_04(module, false));
        // Include is called in the sequence written, not in suffix order (51_A, 51_B, 52, 53,
        // 51_C, and so on). Reordering these lines changes the order in which Include receives the
        // rules.
        Include(new SDS_InterventionCode_11_02_51_A(module, false));
        Include(new SDS_InterventionCode_11_02_51_B(module, false));
        Include(new SDS_InterventionCode_11_02_52(module, false));
        Include(new SDS_InterventionCode_11_02_53(module, false));
        Include(new SDS_InterventionCode_11_02_51_C(module, false));
        Include(new SDS_InterventionCode_11_02_51_D(module, false));
        Include(new SDS_InterventionCode_11_02_56_A(module, false));
        Include(new SDS_InterventionCode_11_02_56_B(module, false));
        // Unlike its 56_A and 56_B neighbours, InterventionCode_11_02_56_C is built with true.
        Include(new SDS_InterventionCode_11_02_56_C(module, true));
        Include(new SDS_InterventionCode_11_02_66(module, false));
        Include(new SDS_InterventionCode_11_02_58(module, false));
        Include(new SDS_InterventionCode_11_02_57(module, false));
        Include(new SDS_MainInterventionCode_11_02_59(module, false));
        Include(new SDS_InterventionCode_11_02_60(module, false));
        Include(new SDS_InterventionCode_11_02_64(module, false));
        Include(new SDS_InterventionCode_11_02_65(module, false));
        Include(new SDS_InterventionCode_11_02_67(module, false));
        Include(new SDS_InterventionCode_11_02_68(module, false));
        // InterventionAttributeStatus_11_03_05_B also belongs to the StatusAttribute set.
        // InterventionProviderNumber_11_06_57 belongs to both provider sets, and
        // TissueCode_11_08_57 to the TissueCode set.
        Include(new SDS_InterventionAttributeStatus_11_03_05_B(module, false));
        Include(new SDS_InterventionProviderNumber_11_06_56(module, false));
        Include(new SDS_InterventionProviderNumber_11_06_57(module, false));
        Include(new SDS_TissueCode_11_08_57(module, false));
        // InterventionLocation_11_10_16 is shared with the EpisodeStartDate, LocationCode and
        // StatusAttribute sets. The two Anaesthetist and two AnaestheticTechnique rules that
        // follow also sit in their own narrower sets.
        Include(new SDS_InterventionLocation_11_10_16(module, false));
        Include(new SDS_Anaesthetist_11_11_58(module, false));
        Include(new SDS_Anaesthetist_11_11_59(module, false));
        Include(new SDS_AnaestheticTechnique_11_12_59(module, false));
        Include(new SDS_AnaestheticTechnique_11_12_16(module, false));
        Include(new SDS_DeathInOR_11_16_52(module, false));
        // The start-time, end-date and end-time rules with suffix 16 are also created in the
        // LocationCode and StatusAttribute sets. The 55 variants appear only here, while
        // EpisodeEndDate_11_18_17_A is shared with the EpisodeStartDate set.
        Include(new SDS_EpisodeStartTime_11_17_16(module, false));
        Include(new SDS_EpisodeStartTime_11_17_55(module, false));
        Include(new SDS_EpisodeEndDate_11_18_16(module, false));
        Include(new SDS_EpisodeEndDate_11_18_17_A(module, false));
        Include(new SDS_EpisodeEndDate_11_18_55(module, false));
        Include(new SDS_EpisodeEndTime_11_19_16(module, false));
        Include(new SDS_EpisodeEndTime_11_19_55(module, false));
        // ProjectField1 is the only ProjectField rule in this set and takes true, like the
        // ProjectField rules in the EpisodeStartDate set.
        Include(new SDS_ProjectField1_16_01_72(module, true));

        // This block and the eight after it repeat one family sequence, each with different
        // suffixes and some holding only part of it. The sequence runs PreviousTermDeliveries,
        // PreviousPreTermDeliveries, PreviousSpontaneousAbortions, PreviousTherapeuticAbortions,
        // PreviousLiveBirths, GestationalAge, DeliveryTime, DateOfMenses, Breastfeeding. Every
        // rule in these blocks takes false.
        Include(new SDS_PreviousTermDeliveries_18_01_10_A(module, false));
        Include(new SDS_PreviousPreTermDeliveries_18_02_10_A(module, false));
        Include(new SDS_PreviousSpontaneousAbortions_18_03_10_A(module, false));
        Include(new SDS_PreviousTherapeuticAbortions_18_04_10_A(module, false));
        Include(new SDS_PreviousLiveBirths_18_05_10_A(module, false));
        Include(new SDS_GestationalAge_18_06_10_A(module, false));
        Include(new SDS_DeliveryTime_18_07_10_A(module, false));
        Include(new SDS_DateOfMenses_18_08_10_A(module, false));
        Include(new SDS_Breastfeeding_18_09_10_A(module, false));

        Include(new SDS_PreviousTermDeliveries_18_01_10_B(module, false));
        Include(new SDS_PreviousPreTermDeliveries_18_02_10_B(module, false));
        Include(new SDS_PreviousSpontaneousAbortions_18_03_10_B(module, false));
        Include(new SDS_PreviousTherapeuticAbortions_18_04_10_B(module, false));
        Include(new SDS_PreviousLiveBirths_18_05_10_B(module, false));
        // This block carries three GestationalAge rules (16_A, 05_A, 04) in a row, where each
        // other family has one.
        Include(new SDS_GestationalAge_18_06_16_A(module, false));
        Include(new SDS_GestationalAge_18_06_05_A(module, false));
        Include(new SDS_GestationalAge_18_06_04(module, false));
        Include(new SDS_DeliveryTime_18_07_10_B(module, false));
        Include(new SDS_DateOfMenses_18_08_10_B(module, false));
        Include(new SDS_Breastfeeding_18_09_10_B(module, false));

        Include(new SDS_PreviousTermDeliveries_18_01_10_C(module, false));
        Include(new SDS_PreviousPreTermDeliveries_18_02_10_C(module, false));
        Include(new SDS_PreviousSpontaneousAbortions_18_03_10_C(module, false));
        Include(new SDS_PreviousTherapeuticAbortions_18_04_10_C(module, false));
        Include(new SDS_PreviousLiveBirths_18_05_10_C(module, false));
        Include(new SDS_GestationalAge_18_06_10_B(module, false));
        Include(new SDS_DeliveryTime_18_07_10_C(module, false));
        Include(new SDS_DateOfMenses_18_08_10_C(module, false));
        Include(new SDS_Breastfeeding_18_09_05_A(module, false));

        Include(new SDS_PreviousTermDeliveries_18_01_05_A(module, false));
        Include(new SDS_PreviousTermDeliveries_18_01_04_A(module, false));
        Include(new SDS_PreviousPreTermDeliveries_18_02_05_A(module, false));
        Include(new SDS_PreviousPreTermDeliveries_18_02_04_A(module, false));
        Include(new SDS_PreviousSpontaneousAbortions_18_03_05_A(module, false));
        Include(new SDS_PreviousSpontaneousAbortions_18_03_53_A(module, false));
        Include(new SDS_PreviousTherapeuticAbortions_18_04_05_A(module, false));
        Include(new SDS_PreviousTherapeuticAbortions_18_04_53_A(module, false));
        Include(new SDS_PreviousLiveBirths_18_05_05_A(module, false));
        Include(new SDS_PreviousLiveBirths_18_05_51_A(module, false));
        Include(new SDS_GestationalAge_18_06_16_B(module, false));
        Include(new SDS_GestationalAge_18_06_05_B(module, false));
        Include(new SDS_DeliveryTime_18_07_05(module, false));
        Include(new SDS_DateOfMenses_18_08_10_D(module, false));
        Include(new SDS_Breastfeeding_18_09_05_B(module, false));

        Include(new SDS_PreviousTermDeliveries_18_01_05_B(module, false));
        Include(new SDS_PreviousPreTermDeliveries_18_02_05_B(module, false));
        Include(new SDS_PreviousSpontaneousAbortions_18_03_05_B(module, false));
        Include(new SDS_PreviousTherapeuticAbortions_18_04_05_B(module, false));
        Include(new SDS_PreviousLiveBirths_18_05_05_B(module, false));

        Include(new SDS_PreviousTermDeliveries_18_01_05_C(module, false));
        Include(new SDS_PreviousTermDeliveries_18_01_04_B(module, false));
        Include(new SDS_PreviousPreTermDeliveries_18_02_05_C(module, false));
        Include(new SDS_PreviousPreTermDeliveries_18_02_04_B(module, false));
        Include(new SDS_PreviousSpontaneousAbortions_18_03_05_C(module, false));
        Include(new SDS_PreviousSpontaneousAbortions_18_03_53_B(module, false));
        Include(new SDS_PreviousTherapeuticAbortions_18_04_05_C(module, false));
        Include(new SDS_PreviousTherapeuticAbortions_18_04_53_B(module, false));
        Include(new SDS_PreviousLiveBirths_18_05_10_D(module, false));
        Include(new SDS_GestationalAge_18_06_05_C(module, false));
        Include(new SDS_DeliveryTime_18_07_10_D(module, false));
        // DateOfMenses has three consecutive rules here (01, 16, 05). This is the only block where
        // that family appears more than once.
        Include(new SDS_DateOfMenses_18_08_01(module, false));
        Include(new SDS_DateOfMenses_18_08_16(module, false));
        Include(new SDS_DateOfMenses_18_08_05(module, false));
        Include(new SDS_Breastfeeding_18_09_10_C(module, false));

        Include(new SDS_PreviousTermDeliveries_18_01_05_D(module, false));
        Include(new SDS_PreviousPreTermDeliveries_18_02_05_D(module, false));
        Include(new SDS_PreviousSpontaneousAbortions_18_03_05_D(module, false));
        Include(new SDS_PreviousTherapeuticAbortions_18_04_05_D(module, false));
        Include(new SDS_GestationalAge_18_06_05_D(module, false));

        Include(new SDS_PreviousTermDeliveries_18_01_05_E(module, false));
        Include(new SDS_PreviousTermDeliveries_18_01_04_C(module, false));
        Include(new SDS_PreviousPreTermDeliveries_18_02_05_E(module, false));
        Include(new SDS_PreviousPreTermDeliveries_18_02_04_C(module, false));
        Include(new SDS_PreviousSpontaneousAbortions_18_03_05_E(module, false));
        Include(new SDS_PreviousSpontaneousAbortions_18_03_53_C(module, false));
        Include(new SDS_PreviousTherapeuticAbortions_18_04_05_E(module, false));
        Include(new SDS_PreviousTherapeuticAbortions_18_04_53_C(module, false));
        Include(new SDS_PreviousLiveBirths_18_05_05_C(module, false));
        Include(new SDS_PreviousLiveBirths_18_05_51_B(module, false));
        Include(new SDS_GestationalAge_18_06_16_C(module, false));
        Include(new SDS_GestationalAge_18_06_05_E(module, false));
        Include(new SDS_DeliveryTime_18_07_10_E(module, false));
        Include(new SDS_DateOfMenses_18_08_10_E(module, false));
        Include(new SDS_Breastfeeding_18_09_10_D(module, false));

        Include(new SDS_PreviousTermDeliveries_18_01_05_F(module, false));
        Include(new SDS_PreviousPreTermDeliveries_18_02_05_F(module, false));
        Include(new SDS_PreviousSpontaneousAbortions_18_03_05_F(module, false));
        Include(new SDS_PreviousTherapeuticAbortions_18_04_05_F(module, false));
        Include(new SDS_PreviousLiveBirths_18_05_05_D(module, false));
        // GestationalAge_18_06_51_A is the only rule from these nine blocks also created
        // elsewhere, in the EpisodeStartDate set.
        Include(new SDS_GestationalAge_18_06_51_A(module, false));
        Include(new SDS_GestationalAge_18_06_51_B(module, false));

        // ON_Anaesthetist_11_11_16 stands alone between the repeated family blocks and the
        // ON-prefixed blocks. It is shared with the AnaestheticTechnique, Anaesthetist,
        // EpisodeStartDate and StatusAttribute sets.
        Include(new SDS_ON_Anaesthetist_11_11_16(module, false));

        // The two ON-prefixed blocks follow part of the family sequence above and are created only
        // in this set.
        Include(new SDS_ON_PreviousTermDeliveries_18_01_05_A(module, false));
        Include(new SDS_ON_PreviousPreTermDeliveries_18_02_05_A(module, false));
        Include(new SDS_ON_PreviousSpontaneousAbortions_18_03_05_A(module, false));
        Include(new SDS_ON_PreviousTherapeuticAbortions_18_04_05_A(module, false));
        Include(new SDS_ON_PreviousLiveBirths_18_05_05_A(module, false));
        Include(new SDS_ON_DeliveryTime_18_07_05(module, false));

        Include(new SDS_ON_PreviousTermDeliveries_18_01_05_B(module, false));
        Include(new SDS_ON_PreviousPreTermDeliveries_18_02_05_B(module, false));
        Include(new SDS_ON_PreviousSpontaneousAbortions_18_03_05_B(module, false));
        Include(new SDS_ON_PreviousTherapeuticAbortions_18_04_05_B(module, false));
        Include(new SDS_ON_GestationalAge_18_06_05(module, false));

        // The MB rules and DiagnosisCode_10_02_16_M are also in the StatusAttribute set with the
        // same false flag. MB_InterventionProviderNumber_11_06_54 further appears in both provider
        // sets and the EpisodeStartDate set.
        Include(new SDS_MB_InterventionProviderNumber_11_06_54(module, false));
        Include(new SDS_MB_Anaesthetist_11_11_16(module, false));
        Include(new SDS_DiagnosisCode_10_02_16_M(module, false));

        // The three 11_03_32 status rules recur in the StatusAttribute set (A and C), the
        // LocationAttribute set (A) and the EpisodeStartDate set (B).
        // InterventionAttributeExtent_11_05_34 recurs in the ExtentAttribute set.
        Include(new SDS_InterventionAttributeStatus_11_03_32_B(module, false));
        Include(new SDS_InterventionAttributeStatus_11_03_32_A(module, false));
        Include(new SDS_InterventionAttributeStatus_11_03_32_C(module, false));
        Include(new SDS_InterventionAttributeExtent_11_05_34(module, false));


        // These sixteen joint-identifier and revision-reason rules take false. The StatusAttribute
        // set repeats the first fourteen in the same order but not the two
        // RevisionReasonIntervJointIdentifier rules.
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
        Include(new SDS_RevisionReasonIntervJointIdentifier_20_00_05_A(module, false));
        Include(new SDS_RevisionReasonIntervJointIdentifier_20_00_05_B(module, false));
        // From here through Component_20_07_05_L every rule takes true. The StatusAttribute set
        // holds the same JointIdentifier, Side and Component rules. The LocationAttribute set
        // holds the Side rules and JointIdentifier C to G, and the ExtentAttribute set holds
        // CementStickerInfo with five of the Component rules.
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
        Include(new SDS_CementStickerInfo_20_03_16_B(module, true));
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

        // InterventionMaxOccurrence_TW11000001 and the three InterventionCode_11_02_16 rules are
        // created only in this set. InterventionAttributeLocation_11_04_33 is shared with the
        // LocationAttribute set.
        Include(new SDS_InterventionMaxOccurrence_TW11000001(module, false));
        Include(new SDS_InterventionCode_11_02_16(module, false));
        Include(new SDS_InterventionCode_11_02_16_A(module, false));
        Include(new SDS_InterventionCode_11_02_16_B(module, false));
        Include(new SDS_InterventionAttributeLocation_11_04_33(module, false));

        // DiagnosisCode_10_02_16_W is built with true here but with false in the StatusAttribute
        // set, so the same rule class is constructed with a different flag depending on which set
        // holds it.
        Include(new SDS_DiagnosisCode_10_02_16_W(module, true));
        // EpisodeStartDate_11_01_05 appears in four sets: this one, EpisodeStartDate, LocationCode
        // and StatusAttribute, each time with false.
        Include(new SDS_EpisodeStartDate_11_01_05(module, false));

        // The three WR3 rules take true. They and DischargeDisposition_05_05_05_G belong to no
        // other of these sets.
        Include(new SDS_WR3_CheckJointInformation(module, true));
        Include(new SDS_WR3_CheckComponentsAndParts(module, true));
        Include(new SDS_WR3_CheckStickerComponentsAndParts(module, true));
        Include(new SDS_DischargeDisposition_05_05_05_G(module, false));
    }
}
