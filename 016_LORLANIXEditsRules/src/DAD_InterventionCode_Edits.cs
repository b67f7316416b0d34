/*
 * Assembles the intervention code edit set: each listed rule class is instantiated with the shared
 * module and registered through cEdits.Include, covering diagnosis, intervention, anaesthesia,
 * episode timing, obstetric history, joint, component and WR3 rules. The bool argument is always a
 * literal. It is true for the opening diagnosis rules; the project field, BC anaesthetist, PE and
 * mental health rules; the AB-only joint, side, sticker and component rules; the WR3 checks; and
 * the later DiagnosisCode_10_02_16_W call. It is false elsewhere. Many of these classes are also
 * registered by sibling sets, each creating its own instance.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  /// <summary>
  /// Has no members besides its constructor.
  /// </summary>
  public class DAD_InterventionCode_Edits : cEdits
  {
    /// <summary>
    /// The headings are the only grouping. Include is called in the order the lines appear, so
    /// anything in cEdits that depends on registration order sees the diagnosis rules first and the
    /// discharge disposition rule last.
    /// </summary>
    public DAD_InterventionCode_Edits(IModule module)
    {
      // 10
      Include(new DAD_DiagnosisPrefix_10_01_54(module, true)); // OK
      Include(new DAD_DiagnosisPrefix_10_01_55(module, true)); // OK

      // 10 - 2015
      Include(new DAD_SecondDiagnosisCode_10_02_60(module, true)); // OK
      Include(new DAD_MainDiagnosisCode_10_02_97_A(module, true)); // OK
      Include(new DAD_MainDiagnosisCode_10_02_97_B(module, true)); // OK

      // 11_00
      Include(new DAD_InterventionCode_11_00_53(module, false)); // OK

      // 11_01
      Include(new DAD_EpisodeStartDate_11_01_55(module, false)); // OK
      // This rule and DAD_EpisodeStartDate_11_01_55 above are also listed by
      // DAD_EpisodeStartDate_Edits.
      Include(new DAD_MainEpisodeStartDate_11_01_52(module, false)); // OK

      // 11_02
      Include(new DAD_InterventionCode_11_02_04(module, false)); // OK
      // The 11_02_51 family has four variants: _A and _B here, and _C and _D under the next
      // heading.
      Include(new DAD_InterventionCode_11_02_51_A(module, false)); // OK
      Include(new DAD_InterventionCode_11_02_51_B(module, false)); // OK
      Include(new DAD_InterventionCode_11_02_52(module, false)); // OK
      Include(new DAD_InterventionCode_11_02_53(module, false)); // OK

      // 11_02 - 2008
      Include(new DAD_InterventionCode_11_02_51_C(module, false)); // OK
      Include(new DAD_InterventionCode_11_02_51_D(module, false)); // OK

      // 11_02 - 2009
      Include(new DAD_InterventionCode_11_02_56_A(module, false)); // OK
      Include(new DAD_InterventionCode_11_02_56_B(module, false)); // OK
      Include(new DAD_InterventionCode_11_02_56_C(module, false)); // OK

      // 11_02 - 2017
      Include(new DAD_InterventionCode_11_02_66(module, false)); // OK

      // 11 - 2020
      Include(new DAD_InterventionCode_11_02_58(module, false)); // OK
      // The rules marked NEW in this block and the next are built with false, like their older
      // neighbours; only the project field rule carries a NEW marker together with true.
      Include(new DAD_InterventionCode_11_02_57(module, false)); // OK NEW
      Include(new DAD_MainInterventionCode_11_02_59(module, false)); // OK NEW
      Include(new DAD_InterventionCode_11_02_60(module, false)); // OK NEW
      Include(new DAD_InterventionCode_11_02_64(module, false)); // OK NEW
      Include(new DAD_InterventionCode_11_02_65(module, false)); // OK NEW

      // 11 - 2023
      Include(new DAD_InterventionCode_11_02_67(module, false)); // OK NEW
      // DAD_InterventionCode_11_02_68 is also registered by DAD_EpisodeStartDate_Edits, along with
      // 11_02_04 and 11_02_58.
      Include(new DAD_InterventionCode_11_02_68(module, false)); // OK NEW

      // 11 - 2007
      Include(new DAD_InterventionAttributeStatus_11_03_05_B(module, false)); // OK

      // 11_06
      Include(new DAD_InterventionProviderNumber_11_06_56(module, false)); // OK
      // Both provider number rules here are also registered by
      // DAD_InterventionProviderNumber_Edits, which creates separate instances.
      Include(new DAD_InterventionProviderNumber_11_06_57(module, false)); // OK

      // 11 - 2006
      Include(new DAD_TissueCode_11_08_57(module, false)); // OK

      // 11_10
      Include(new DAD_InterventionLocation_11_10_16(module, false)); // OK

      // 11_11
      Include(new DAD_Anaesthetist_11_11_58(module, false)); // OK
      Include(new DAD_Anaesthetist_11_11_59(module, false)); // OK

      // 11_12
      Include(new DAD_AnaestheticTechnique_11_12_59(module, false)); // OK
      // The 11_12_16 technique rule is shared with DAD_EpisodeStartDate_Edits, while the 11_12_59
      // rule before it is registered only here among these sets.
      Include(new DAD_AnaestheticTechnique_11_12_16(module, false)); // OK

      // 11_16
      Include(new DAD_DeathInOR_11_16_52(module, false)); // OK

      // 11_17
      Include(new DAD_EpisodeStartTime_11_17_16(module, false)); // OK
      // The _16 variants of start time, end date and end time in these three blocks are also
      // registered by DAD_StatusAttribute_Edits; the _55 variants are not.
      Include(new DAD_EpisodeStartTime_11_17_55(module, false)); // OK

      // 11_18
      Include(new DAD_EpisodeEndDate_11_18_16(module, false)); // OK
      // EpisodeEndDate_11_18_17_A is shared with DAD_EpisodeStartDate_Edits, which also lists its
      // own 11_18_10 variant.
      Include(new DAD_EpisodeEndDate_11_18_17_A(module, false)); // OK
      Include(new DAD_EpisodeEndDate_11_18_55(module, false)); // OK

      // 11_19
      Include(new DAD_EpisodeEndTime_11_19_16(module, false)); // OK
      Include(new DAD_EpisodeEndTime_11_19_55(module, false)); // OK

      // 16
      Include(new DAD_ProjectField1_16_01_72(module, true)); // NEW

      // 18
      Include(new DAD_PreviousTermDeliveries_18_01_10_A(module, false)); // OK
      // The obstetric history rules come in passes over the same field sequence. Each pass covers
      // the previous term, pre-term, spontaneous abortion, therapeutic abortion and live-birth
      // counts, then gestational age, delivery time, date of menses and breastfeeding, and most
      // fields take the next suffix letter on each pass.
      Include(new DAD_PreviousPreTermDeliveries_18_02_10_A(module, false)); // OK
      Include(new DAD_PreviousSpontaneousAbortions_18_03_10_A(module, false)); // OK
      Include(new DAD_PreviousTherapeuticAbortions_18_04_10_A(module, false)); // OK
      Include(new DAD_PreviousLiveBirths_18_05_10_A(module, false)); // OK
      Include(new DAD_GestationalAge_18_06_10_A(module, false)); // OK
      Include(new DAD_DeliveryTime_18_07_10_A(module, false)); // OK
      Include(new DAD_DateOfMenses_18_08_10_A(module, false)); // OK
      Include(new DAD_Breastfeeding_18_09_10_A(module, false)); // OK

      // In this second pass the single gestational age rule is replaced by three rules,
      // 18_06_16_A, 18_06_05_A and 18_06_04, placed between live births and delivery time.
      Include(new DAD_PreviousTermDeliveries_18_01_10_B(module, false)); // OK
      Include(new DAD_PreviousPreTermDeliveries_18_02_10_B(module, false)); // OK
      Include(new DAD_PreviousSpontaneousAbortions_18_03_10_B(module, false)); // OK
      Include(new DAD_PreviousTherapeuticAbortions_18_04_10_B(module, false)); // OK
      Include(new DAD_PreviousLiveBirths_18_05_10_B(module, false)); // OK
      Include(new DAD_GestationalAge_18_06_16_A(module, false)); // OK
      Include(new DAD_GestationalAge_18_06_05_A(module, false)); // OK
      Include(new DAD_GestationalAge_18_06_04(module, false)); // OK
      Include(new DAD_DeliveryTime_18_07_10_B(module, false)); // OK
      Include(new DAD_DateOfMenses_18_08_10_B(module, false)); // OK
      Include(new DAD_Breastfeeding_18_09_10_B(module, false)); // OK

      // In the third pass, gestational age moves to 18_06_10_B and breastfeeding to 18_09_05_A,
      // while the other fields keep the 10 segment with suffix _C.
      Include(new DAD_PreviousTermDeliveries_18_01_10_C(module, false)); // OK
      Include(new DAD_PreviousPreTermDeliveries_18_02_10_C(module, false)); // OK
      Include(new DAD_PreviousSpontaneousAbortions_18_03_10_C(module, false)); // OK
      Include(new DAD_PreviousTherapeuticAbortions_18_04_10_C(module, false)); // OK
      Include(new DAD_PreviousLiveBirths_18_05_10_C(module, false)); // OK
      Include(new DAD_GestationalAge_18_06_10_B(module, false)); // OK
      Include(new DAD_DeliveryTime_18_07_10_C(module, false)); // OK
      Include(new DAD_DateOfMenses_18_08_10_C(module, false)); // OK
      Include(new DAD_Breastfeeding_18_09_05_A(module, false)); // OK

      // From here the counts are handled in pairs per field: a _05_ rule followed by a second rule
      // whose middle segment depends on the field. That segment is 04 for term and pre-term
      // deliveries, 53 for both abortion kinds and 51 for live births.
      Include(new DAD_PreviousTermDeliveries_18_01_05_A(module, false)); // OK
      Include(new DAD_PreviousTermDeliveries_18_01_04_A(module, false)); // OK

      Include(new DAD_PreviousPreTermDeliveries_18_02_05_A(module, false)); // OK
      Include(new DAD_PreviousPreTermDeliveries_18_02_04_A(module, false)); // OK

      Include(new DAD_PreviousSpontaneousAbortions_18_03_05_A(module, false)); // OK
      Include(new DAD_PreviousSpontaneousAbortions_18_03_53_A(module, false)); // OK

      Include(new DAD_PreviousTherapeuticAbortions_18_04_05_A(module, false)); // OK
      Include(new DAD_PreviousTherapeuticAbortions_18_04_53_A(module, false)); // OK

      Include(new DAD_PreviousLiveBirths_18_05_05_A(module, false)); // OK
      Include(new DAD_PreviousLiveBirths_18_05_51_A(module, false)); // OK

      // Gestational age again has a 16 rule and a 05 rule, here with suffix _B, before delivery
      // time, menses and breastfeeding close this pass.
      Include(new DAD_GestationalAge_18_06_16_B(module, false)); // OK
      Include(new DAD_GestationalAge_18_06_05_B(module, false)); // OK
      Include(new DAD_DeliveryTime_18_07_05(module, false)); // OK
      Include(new DAD_DateOfMenses_18_08_10_D(module, false)); // OK
      Include(new DAD_Breastfeeding_18_09_05_B(module, false)); // OK

      // This is a shorter pass of _B count rules without the gestational and delivery fields.
      Include(new DAD_PreviousTermDeliveries_18_01_05_B(module, false)); // OK
      Include(new DAD_PreviousPreTermDeliveries_18_02_05_B(module, false)); // OK
      Include(new DAD_PreviousSpontaneousAbortions_18_03_05_B(module, false)); // OK
      Include(new DAD_PreviousTherapeuticAbortions_18_04_05_B(module, false)); // OK
      Include(new DAD_PreviousLiveBirths_18_05_05_B(module, false)); // OK

      // The paired pattern repeats with suffix _C for term, pre-term and both abortion kinds,
      // while live births go back to a single 18_05_10_D rule.
      Include(new DAD_PreviousTermDeliveries_18_01_05_C(module, false)); // OK
      Include(new DAD_PreviousTermDeliveries_18_01_04_B(module, false)); // OK

      Include(new DAD_PreviousPreTermDeliveries_18_02_05_C(module, false)); // OK
      Include(new DAD_PreviousPreTermDeliveries_18_02_04_B(module, false)); // OK

      Include(new DAD_PreviousSpontaneousAbortions_18_03_05_C(module, false)); // OK
      Include(new DAD_PreviousSpontaneousAbortions_18_03_53_B(module, false)); // OK

      Include(new DAD_PreviousTherapeuticAbortions_18_04_05_C(module, false)); // OK
      Include(new DAD_PreviousTherapeuticAbortions_18_04_53_B(module, false)); // OK              

      Include(new DAD_PreviousLiveBirths_18_05_10_D(module, false)); // OK
      Include(new DAD_GestationalAge_18_06_05_C(module, false)); // OK
      Include(new DAD_DeliveryTime_18_07_10_D(module, false)); // OK

      // NORTHWEST - adds ONLY()
      Include(new DAD_DateOfMenses_18_08_01(module, false)); // OK
      // The three date of menses rules, 18_08_01, 18_08_16 and 18_08_05, are registered together
      // with no suffix letter.
      Include(new DAD_DateOfMenses_18_08_16(module, false)); // OK
      Include(new DAD_DateOfMenses_18_08_05(module, false)); // OK

      Include(new DAD_Breastfeeding_18_09_10_C(module, false)); // OK

      // This is another count-only pass, with suffix _D, and it leaves out live births.
      Include(new DAD_PreviousTermDeliveries_18_01_05_D(module, false)); // OK
      Include(new DAD_PreviousPreTermDeliveries_18_02_05_D(module, false)); // OK
      Include(new DAD_PreviousSpontaneousAbortions_18_03_05_D(module, false)); // OK      
      Include(new DAD_PreviousTherapeuticAbortions_18_04_05_D(module, false)); // OK

      Include(new DAD_GestationalAge_18_06_05_D(module, false)); // OK

      // The paired pattern repeats a third time with suffix _E, and live births use _C and 51_B.
      Include(new DAD_PreviousTermDeliveries_18_01_05_E(module, false)); // OK
      Include(new DAD_PreviousTermDeliveries_18_01_04_C(module, false)); // OK

      Include(new DAD_PreviousPreTermDeliveries_18_02_05_E(module, false)); // OK
      Include(new DAD_PreviousPreTermDeliveries_18_02_04_C(module, false)); // OK

      Include(new DAD_PreviousSpontaneousAbortions_18_03_05_E(module, false)); // OK
      Include(new DAD_PreviousSpontaneousAbortions_18_03_53_C(module, false)); // OK

      Include(new DAD_PreviousTherapeuticAbortions_18_04_05_E(module, false)); // OK
      Include(new DAD_PreviousTherapeuticAbortions_18_04_53_C(module, false)); // OK

      Include(new DAD_PreviousLiveBirths_18_05_05_C(module, false)); // OK
      Include(new DAD_PreviousLiveBirths_18_05_51_B(module, false)); // OK

      Include(new DAD_GestationalAge_18_06_16_C(module, false)); // OK
      Include(new DAD_GestationalAge_18_06_05_E(module, false)); // OK
      Include(new DAD_DeliveryTime_18_07_10_E(module, false)); // OK
      Include(new DAD_DateOfMenses_18_08_10_E(module, false)); // OK
      Include(new DAD_Breastfeeding_18_09_10_D(module, false)); // OK

      // The last count pass uses suffix _F, with live births at _D.
      Include(new DAD_PreviousTermDeliveries_18_01_05_F(module, false)); // OK
      Include(new DAD_PreviousPreTermDeliveries_18_02_05_F(module, false)); // OK
      Include(new DAD_PreviousSpontaneousAbortions_18_03_05_F(module, false)); // OK
      Include(new DAD_PreviousTherapeuticAbortions_18_04_05_F(module, false)); // OK
      Include(new DAD_PreviousLiveBirths_18_05_05_D(module, false)); // OK

      // Both 18_06_51 gestational age variants are registered here, whereas
      // DAD_EpisodeStartDate_Edits registers only _A.
      Include(new DAD_GestationalAge_18_06_51_A(module, false)); // OK
      Include(new DAD_GestationalAge_18_06_51_B(module, false)); // OK

      // ON ONLY
      Include(new DAD_ON_Anaesthetist_11_11_16(module, false)); // OK

      // 02 - BC BEFORE 2024
      Include(new DAD_BC_Anaesthetist_11_11_16_NEW(module, false)); // OK
      // This BC pair matches DAD_EpisodeStartDate_Edits: the _NEW variant with false and this one
      // with true.
      Include(new DAD_BC_Anaesthetist_11_11_16(module, true)); // OK

      // ON ONLY
      Include(new DAD_ON_PreviousTermDeliveries_18_01_05_A(module, false)); // OK
      // The ON-prefixed obstetric rules follow the generic field order: the _A counts, then
      // delivery time, then the _B counts, with gestational age at the end.
      Include(new DAD_ON_PreviousPreTermDeliveries_18_02_05_A(module, false)); // OK
      Include(new DAD_ON_PreviousSpontaneousAbortions_18_03_05_A(module, false)); // OK
      Include(new DAD_ON_PreviousTherapeuticAbortions_18_04_05_A(module, false)); // OK
      Include(new DAD_ON_PreviousLiveBirths_18_05_05_A(module, false)); // OK
      Include(new DAD_ON_DeliveryTime_18_07_05(module, false)); // OK
      Include(new DAD_ON_PreviousTermDeliveries_18_01_05_B(module, false)); // OK
      Include(new DAD_ON_PreviousPreTermDeliveries_18_02_05_B(module, false)); // OK
      Include(new DAD_ON_PreviousSpontaneousAbortions_18_03_05_B(module, false)); // OK
      Include(new DAD_ON_PreviousTherapeuticAbortions_18_04_05_B(module, false)); // OK
      Include(new DAD_ON_GestationalAge_18_06_05(module, false)); // OK

      // 06 - MB ONLY
      Include(new DAD_MB_InterventionProviderNumber_11_06_54(module, false)); // OK
      Include(new DAD_MB_Anaesthetist_11_11_16(module, false)); // OK

      // 07 - SK ONLY
      Include(new DAD_SK_InterventionProviderNumber_11_06_54(module, false)); // OK

      // 09 - NL ONLY
      Include(new DAD_NL_InterventionProviderNumber_11_06_54(module, false)); // OK
      Include(new DAD_NL_Anaesthetist_11_11_16(module, false)); // OK
      // NL has its own _A rules for four count fields, with no live-birth rule.
      Include(new DAD_NL_PreviousTermDeliveries_18_01_05_A(module, false)); // OK
      Include(new DAD_NL_PreviousPreTermDeliveries_18_02_05_A(module, false)); // OK
      Include(new DAD_NL_PreviousSpontaneousAbortions_18_03_05_A(module, false)); // OK
      Include(new DAD_NL_PreviousTherapeuticAbortions_18_04_05_A(module, false)); // OK

      // 11 - NS ONLY
      Include(new DAD_NS_Ancillary_03_21_16(module, false)); // OK
      // The two NS ancillary rules are the only ones in this set whose middle segment is 03_21.
      Include(new DAD_NS_Ancillary_03_21_06(module, false)); // OK
      Include(new DAD_NS_InterventionProviderNumber_11_06_54(module, false)); // OK

      // 12 - NB ONLY
      Include(new DAD_NB_InterventionProviderNumber_11_06_54(module, false)); // OK
      // NB registers only the _B pre-term and spontaneous abortion rules alongside its provider
      // number rule.
      Include(new DAD_NB_PreviousPreTermDeliveries_18_02_05_B(module, false)); // OK
      Include(new DAD_NB_PreviousSpontaneousAbortions_18_03_05_B(module, false)); // OK

      // 13 - NU ONLY
      Include(new DAD_NU_PreviousPreTermDeliveries_18_02_05_A(module, false)); // OK
      // The NU rules follow the ON pattern of _A counts, delivery time and then _B counts, but
      // they start from pre-term rather than term deliveries.
      Include(new DAD_NU_PreviousSpontaneousAbortions_18_03_05_A(module, false)); // OK
      Include(new DAD_NU_PreviousTherapeuticAbortions_18_04_05_A(module, false)); // OK
      Include(new DAD_NU_PreviousLiveBirths_18_05_05_A(module, false)); // OK
      Include(new DAD_NU_DeliveryTime_18_07_05(module, false)); // OK
      Include(new DAD_NU_PreviousTermDeliveries_18_01_05_B(module, false)); // OK
      Include(new DAD_NU_PreviousPreTermDeliveries_18_02_05_B(module, false)); // OK
      Include(new DAD_NU_PreviousSpontaneousAbortions_18_03_05_B(module, false)); // OK
      Include(new DAD_NU_PreviousTherapeuticAbortions_18_04_05_B(module, false)); // OK
      Include(new DAD_NU_PreviousPreTermDeliveries_18_02_05_A(module, false)); // OK
      Include(new DAD_NU_PreviousSpontaneousAbortions_18_03_05_A(module, false)); // OK
      Include(new DAD_NU_PreviousTherapeuticAbortions_18_04_05_A(module, false)); // OK
      Include(new DAD_NU_PreviousLiveBirths_18_05_05_A(module, false)); // OK
      Include(new DAD_NU_DeliveryTime_18_07_05(module, false)); // OK
      Include(new DAD_NU_PreviousTermDeliveries_18_01_05_B(module, false)); // OK
      Include(new DAD_NU_PreviousPreTermDeliveries_18_02_05_B(module, false)); // OK
      Include(new DAD_NU_PreviousSpontaneousAbortions_18_03_05_B(module, false)); // OK
      Include(new DAD_NU_PreviousTherapeuticAbortions_18_04_05_B(module, false)); // OK

      // 15 - BC ONLY
      Include(new DAD_BC_InterventionProviderNumber_11_06_54_2015(module, false)); // OK

      // 16 - YT ONLY
      Include(new DAD_YT_InterventionProviderNumber_11_06_54(module, false)); // OK

      // 17 - 18 - NT ONLY
      Include(new DAD_NT_InterventionProviderNumber_11_06_54(module, false)); // OK

      // 23.1
      Include(new DAD_PE_PreviousSpontaneousAbortions_18_03_05(module, true));

      // 23.2
      Include(new DAD_DiagnosisCode_10_02_16_M(module, false));

      // 23.2.10
      Include(new DAD_DiagnosisCode_10_02_16_W(module, false));

      // 24.1
      Include(new DAD_MentalHealthNumberECTTreatments_15_10_16(module, true));

      // 28.1
      Include(new DAD_InterventionAttributeStatus_11_03_32_A(module, false));
      // The three 11_03_32 status variants are registered together here.
      // DAD_EpisodeStartDate_Edits registers only _B, and DAD_StatusAttribute_Edits only _A and
      // _C.
      Include(new DAD_InterventionAttributeStatus_11_03_32_B(module, false));
      Include(new DAD_InterventionAttributeStatus_11_03_32_C(module, false));

      // 28.2
      Include(new DAD_InterventionAttributeExtent_11_05_34(module, false));

      // 39
      Include(new DAD_ON_InterventionJointIdentifier_11_22_50(module, false));

      // 40 - MANITOBA
      Include(new DAD_MB_InterventionJointIdentifier_11_22_50(module, false));

      // 42 - NEW BRUNSWICK
      Include(new DAD_NS_InterventionJointIdentifier_11_22_50(module, false));

      // All others
      Include(new DAD_InterventionJointIdentifier_11_22_16(module, false));

      // Replacement Joint
      Include(new DAD_InterventionJointIdentifier_11_22_05_A(module, false));
      // The replacement joint, cement sticker and revision reason blocks below appear in the same
      // order in DAD_StatusAttribute_Edits.
      Include(new DAD_InterventionJointIdentifier_11_22_05_B(module, false));
      Include(new DAD_InterventionJointIdentifier_11_22_05_C(module, false));

      // Cement Sticker
      Include(new DAD_InterventionJointIdentifier_11_22_16_B(module, false));
      Include(new DAD_InterventionJointIdentifier_11_22_16_C(module, false));
      Include(new DAD_InterventionJointIdentifier_11_22_16_D(module, false));
      Include(new DAD_InterventionJointIdentifier_11_22_16_E(module, false));

      // Revision
      Include(new DAD_RevisionReason_11_23_05_A(module, false));
      Include(new DAD_RevisionReason_11_23_16(module, false));
      Include(new DAD_RevisionReason_11_23_05_B(module, false));

      // Revision - ON
      Include(new DAD_RevisionReasonIntervJointIdentifier_20_00_05_A(module, false));
      // DAD_StatusAttribute_Edits does not register these two revision rules; here they follow the
      // generic revision reason rules.
      Include(new DAD_RevisionReasonIntervJointIdentifier_20_00_05_B(module, false));

      // 44.1 - AB ONLY
      Include(new DAD_JointIdentifier_20_01_05_B(module, true)); // OK
      // The AB-only joint identifier rules start at _B here, whereas DAD_LocationAttribute_Edits
      // starts at _C.
      Include(new DAD_JointIdentifier_20_01_05_C(module, true)); // OK
      Include(new DAD_JointIdentifier_20_01_05_D(module, true)); // OK
      Include(new DAD_JointIdentifier_20_01_05_E(module, true)); // OK
      Include(new DAD_JointIdentifier_20_01_05_F(module, true)); // OK
      Include(new DAD_JointIdentifier_20_01_05_G(module, true)); // OK

      // 44.2 - AB ONLY
      Include(new DAD_Side_20_02_05_B(module, true)); // OK
      Include(new DAD_Side_20_02_05_C(module, true)); // OK
      Include(new DAD_Side_20_02_05_D(module, true)); // OK
      Include(new DAD_Side_20_02_05_E(module, true)); // OK
      Include(new DAD_Side_20_02_05_F(module, true)); // OK
      Include(new DAD_Side_20_02_05_G(module, true)); // OK
      Include(new DAD_Side_20_02_16_A(module, true)); // OK
      // The two 20_02_16 side rules close the side block, after the _05_ variants B to G.
      Include(new DAD_Side_20_02_16_B(module, true)); // OK

      // 44.5 - AB ONLY
      Include(new DAD_CementStickerInfo_20_03_16_B(module, true)); // OK

      // 44.6 - AB ONLY
      Include(new DAD_Component_20_07_05_D(module, true)); // OK
      // This component list, D to L plus 16_B, is the same as in DAD_StatusAttribute_Edits, while
      // DAD_ExtentAttribute_Edits registers a subset.
      Include(new DAD_Component_20_07_05_E(module, true)); // OK
      Include(new DAD_Component_20_07_16_B(module, true)); // OK
      // 21-05-2022 - Added because of Alberta rejections for valid combinations
      Include(new DAD_Component_20_07_05_F(module, true)); // OK
      Include(new DAD_Component_20_07_05_G(module, true)); // OK
      Include(new DAD_Component_20_07_05_H(module, true)); // OK
      Include(new DAD_Component_20_07_05_I(module, true)); // OK
      Include(new DAD_Component_20_07_05_J(module, true)); // OK
      Include(new DAD_Component_20_07_05_K(module, true)); // OK
      Include(new DAD_Component_20_07_05_L(module, true)); // OK

      //50 - WR3 - EDITS
      Include(new DAD_WR3_CheckJointInformation(module, true));
      // The three WR3 checks are built with true, and among these edit sets they are registered
      // only here.
      Include(new DAD_WR3_CheckComponentsAndParts(module, true));
      Include(new DAD_WR3_CheckStickerComponentsAndParts(module, true));

      //51
      Include(new DAD_InterventionMaxOccurrence_TW11000001(module, false));
      // This block combines the max-occurrence rule, three 11_02_16 code variants and the 11_04_33
      // location rule, which DAD_LocationAttribute_Edits also registers.
      Include(new DAD_InterventionCode_11_02_16(module, false));
      Include(new DAD_InterventionCode_11_02_16_A(module, false));
      Include(new DAD_InterventionCode_11_02_16_B(module, false));
      Include(new DAD_InterventionAttributeLocation_11_04_33(module, false));

      //52
      Include(new DAD_DiagnosisCode_10_02_16_W(module, true));

      //52.5
      Include(new DAD_EpisodeStartDate_11_01_05(module, false));
      // DAD_EpisodeStartDate_11_01_05 also closes DAD_StatusAttribute_Edits and appears in
      // DAD_EpisodeStartDate_Edits, while the discharge disposition rule is registered only here.
      Include(new DAD_DischargeDisposition_05_05_05_G(module, false));
    }
  }
}
