/*
 * Builds named groups of SDS edits. Each group is a cEdits subclass whose constructor creates a
 * fixed list of edit objects and passes each one to the inherited Include. Every constructor takes
 * one IModule and hands that same reference to each edit it creates, along with a boolean chosen
 * per inclusion. The groups overlap heavily: one edit class is often listed in several groups, and
 * each group builds its own instance with new, so no edit object is shared between groups. The
 * boolean given to one edit class can differ from group to group, so it belongs to the inclusion,
 * not to the class.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;
    using LORLANIX.EditsRules;

    /// <summary>
    /// Centres on diagnosis-prefix edits but also lists diagnosis-type, intervention, weight and
    /// many lettered 10_02_16 diagnosis-code edits. Most of these are listed again in
    /// SDS_DiagnosisCode_Edits, so a change to one group's membership has to be repeated by hand in
    /// the other.
    /// </summary>
    public class SDS_DiagnosisPrefix_Edits : cEdits
    {
        #region Constructors

        /// <summary>
        /// Each Include call gets a newly built edit, so building this group twice gives two
        /// separate sets of objects that share only the module reference. The calls run in the
        /// written order, and that is the order Include sees them.
        /// </summary>
        public SDS_DiagnosisPrefix_Edits(IModule module)
        {            
            // Prefix edits 10_01_05_A, 10_01_08 and 10_01_52 appear in no other group in this
            // file. 10_01_51, 05_B, 54, 55 and 05_C are repeated in SDS_DiagnosisCode_Edits, and
            // 05_B, 53, 54 and 55 in SDS_DiagnosisType_Edits.
            this.Include(new SDS_DiagnosisPrefix_10_01_05_A(module, false));
            this.Include(new SDS_DiagnosisPrefix_10_01_08(module, false));
            this.Include(new SDS_DiagnosisPrefix_10_01_51(module, false));
            this.Include(new SDS_DiagnosisPrefix_10_01_52(module, false));
            this.Include(new SDS_DiagnosisPrefix_10_01_05_B(module, false));
            this.Include(new SDS_DiagnosisPrefix_10_01_53(module, false));
            this.Include(new SDS_DiagnosisPrefix_10_01_54(module, false));
            this.Include(new SDS_DiagnosisPrefix_10_01_55(module, false));
            this.Include(new SDS_DiagnosisPrefix_10_01_05_C(module, false));
            this.Include(new SDS_DiagnosisType_10_04_53_A(module, false));
            // These three InterventionCode_11_02_16 edits are the only inclusions in this group
            // built with true; every other line here passes false. SDS_DiagnosisCode_Edits lists
            // the same three, also with true.
            this.Include(new SDS_InterventionCode_11_02_16(module, true));
            this.Include(new SDS_InterventionCode_11_02_16_A(module, true));
            this.Include(new SDS_InterventionCode_11_02_16_B(module, true));
            // Here 10_02_16_W comes before the other lettered 10_02_16 edits.
            // SDS_DiagnosisCode_Edits includes it later, right after 16_U and 16_V, which this
            // group does not list.
            this.Include(new SDS_DiagnosisCode_10_02_16_W(module, false));
            // Weight_03_29_57 is built with false in this group, in SDS_DiagnosisCode_Edits and in
            // SDS_DiagnosisType_Edits. In all three it is the last entry before the marked blocks.
            this.Include(new SDS_Weight_03_29_57(module, false));
            // 2015.1
            this.Include(new SDS_DiagnosisCode_10_02_16_C(module, false));
            // With the 10_02_16_C inclusion just above, this starts a seventeen-entry run: C
            // through K, then 10_02_65_A, then M through S. SDS_DiagnosisCode_Edits holds the same
            // run in the same order, and the two copies must be kept in step by hand.
            this.Include(new SDS_DiagnosisCode_10_02_16_D(module, false));
            this.Include(new SDS_DiagnosisCode_10_02_16_E(module, false));
            this.Include(new SDS_DiagnosisCode_10_02_16_F(module, false));
            this.Include(new SDS_DiagnosisCode_10_02_16_G(module, false));
            this.Include(new SDS_DiagnosisCode_10_02_16_H(module, false));
            this.Include(new SDS_DiagnosisCode_10_02_16_I(module, false));
            this.Include(new SDS_DiagnosisCode_10_02_16_J(module, false));
            this.Include(new SDS_DiagnosisCode_10_02_16_K(module, false));
            // 10_02_65_A is the only entry in this run whose number is not 10_02_16. Its sibling
            // 10_02_65_B is included only in SDS_DiagnosisCode_Edits.
            this.Include(new SDS_DiagnosisCode_10_02_65_A(module, false));
            this.Include(new SDS_DiagnosisCode_10_02_16_M(module, false));
            this.Include(new SDS_DiagnosisCode_10_02_16_N(module, false));
            this.Include(new SDS_DiagnosisCode_10_02_16_O(module, false));
            this.Include(new SDS_DiagnosisCode_10_02_16_P(module, false));
            this.Include(new SDS_DiagnosisCode_10_02_16_Q(module, false));
            this.Include(new SDS_DiagnosisCode_10_02_16_R(module, false));
            this.Include(new SDS_DiagnosisCode_10_02_16_S(module, false));
            // DiagnosisType_10_04_54 is built with false here and in both other diagnosis groups.
            this.Include(new SDS_DiagnosisType_10_04_54(module, false));
            // Built with false here, but SDS_DiagnosisCode_Edits builds the same class with true.
            // The second argument depends on the group, not on the edit class.
            this.Include(new SDS_InterventionAttributeStatus_11_03_32_A(module, false));
            // 2016
            this.Include(new SDS_DiagnosisPrefix_10_01_05_D(module, false));
            // This final block has three edits. SDS_DiagnosisCode_Edits opens its matching block
            // with the same three, then adds 10_02_16_Z, AA, BB and GestationalAge_18_06_05_G,
            // none of which this group lists.
            this.Include(new SDS_DiagnosisCode_10_02_16_X(module, false));
            this.Include(new SDS_DiagnosisCode_10_02_16_Y(module, false));
        }

        #endregion Constructors
    }

    /// <summary>
    /// The largest group in the file. Besides diagnosis-code edits it pulls in chart-register,
    /// weight, prefix, cluster, type, intervention, Glasgow Coma Scale, obstetric-history,
    /// max-occurrence and discharge-disposition edits. Many of these also sit in the narrower
    /// groups, and each is included here as its own instance.
    /// </summary>
    public class SDS_DiagnosisCode_Edits : cEdits
    {
        #region Constructors

        /// <summary>
        /// In this constructor, every edit whose class name starts with SDS_Intervention or
        /// SDS_MainIntervention is built with true, and every other edit with false. A new
        /// inclusion should be checked against that pattern.
        /// </summary>
        public SDS_DiagnosisCode_Edits(IModule module)
        {            
            // Five chart-register-number edits open the list. SDS_DiagnosisType_Edits repeats only
            // 01_12_16_B and 01_12_05_C of them, and the Defect_0325 variant appears in no other
            // group.
            this.Include(new SDS_Maternal_Newborn_Chart_Register_Number_01_12_16_A(module, false));
            this.Include(new SDS_Maternal_Newborn_Chart_Register_Number_01_12_05_A(module, false));
            this.Include(new SDS_Maternal_Newborn_Chart_Register_Number_01_12_16_B(module, false));
            this.Include(new SDS_Maternal_Newborn_Chart_Register_Number_01_12_05_C(module, false));
            this.Include(new SDS_Maternal_Newborn_Chart_Register_Number_Defect_0325(module, false));
            this.Include(new SDS_Weight_07_03_57(module, false));
            // The 10_00 run is listed 52, 51, 54 and then upward from 60. SDS_DiagnosisType_Edits
            // includes a subset of it (51, 54, 60_A, 60_B, 61, 62, 65, 67, 71, 78, 80) in the same
            // relative order.
            this.Include(new SDS_DiagnosisCode_10_00_52(module, false));
            this.Include(new SDS_DiagnosisCode_10_00_51(module, false));
            this.Include(new SDS_DiagnosisCode_10_00_54(module, false));
            this.Include(new SDS_DiagnosisCode_10_00_60_A(module, false));
            this.Include(new SDS_DiagnosisCode_10_00_60_B(module, false));
            this.Include(new SDS_DiagnosisCode_10_00_61(module, false));
            this.Include(new SDS_DiagnosisCode_10_00_62(module, false));
            this.Include(new SDS_DiagnosisCode_10_00_63(module, false));
            this.Include(new SDS_DiagnosisCode_10_00_64(module, false));
            this.Include(new SDS_DiagnosisCode_10_00_65(module, false));
            this.Include(new SDS_DiagnosisCode_10_00_66(module, false));
            this.Include(new SDS_DiagnosisCode_10_00_67(module, false));
            this.Include(new SDS_DiagnosisCode_10_00_68(module, false));
            this.Include(new SDS_DiagnosisCode_10_00_69(module, false));
            this.Include(new SDS_DiagnosisCode_10_00_70(module, false));
            this.Include(new SDS_DiagnosisCode_10_00_71(module, false));
            this.Include(new SDS_DiagnosisCode_10_00_73(module, false));
            this.Include(new SDS_DiagnosisCode_10_00_78(module, false));
            this.Include(new SDS_DiagnosisCode_10_00_79(module, false));
            this.Include(new SDS_DiagnosisCode_10_00_80(module, false));

            // The prefix edits here are 51, 05_B, 54, 55 and 05_C. All of them also appear in
            // SDS_DiagnosisPrefix_Edits in this same relative order.
            this.Include(new SDS_DiagnosisPrefix_10_01_51(module, false));
            this.Include(new SDS_DiagnosisPrefix_10_01_05_B(module, false));            
            this.Include(new SDS_DiagnosisPrefix_10_01_54(module, false));
            this.Include(new SDS_DiagnosisPrefix_10_01_55(module, false));
            this.Include(new SDS_DiagnosisPrefix_10_01_05_C(module, false));
            // 10_02_79 follows the prefix edits here, and it has the same position in
            // SDS_DiagnosisType_Edits.
            this.Include(new SDS_DiagnosisCode_10_02_79(module, false));

            // DiagnosisCode_10_00_53 is built with false here and in SDS_DiagnosisType_Edits. Each
            // of the seven cancer-staging groups at the end of the file builds it with true as its
            // first entry.
            this.Include(new SDS_DiagnosisCode_10_00_53(module, false));
            // MainDiagnosisCode, SecondDiagnosisCode and DiagnosisCode classes sometimes share a
            // number. For example, 10_02_53 appears under both prefixes on consecutive lines, and
            // 10_02_16 appears here as a MainDiagnosisCode and later as lettered DiagnosisCode
            // variants. These are separate classes, so removing one leaves the others in place.
            this.Include(new SDS_MainDiagnosisCode_10_02_16(module, false));
            this.Include(new SDS_DiagnosisCode_10_02_16_A(module, false));
            this.Include(new SDS_DiagnosisCode_10_02_16_B(module, false));
            this.Include(new SDS_DiagnosisCode_10_02_62(module, false));
            this.Include(new SDS_DiagnosisCode_10_02_63(module, false));
            this.Include(new SDS_DiagnosisCode_10_02_56(module, false));
            this.Include(new SDS_DiagnosisCode_10_02_55(module, false));
            this.Include(new SDS_DiagnosisCode_10_02_51(module, false));
            this.Include(new SDS_MainDiagnosisCode_10_02_67(module, false));
            this.Include(new SDS_DiagnosisCode_10_02_59(module, false));
            this.Include(new SDS_DiagnosisCode_10_02_86(module, false));
            this.Include(new SDS_DiagnosisCode_10_02_54(module, false));
            this.Include(new SDS_DiagnosisCode_10_02_53(module, false));
            this.Include(new SDS_MainDiagnosisCode_10_02_53(module, false));
            this.Include(new SDS_DiagnosisCode_10_02_70(module, false));
            this.Include(new SDS_DiagnosisCode_10_02_57(module, false));
            this.Include(new SDS_DiagnosisCode_10_02_74(module, false));
            this.Include(new SDS_SecondDiagnosisCode_10_02_60(module, false));
            this.Include(new SDS_DiagnosisCode_10_02_61_A(module, false));
            this.Include(new SDS_MainDiagnosisCode_10_02_85(module, false));
            this.Include(new SDS_DiagnosisCode_10_02_52_A(module, false));
            this.Include(new SDS_DiagnosisCode_10_02_52_B(module, false));
            this.Include(new SDS_DiagnosisCode_10_02_84(module, false));
            this.Include(new SDS_DiagnosisCode_10_02_61_B(module, false));
            this.Include(new SDS_DiagnosisCode_10_02_87(module, false));
            this.Include(new SDS_DiagnosisCode_10_02_64(module, false));
            this.Include(new SDS_DiagnosisCode_10_02_81(module, false));
            this.Include(new SDS_DiagnosisCode_10_02_82(module, false));
            this.Include(new SDS_DiagnosisCode_10_02_88(module, false));
            this.Include(new SDS_DiagnosisCode_10_02_89(module, false));
            this.Include(new SDS_DiagnosisCode_10_02_90(module, false));
            this.Include(new SDS_DiagnosisCode_10_02_91(module, false));
            this.Include(new SDS_DiagnosisCode_10_02_92(module, false));
            // The four 10_02_93 variants, A through D, appear in this order here and in
            // SDS_DiagnosisType_Edits.
            this.Include(new SDS_DiagnosisCode_10_02_93_A(module, false));
            this.Include(new SDS_DiagnosisCode_10_02_93_B(module, false));
            this.Include(new SDS_DiagnosisCode_10_02_93_C(module, false));
            this.Include(new SDS_DiagnosisCode_10_02_93_D(module, false));
            this.Include(new SDS_DiagnosisCode_10_02_94(module, false));
            this.Include(new SDS_DiagnosisCode_10_02_99(module, false));
            this.Include(new SDS_DiagnosisCode_10_02_95(module, false));
            this.Include(new SDS_DiagnosisCode_10_02_05(module, false));
            // MainDiagnosisCode_10_02_97_A and B, and DiagnosisCode_10_02_98 two lines below, are
            // included in no other group in this file.
            this.Include(new SDS_MainDiagnosisCode_10_02_97_A(module, false));
            this.Include(new SDS_MainDiagnosisCode_10_02_97_B(module, false));
            this.Include(new SDS_DiagnosisCode_10_02_98(module, false));

            // These four cluster edits (53, 52, 54, 55) also belong to SDS_DiagnosisCluster_Edits,
            // which additionally holds 10_03_05. The 75_A and 75_B cluster edits are added further
            // down this list, not in this block.
            this.Include(new SDS_DiagnosisCluster_10_03_53(module, false));
            this.Include(new SDS_DiagnosisCluster_10_03_52(module, false));
            this.Include(new SDS_DiagnosisCluster_10_03_54(module, false));
            this.Include(new SDS_DiagnosisCluster_10_03_55(module, false));

            // This group shares with SDS_DiagnosisType_Edits the type edits 52, 53_A, 10_04, 05_A,
            // 05_B, 61, 51_A through 51_F and 53_B. The 59, 60, 62, 05_C and 05_D type variants
            // appear only in that other group.
            this.Include(new SDS_DiagnosisType_10_04_52(module, false));
            this.Include(new SDS_DiagnosisType_10_04_53_A(module, false));
            this.Include(new SDS_DiagnosisType_10_04(module, false));
            this.Include(new SDS_DiagnosisType_10_04_05_A(module, false));
            this.Include(new SDS_DiagnosisType_10_04_05_B(module, false));
            this.Include(new SDS_DiagnosisType_10_04_61(module, false));
            this.Include(new SDS_DiagnosisType_10_04_51_A(module, false));
            this.Include(new SDS_DiagnosisType_10_04_51_B(module, false));
            this.Include(new SDS_DiagnosisType_10_04_51_C(module, false));
            this.Include(new SDS_DiagnosisType_10_04_51_D(module, false));
            this.Include(new SDS_DiagnosisType_10_04_51_E(module, false));
            this.Include(new SDS_DiagnosisType_10_04_51_F(module, false));
            this.Include(new SDS_DiagnosisType_10_04_53_B(module, false));
            // Ten consecutive intervention edits built with true, ending with
            // InterventionAttributeStatus_11_03_05_B. InterventionCode_11_02_64 is true here but
            // false in SDS_DiagnosisType_Edits, while 11_02_56_C is true in both.
            this.Include(new SDS_InterventionCode_11_00_53(module, true));
            this.Include(new SDS_InterventionCode_11_02_56_A(module, true));
            this.Include(new SDS_InterventionCode_11_02_56_B(module, true));
            this.Include(new SDS_InterventionCode_11_02_56_C(module, true));
            this.Include(new SDS_InterventionCode_11_02_66(module, true));
            this.Include(new SDS_MainInterventionCode_11_02_59(module, true));
            this.Include(new SDS_InterventionCode_11_02_60(module, true));
            this.Include(new SDS_InterventionCode_11_02_64(module, true));
            this.Include(new SDS_InterventionCode_11_02_67(module, true));
            this.Include(new SDS_InterventionAttributeStatus_11_03_05_B(module, true));
            // Both Glasgow Coma Scale edits are included with false, here and in
            // SDS_DiagnosisType_Edits, in the same order.
            this.Include(new SDS_GlasgowComaScale_13_09_16(module, false));
            this.Include(new SDS_GlasgowComaScale_13_09_05_B(module, false));
            // From here to the weight edit, the obstetric-history edits come in repeating, partly
            // overlapping passes over the same fields: term and preterm deliveries, spontaneous
            // and therapeutic abortions, live births, gestational age, delivery time, date of
            // menses and breastfeeding. Letter suffixes tell apart the variants of one numbered
            // edit. None of these classes is included in another group in this file.
            this.Include(new SDS_PreviousTermDeliveries_18_01_10_A(module, false));
            this.Include(new SDS_PreviousPreTermDeliveries_18_02_10_A(module, false));
            this.Include(new SDS_PreviousSpontaneousAbortions_18_03_10_A(module, false));
            this.Include(new SDS_PreviousTherapeuticAbortions_18_04_10_A(module, false));
            this.Include(new SDS_PreviousLiveBirths_18_05_10_A(module, false));
            this.Include(new SDS_GestationalAge_18_06_10_A(module, false));
            this.Include(new SDS_DeliveryTime_18_07_10_A(module, false));
            this.Include(new SDS_DateOfMenses_18_08_10_A(module, false));
            this.Include(new SDS_Breastfeeding_18_09_10_A(module, false));
            this.Include(new SDS_PreviousTermDeliveries_18_01_10_B(module, false));
            this.Include(new SDS_PreviousPreTermDeliveries_18_02_10_B(module, false));
            this.Include(new SDS_PreviousSpontaneousAbortions_18_03_10_B(module, false));
            this.Include(new SDS_PreviousTherapeuticAbortions_18_04_10_B(module, false));
            this.Include(new SDS_PreviousLiveBirths_18_05_10_B(module, false));
            this.Include(new SDS_GestationalAge_18_06_16_A(module, false));
            this.Include(new SDS_GestationalAge_18_06_05_A(module, false));
            this.Include(new SDS_GestationalAge_18_06_04(module, false));
            this.Include(new SDS_DeliveryTime_18_07_10_B(module, false));
            this.Include(new SDS_DateOfMenses_18_08_10_B(module, false));
            this.Include(new SDS_Breastfeeding_18_09_10_B(module, false));
            this.Include(new SDS_PreviousTermDeliveries_18_01_10_C(module, false));
            this.Include(new SDS_PreviousPreTermDeliveries_18_02_10_C(module, false));
            this.Include(new SDS_PreviousSpontaneousAbortions_18_03_10_C(module, false));
            this.Include(new SDS_PreviousTherapeuticAbortions_18_04_10_C(module, false));
            this.Include(new SDS_PreviousLiveBirths_18_05_10_C(module, false));
            this.Include(new SDS_GestationalAge_18_06_10_B(module, false));
            this.Include(new SDS_DeliveryTime_18_07_10_C(module, false));
            this.Include(new SDS_DateOfMenses_18_08_10_C(module, false));
            this.Include(new SDS_Breastfeeding_18_09_05_A(module, false));
            this.Include(new SDS_PreviousTermDeliveries_18_01_05_A(module, false));
            this.Include(new SDS_PreviousTermDeliveries_18_01_04_A(module, false));
            this.Include(new SDS_PreviousPreTermDeliveries_18_02_05_A(module, false));
            this.Include(new SDS_PreviousPreTermDeliveries_18_02_04_A(module, false));
            this.Include(new SDS_PreviousSpontaneousAbortions_18_03_05_A(module, false));
            this.Include(new SDS_PreviousSpontaneousAbortions_18_03_53_A(module, false));
            this.Include(new SDS_PreviousTherapeuticAbortions_18_04_05_A(module, false));
            this.Include(new SDS_PreviousTherapeuticAbortions_18_04_53_A(module, false));
            this.Include(new SDS_PreviousLiveBirths_18_05_05_A(module, false));
            this.Include(new SDS_PreviousLiveBirths_18_05_51_A(module, false));
            this.Include(new SDS_GestationalAge_18_06_16_B(module, false));
            this.Include(new SDS_GestationalAge_18_06_05_B(module, false));
            this.Include(new SDS_DeliveryTime_18_07_05(module, false));
            this.Include(new SDS_DateOfMenses_18_08_10_D(module, false));
            this.Include(new SDS_Breastfeeding_18_09_05_B(module, false));
            this.Include(new SDS_PreviousTermDeliveries_18_01_05_B(module, false));
            this.Include(new SDS_PreviousPreTermDeliveries_18_02_05_B(module, false));
            this.Include(new SDS_PreviousSpontaneousAbortions_18_03_05_B(module, false));
            this.Include(new SDS_PreviousTherapeuticAbortions_18_04_05_B(module, false));
            this.Include(new SDS_PreviousLiveBirths_18_05_05_B(module, false));
            this.Include(new SDS_PreviousTermDeliveries_18_01_05_C(module, false));
            this.Include(new SDS_PreviousTermDeliveries_18_01_04_B(module, false));
            this.Include(new SDS_PreviousPreTermDeliveries_18_02_05_C(module, false));
            this.Include(new SDS_PreviousPreTermDeliveries_18_02_04_B(module, false));
            this.Include(new SDS_PreviousSpontaneousAbortions_18_03_05_C(module, false));
            this.Include(new SDS_PreviousSpontaneousAbortions_18_03_53_B(module, false));
            this.Include(new SDS_PreviousTherapeuticAbortions_18_04_05_C(module, false));
            this.Include(new SDS_PreviousTherapeuticAbortions_18_04_53_B(module, false));
            this.Include(new SDS_PreviousLiveBirths_18_05_10_D(module, false));
            this.Include(new SDS_GestationalAge_18_06_05_C(module, false));
            this.Include(new SDS_DeliveryTime_18_07_10_D(module, false));
            this.Include(new SDS_DateOfMenses_18_08_01(module, false));
            this.Include(new SDS_DateOfMenses_18_08_16(module, false));
            this.Include(new SDS_DateOfMenses_18_08_05(module, false));
            this.Include(new SDS_Breastfeeding_18_09_10_C(module, false));
            this.Include(new SDS_PreviousTermDeliveries_18_01_05_D(module, false));
            this.Include(new SDS_PreviousPreTermDeliveries_18_02_05_D(module, false));
            this.Include(new SDS_PreviousSpontaneousAbortions_18_03_05_D(module, false));
            this.Include(new SDS_PreviousTherapeuticAbortions_18_04_05_D(module, false));
            this.Include(new SDS_GestationalAge_18_06_05_D(module, false));
            this.Include(new SDS_PreviousTermDeliveries_18_01_05_E(module, false));
            this.Include(new SDS_PreviousTermDeliveries_18_01_04_C(module, false));
            this.Include(new SDS_PreviousPreTermDeliveries_18_02_05_E(module, false));
            this.Include(new SDS_PreviousPreTermDeliveries_18_02_04_C(module, false));
            this.Include(new SDS_PreviousSpontaneousAbortions_18_03_05_E(module, false));
            this.Include(new SDS_PreviousSpontaneousAbortions_18_03_53_C(module, false));
            this.Include(new SDS_PreviousTherapeuticAbortions_18_04_05_E(module, false));
            this.Include(new SDS_PreviousTherapeuticAbortions_18_04_53_C(module, false));
            this.Include(new SDS_PreviousLiveBirths_18_05_05_C(module, false));
            this.Include(new SDS_PreviousLiveBirths_18_05_51_B(module, false));
            this.Include(new SDS_GestationalAge_18_06_16_C(module, false));
            this.Include(new SDS_GestationalAge_18_06_05_E(module, false));
            this.Include(new SDS_DeliveryTime_18_07_10_E(module, false));
            this.Include(new SDS_DateOfMenses_18_08_10_E(module, false));
            this.Include(new SDS_Breastfeeding_18_09_10_D(module, false));
            this.Include(new SDS_PreviousTermDeliveries_18_01_05_F(module, false));
            this.Include(new SDS_PreviousPreTermDeliveries_18_02_05_F(module, false));
            this.Include(new SDS_PreviousSpontaneousAbortions_18_03_05_F(module, false));
            this.Include(new SDS_PreviousTherapeuticAbortions_18_04_05_F(module, false));
            this.Include(new SDS_PreviousLiveBirths_18_05_05_D(module, false));
            this.Include(new SDS_GestationalAge_18_06_51_A(module, false));
            this.Include(new SDS_GestationalAge_18_06_51_B(module, false));
            // The SDS_ON_ edits form two short passes of their own. They reuse field names and
            // numbers from earlier lines, for example 18_01_05_A.
            // SDS_ON_PreviousTermDeliveries_18_01_05_A and SDS_PreviousTermDeliveries_18_01_05_A
            // are still different classes and separate inclusions.
            this.Include(new SDS_ON_PreviousTermDeliveries_18_01_05_A(module, false));
            this.Include(new SDS_ON_PreviousPreTermDeliveries_18_02_05_A(module, false));
            this.Include(new SDS_ON_PreviousSpontaneousAbortions_18_03_05_A(module, false));
            this.Include(new SDS_ON_PreviousTherapeuticAbortions_18_04_05_A(module, false));
            this.Include(new SDS_ON_PreviousLiveBirths_18_05_05_A(module, false));
            this.Include(new SDS_ON_DeliveryTime_18_07_05(module, false));
            this.Include(new SDS_ON_PreviousTermDeliveries_18_01_05_B(module, false));
            this.Include(new SDS_ON_PreviousPreTermDeliveries_18_02_05_B(module, false));
            this.Include(new SDS_ON_PreviousSpontaneousAbortions_18_03_05_B(module, false));
            this.Include(new SDS_ON_PreviousTherapeuticAbortions_18_04_05_B(module, false));
            this.Include(new SDS_ON_GestationalAge_18_06_05(module, false));
            // Weight_03_29_57 closes the main list, as it does in the two other diagnosis groups.
            // It is built with false in all three.
            this.Include(new SDS_Weight_03_29_57(module, false));
            // 2015.1
            this.Include(new SDS_DiagnosisCode_10_02_16_C(module, false));
            // Continues the seventeen-entry lettered run mirrored in SDS_DiagnosisPrefix_Edits. An
            // edit added to or dropped from one copy does not change the other group.
            this.Include(new SDS_DiagnosisCode_10_02_16_D(module, false));
            this.Include(new SDS_DiagnosisCode_10_02_16_E(module, false));
            this.Include(new SDS_DiagnosisCode_10_02_16_F(module, false));
            this.Include(new SDS_DiagnosisCode_10_02_16_G(module, false));
            this.Include(new SDS_DiagnosisCode_10_02_16_H(module, false));
            this.Include(new SDS_DiagnosisCode_10_02_16_I(module, false));
            this.Include(new SDS_DiagnosisCode_10_02_16_J(module, false));
            this.Include(new SDS_DiagnosisCode_10_02_16_K(module, false));
            this.Include(new SDS_DiagnosisCode_10_02_65_A(module, false));
            this.Include(new SDS_DiagnosisCode_10_02_16_M(module, false));
            this.Include(new SDS_DiagnosisCode_10_02_16_N(module, false));
            this.Include(new SDS_DiagnosisCode_10_02_16_O(module, false));
            this.Include(new SDS_DiagnosisCode_10_02_16_P(module, false));
            this.Include(new SDS_DiagnosisCode_10_02_16_Q(module, false));
            this.Include(new SDS_DiagnosisCode_10_02_16_R(module, false));
            this.Include(new SDS_DiagnosisCode_10_02_16_S(module, false));
            // 2015.2
            this.Include(new SDS_DiagnosisCode_10_02_65_B(module, false));
            // 10_02_16_U and V appear only in this group. The 16_W after them is also listed,
            // earlier in its list, in SDS_DiagnosisPrefix_Edits.
            this.Include(new SDS_DiagnosisCode_10_02_16_U(module, false));
            this.Include(new SDS_DiagnosisCode_10_02_16_V(module, false));
            this.Include(new SDS_DiagnosisCode_10_02_16_W(module, false));
            // DiagnosisType_10_04_54 is built with false here, as in the other two diagnosis
            // groups.
            this.Include(new SDS_DiagnosisType_10_04_54(module, false));
            // Same class as the last main-list entry of SDS_DiagnosisPrefix_Edits, but built with
            // true here. That matches this group's pattern of giving true to every intervention
            // edit.
            this.Include(new SDS_InterventionAttributeStatus_11_03_32_A(module, true));
            // DiagnosisMaxOccurrence_TW10000007 and the two DischargeDisposition_05_05_05
            // variants, E here and F below, appear in no other group. Several cluster, type and
            // intervention inclusions sit between the two discharge variants.
            this.Include(new SDS_DiagnosisMaxOccurrence_TW10000007(module, false));
            this.Include(new SDS_DischargeDisposition_05_05_05_E(module, false));
            // Both 10_03_75 cluster edits also close SDS_DiagnosisCluster_Edits.
            this.Include(new SDS_DiagnosisCluster_10_03_75_A(module, false));
            this.Include(new SDS_DiagnosisCluster_10_03_75_B(module, false));
            // Type edits 10_04_05_E and 10_04_52_A are also in the final block of
            // SDS_DiagnosisType_Edits, both with false.
            this.Include(new SDS_DiagnosisType_10_04_05_E(module, false));
            this.Include(new SDS_DiagnosisType_10_04_52_A(module, false));
            // Repeats the three InterventionCode_11_02_16 inclusions of SDS_DiagnosisPrefix_Edits
            // with the same true argument.
            this.Include(new SDS_InterventionCode_11_02_16(module, true));
            this.Include(new SDS_InterventionCode_11_02_16_A(module, true));
            this.Include(new SDS_InterventionCode_11_02_16_B(module, true));
            this.Include(new SDS_DischargeDisposition_05_05_05_F(module,false));
            // 2016
            this.Include(new SDS_DiagnosisPrefix_10_01_05_D(module, false));            
            // 10_02_16_X and Y are shared with SDS_DiagnosisPrefix_Edits. Z, AA and BB, on the
            // next lines, are included only in this group.
            this.Include(new SDS_DiagnosisCode_10_02_16_X(module, false));
            this.Include(new SDS_DiagnosisCode_10_02_16_Y(module, false));
            this.Include(new SDS_DiagnosisCode_10_02_16_Z(module, false));
            this.Include(new SDS_DiagnosisCode_10_02_16_AA(module, false));
            this.Include(new SDS_DiagnosisCode_10_02_16_BB(module, false));
            // The last inclusion in this group. It is the only obstetric-history edit placed
            // outside the main obstetric run above.
            this.Include(new SDS_GestationalAge_18_06_05_G(module, false));
        }

        #endregion Constructors
    }

    /// <summary>
    /// Holds only cluster edits, seven in all, each built with false.
    /// </summary>
    public class SDS_DiagnosisCluster_Edits : cEdits
    {
        #region Constructors

        /// <summary>
        /// Builds each cluster edit with the shared module, in the listed order.
        /// </summary>
        public SDS_DiagnosisCluster_Edits(IModule module)
        {
            // 10_03_05 is included only in this group. The six edits after it also appear in
            // SDS_DiagnosisCode_Edits.
            this.Include(new SDS_DiagnosisCluster_10_03_05(module, false));
            this.Include(new SDS_DiagnosisCluster_10_03_53(module, false));
            this.Include(new SDS_DiagnosisCluster_10_03_52(module, false));
            this.Include(new SDS_DiagnosisCluster_10_03_54(module, false));
            this.Include(new SDS_DiagnosisCluster_10_03_55(module, false));
            this.Include(new SDS_DiagnosisCluster_10_03_75_A(module, false));
            this.Include(new SDS_DiagnosisCluster_10_03_75_B(module, false));
        }

        #endregion Constructors
    }

    /// <summary>
    /// Overlaps largely with SDS_DiagnosisCode_Edits. It adds a transfer-type check and several
    /// type edits found nowhere else, and leaves out that group's obstetric-history, discharge and
    /// most intervention edits.
    /// </summary>
    public class SDS_DiagnosisType_Edits : cEdits
    {
        #region Constructors

        /// <summary>
        /// Passes one module to every edit. The only inclusion built with true is the last one,
        /// InterventionCode_11_02_56_C.
        /// </summary>
        public SDS_DiagnosisType_Edits(IModule module)
        {
            this.Include(new SDS_Maternal_Newborn_Chart_Register_Number_01_12_16_B(module, false));
            this.Include(new SDS_Maternal_Newborn_Chart_Register_Number_01_12_05_C(module, false));
            this.Include(new SDS_Weight_07_03_57(module, false));
            // SDS_TransferType_Check is included in no other group in this file.
            this.Include(new SDS_TransferType_Check(module, false));
            this.Include(new SDS_DiagnosisCode_10_00_51(module, false));
            this.Include(new SDS_DiagnosisCode_10_00_54(module, false));
            this.Include(new SDS_DiagnosisCode_10_00_60_A(module, false));
            this.Include(new SDS_DiagnosisCode_10_00_60_B(module, false));
            this.Include(new SDS_DiagnosisCode_10_00_61(module, false));
            this.Include(new SDS_DiagnosisCode_10_00_62(module, false));
            this.Include(new SDS_DiagnosisCode_10_00_65(module, false));
            this.Include(new SDS_DiagnosisCode_10_00_67(module, false));
            this.Include(new SDS_DiagnosisCode_10_00_71(module, false));
            this.Include(new SDS_DiagnosisCode_10_00_78(module, false));
            this.Include(new SDS_DiagnosisCode_10_00_80(module, false));

            // Prefix edits 05_B, 53, 54 and 55. Unlike SDS_DiagnosisCode_Edits, this group takes
            // 53 and leaves out 51 and 05_C.
            this.Include(new SDS_DiagnosisPrefix_10_01_05_B(module, false));
            this.Include(new SDS_DiagnosisPrefix_10_01_53(module, false));
            this.Include(new SDS_DiagnosisPrefix_10_01_54(module, false));
            this.Include(new SDS_DiagnosisPrefix_10_01_55(module, false));

            this.Include(new SDS_DiagnosisCode_10_02_79(module, false));

            this.Include(new SDS_DiagnosisCode_10_00_53(module, false));
            this.Include(new SDS_DiagnosisCode_10_02_16_A(module, false));
            this.Include(new SDS_DiagnosisCode_10_02_16_B(module, false));
            this.Include(new SDS_DiagnosisCode_10_02_62(module, false));
            this.Include(new SDS_DiagnosisCode_10_02_63(module, false));
            this.Include(new SDS_DiagnosisCode_10_02_56(module, false));
            this.Include(new SDS_DiagnosisCode_10_02_55(module, false));
            this.Include(new SDS_DiagnosisCode_10_02_51(module, false));

            // These 10_02 edits are a reordered subset of SDS_DiagnosisCode_Edits. Here 84, 81 and
            // 82 come before 59 and 86, while in that group 59 and 86 come first.
            this.Include(new SDS_DiagnosisCode_10_02_84(module, false));
            this.Include(new SDS_DiagnosisCode_10_02_81(module, false));
            this.Include(new SDS_DiagnosisCode_10_02_82(module, false));
            this.Include(new SDS_DiagnosisCode_10_02_59(module, false));
            this.Include(new SDS_DiagnosisCode_10_02_86(module, false));
            this.Include(new SDS_DiagnosisCode_10_02_74(module, false));
            this.Include(new SDS_DiagnosisCode_10_02_61_A(module, false));
            this.Include(new SDS_DiagnosisCode_10_02_61_B(module, false));
            this.Include(new SDS_DiagnosisCode_10_02_87(module, false));
            this.Include(new SDS_DiagnosisCode_10_02_64(module, false));
            
            this.Include(new SDS_DiagnosisCode_10_02_89(module, false));
            this.Include(new SDS_DiagnosisCode_10_02_90(module, false));
            this.Include(new SDS_DiagnosisCode_10_02_91(module, false));
            this.Include(new SDS_DiagnosisCode_10_02_92(module, false));
            this.Include(new SDS_DiagnosisCode_10_02_93_A(module, false));
            this.Include(new SDS_DiagnosisCode_10_02_93_B(module, false));
            this.Include(new SDS_DiagnosisCode_10_02_93_C(module, false));
            this.Include(new SDS_DiagnosisCode_10_02_93_D(module, false));
            this.Include(new SDS_DiagnosisCode_10_02_94(module, false));
            this.Include(new SDS_DiagnosisCode_10_02_99(module, false));
            this.Include(new SDS_DiagnosisCode_10_02_95(module, false));
            this.Include(new SDS_DiagnosisCode_10_02_05(module, false));

            // The 10_04_59 and 10_04_60 variants (A, B, C) alternate here, and none of them
            // appears in another group.
            this.Include(new SDS_DiagnosisType_10_04_59_A(module, false));
            this.Include(new SDS_DiagnosisType_10_04_60_A(module, false));
            this.Include(new SDS_DiagnosisType_10_04_52(module, false));
            this.Include(new SDS_DiagnosisType_10_04_59_B(module, false));
            this.Include(new SDS_DiagnosisType_10_04_60_B(module, false));
            this.Include(new SDS_DiagnosisType_10_04_59_C(module, false));
            this.Include(new SDS_DiagnosisType_10_04_60_C(module, false));
            this.Include(new SDS_DiagnosisType_10_04_53_A(module, false));
            this.Include(new SDS_DiagnosisType_10_04(module, false));
            this.Include(new SDS_DiagnosisType_10_04_05_A(module, false));
            this.Include(new SDS_DiagnosisType_10_04_05_B(module, false));
            this.Include(new SDS_DiagnosisType_10_04_61(module, false));
            this.Include(new SDS_DiagnosisType_10_04_62(module, false));
            this.Include(new SDS_DiagnosisType_10_04_05_C(module, false));
            // SDS_DiagnosisType_10_02_59 is a different class from SDS_DiagnosisCode_10_02_59,
            // which is included earlier in this list.
            this.Include(new SDS_DiagnosisType_10_02_59(module, false));
            this.Include(new SDS_DiagnosisType_10_04_05_D(module, false));
            this.Include(new SDS_DiagnosisType_10_04_51_A(module, false));
            this.Include(new SDS_DiagnosisType_10_04_51_B(module, false));
            this.Include(new SDS_DiagnosisType_10_04_51_C(module, false));
            this.Include(new SDS_DiagnosisType_10_04_51_D(module, false));
            this.Include(new SDS_DiagnosisType_10_04_51_E(module, false));
            this.Include(new SDS_DiagnosisType_10_04_51_F(module, false));
            this.Include(new SDS_DiagnosisType_10_04_53_B(module, false));
            // Built with false here, but the same class is built with true in
            // SDS_DiagnosisCode_Edits.
            this.Include(new SDS_InterventionCode_11_02_64(module, false));
            this.Include(new SDS_GlasgowComaScale_13_09_16(module, false));
            this.Include(new SDS_GlasgowComaScale_13_09_05_B(module, false));
            this.Include(new SDS_Weight_03_29_57(module, false));
            // 2015.1
            this.Include(new SDS_DiagnosisCode_10_02_16_M(module, false));
            // Follows the single lettered 10_02_16_M inclusion just above. This group takes none
            // of the other lettered 10_02_16 edits.
            this.Include(new SDS_DiagnosisType_10_04_54(module, false));
            this.Include(new SDS_DiagnosisType_10_04_05_E(module, false));
            this.Include(new SDS_DiagnosisType_10_04_52_A(module, false));
            // The only inclusion in this group built with true. SDS_DiagnosisCode_Edits also
            // builds this class with true.
            this.Include(new SDS_InterventionCode_11_02_56_C(module, true));
        }

        #endregion Constructors
    }

    /// <summary>
    /// This and the six groups after it share one shape: DiagnosisCode_10_00_53 built with true,
    /// then one cancer-staging edit built with false.
    /// </summary>
    public class SDS_ClinicalTumor_Edits : cEdits
    {
        #region Constructors

        /// <summary>
        /// The diagnosis-code edit is included before the staging edit, so Include sees them in
        /// that order.
        /// </summary>
        public SDS_ClinicalTumor_Edits(IModule module)
        {
            // The same class is built with false in SDS_DiagnosisCode_Edits and
            // SDS_DiagnosisType_Edits, but with true here and in every staging group.
            this.Include(new SDS_DiagnosisCode_10_00_53(module, true));
            // The clinical tumour staging edit, 10_05_05, is included only in this group.
            this.Include(new SDS_CancerStagingClinicalTumour_10_05_05(module, false));
        }

        #endregion Constructors
    }

    /// <summary>
    /// Same two-entry shape, with the clinical node staging edit as the second member.
    /// </summary>
    public class SDS_ClinicalNode_Edits : cEdits
    {
        #region Constructors

        public SDS_ClinicalNode_Edits(IModule module)
        {
            this.Include(new SDS_DiagnosisCode_10_00_53(module, true));
            // 10_06_05 is included only in this group, with false.
            this.Include(new SDS_CancerStagingClinicalNode_10_06_05(module, false));
        }

        #endregion Constructors
    }

    /// <summary>
    /// Same two-entry shape. Its staging edit is numbered 10_07_06, as is the pathological
    /// metastasis edit's 10_10_06, rather than ending in 05 like the tumour and node edits.
    /// </summary>
    public class SDS_ClinicalMetastasis_Edits : cEdits
    {
        #region Constructors

        public SDS_ClinicalMetastasis_Edits(IModule module)
        {
            this.Include(new SDS_DiagnosisCode_10_00_53(module, true));
            // The clinical metastasis edit is included only here.
            this.Include(new SDS_CancerStagingClinicalMetastasis_10_07_06(module, false));
        }

        #endregion Constructors
    }

    /// <summary>
    /// Same two-entry shape, pairing DiagnosisCode_10_00_53 with the pathological tumour edit
    /// 10_08_05.
    /// </summary>
    public class SDS_PathTumor_Edits : cEdits
    {
        #region Constructors

        public SDS_PathTumor_Edits(IModule module)
        {
            this.Include(new SDS_DiagnosisCode_10_00_53(module, true));
            this.Include(new SDS_CancerStagingPathologicalTumour_10_08_05(module, false));
        }

        #endregion Constructors
    }

    /// <summary>
    /// Same two-entry shape, pairing DiagnosisCode_10_00_53 with the pathological node edit
    /// 10_09_05.
    /// </summary>
    public class SDS_PathNode_Edits : cEdits
    {
        #region Constructors

        public SDS_PathNode_Edits(IModule module)
        {
            this.Include(new SDS_DiagnosisCode_10_00_53(module, true));
            this.Include(new SDS_CancerStagingPathologicalNode_10_09_05(module, false));
        }

        #endregion Constructors
    }

    /// <summary>
    /// Same two-entry shape, pairing DiagnosisCode_10_00_53 with the pathological metastasis edit
    /// 10_10_06.
    /// </summary>
    public class SDS_PathMetastasis_Edits : cEdits
    {
        #region Constructors

        public SDS_PathMetastasis_Edits(IModule module)
        {
            this.Include(new SDS_DiagnosisCode_10_00_53(module, true));
            this.Include(new SDS_CancerStagingPathologicalMetastasis_10_10_06(module, false));
        }

        #endregion Constructors
    }

    /// <summary>
    /// Last of the seven staging groups, pairing DiagnosisCode_10_00_53 with the summary-stage
    /// edit.
    /// </summary>
    public class SDS_SummaryStage_Edits : cEdits
    {
        #region Constructors

        public SDS_SummaryStage_Edits(IModule module)
        {
            this.Include(new SDS_DiagnosisCode_10_00_53(module, true));
            // 10_11_05 is included only in this group, with false, after the diagnosis-code edit.
            this.Include(new SDS_CancerStagingSummaryStage_10_11_05(module, false));
        }

        #endregion Constructors
    }
}
