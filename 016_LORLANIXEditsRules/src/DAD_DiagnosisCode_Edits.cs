/*
 * Builds the largest edit set by calling the inherited Include once per rule, in the order
 * written. Each rule is built new from the one module passed to the constructor plus a boolean
 * flag, so the rules share that module but no rule object is shared with another edit set. Besides
 * diagnosis-code rules, the set takes in chart-number, weight, intervention, Glasgow coma scale,
 * obstetric history, discharge disposition and province-prefixed rule classes. Only the
 * intervention rules and the PE rule are built with true.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_DiagnosisCode_Edits : cEdits
    {
        /// <summary>
        /// Constructor. Include edits.
        /// </summary>
        /// <param name="module">An instance of the DAD_DiagnosisCodeValueFilter class.</param>
        public DAD_DiagnosisCode_Edits(IModule module)
        {
            // Five chart-register-number rules open the set. 01_12_16_B and 01_12_05_C are also
            // built by the diagnosis type edit set, while the other three, including the
            // Defect_0325 rule, are included only here.
            Include(new DAD_Maternal_Newborn_Chart_Register_Number_01_12_16_A(module, false));
            Include(new DAD_Maternal_Newborn_Chart_Register_Number_01_12_05_A(module, false));
            Include(new DAD_Maternal_Newborn_Chart_Register_Number_01_12_16_B(module, false));
            Include(new DAD_Maternal_Newborn_Chart_Register_Number_01_12_05_C(module, false));
            Include(new DAD_Maternal_Newborn_Chart_Register_Number_Defect_0325(module, false));
            
            // DAD_Weight_07_03_57 is built here and again in the diagnosis type edit set. Each
            // call to new gives that set its own instance.
            Include(new DAD_Weight_07_03_57(module, false));
            // The 10_00 rules are called in the order written, not in numeric order: 52 comes
            // before 51. Of these, 52, 63, 64, 66, 68, 69, 70, 73 and 79 are included here but not
            // in the diagnosis type edit set.
            Include(new DAD_DiagnosisCode_10_00_52(module, false));
            Include(new DAD_DiagnosisCode_10_00_51(module, false));
            Include(new DAD_DiagnosisCode_10_00_54(module, false));
            Include(new DAD_DiagnosisCode_10_00_60_A(module, false));
            Include(new DAD_DiagnosisCode_10_00_60_B(module, false));
            Include(new DAD_DiagnosisCode_10_00_61(module, false));
            Include(new DAD_DiagnosisCode_10_00_62(module, false));
            Include(new DAD_DiagnosisCode_10_00_63(module, false));
            Include(new DAD_DiagnosisCode_10_00_64(module, false));
            Include(new DAD_DiagnosisCode_10_00_65(module, false));
            Include(new DAD_DiagnosisCode_10_00_66(module, false));
            Include(new DAD_DiagnosisCode_10_00_67(module, false));
            Include(new DAD_DiagnosisCode_10_00_68(module, false));
            Include(new DAD_DiagnosisCode_10_00_69(module, false));
            Include(new DAD_DiagnosisCode_10_00_70(module, false));
            Include(new DAD_DiagnosisCode_10_00_71(module, false));
            Include(new DAD_DiagnosisCode_10_00_73(module, false));
            Include(new DAD_DiagnosisCode_10_00_78(module, false));
            Include(new DAD_DiagnosisCode_10_00_79(module, false));
            Include(new DAD_DiagnosisCode_10_00_80(module, false));
            // Prefix rules 10_01_51 and 10_01_05_C are included only in this set. 05_B, 54 and 55
            // are shared with the diagnosis type edit set, which adds 10_01_53 that this set
            // lacks.
            Include(new DAD_DiagnosisPrefix_10_01_51(module, false));
            Include(new DAD_DiagnosisPrefix_10_01_05_B(module, false));
            Include(new DAD_DiagnosisPrefix_10_01_54(module, false));
            Include(new DAD_DiagnosisPrefix_10_01_55(module, false));
            Include(new DAD_DiagnosisPrefix_10_01_05_C(module, false));
            Include(new DAD_DiagnosisCode_10_02_79(module, false));
            // DAD_DiagnosisCode_10_00_53 is built with false here and in the diagnosis type set,
            // but every two-rule edit set in these files builds the same class with true. The flag
            // is therefore a per-instance constructor argument, and changing it here leaves those
            // sets unaffected.
            Include(new DAD_DiagnosisCode_10_00_53(module, false));
            // Main-diagnosis classes (10_02_16, 67, 53, 85, 97_A, 97_B) and one second-diagnosis
            // class (10_02_60) are mixed in among the general 10_02 rules. None of them is
            // included in the diagnosis type edit set.
            Include(new DAD_MainDiagnosisCode_10_02_16(module, false));
            Include(new DAD_DiagnosisCode_10_02_16_A(module, false));
            Include(new DAD_DiagnosisCode_10_02_16_B(module, false));
            Include(new DAD_DiagnosisCode_10_02_62(module, false));
            Include(new DAD_DiagnosisCode_10_02_63(module, false));
            Include(new DAD_DiagnosisCode_10_02_56(module, false));
            Include(new DAD_DiagnosisCode_10_02_55(module, false));
            Include(new DAD_DiagnosisCode_10_02_51(module, false));
            Include(new DAD_MainDiagnosisCode_10_02_67(module, false));
            Include(new DAD_DiagnosisCode_10_02_59(module, false));
            Include(new DAD_DiagnosisCode_10_02_86(module, false));
            // 10_02_54, 53, 70, 57, 52_A, 52_B, 88 and 98 are included here but not in the
            // diagnosis type set, which shares most of the other general 10_02 rules in this
            // block.
            Include(new DAD_DiagnosisCode_10_02_54(module, false));
            // DAD_DiagnosisCode_10_02_53 and DAD_MainDiagnosisCode_10_02_53 share a numeric suffix
            // but are distinct classes, and both are included. Removing one call does not remove
            // the other rule.
            Include(new DAD_DiagnosisCode_10_02_53(module, false));
            Include(new DAD_MainDiagnosisCode_10_02_53(module, false));
            Include(new DAD_DiagnosisCode_10_02_70(module, false));
            Include(new DAD_DiagnosisCode_10_02_57(module, false));
            Include(new DAD_DiagnosisCode_10_02_74(module, false));
            Include(new DAD_SecondDiagnosisCode_10_02_60(module, false));
            Include(new DAD_DiagnosisCode_10_02_61_A(module, false));
            Include(new DAD_MainDiagnosisCode_10_02_85(module, false));
            Include(new DAD_DiagnosisCode_10_02_52_A(module, false));
            Include(new DAD_DiagnosisCode_10_02_52_B(module, false));
            // This set calls Include for 10_02_59 before 10_02_84, 81 and 82. The diagnosis type
            // set calls them in the reverse sequence.
            Include(new DAD_DiagnosisCode_10_02_84(module, false));
            Include(new DAD_DiagnosisCode_10_02_61_B(module, false));
            Include(new DAD_DiagnosisCode_10_02_87(module, false));
            Include(new DAD_DiagnosisCode_10_02_64(module, false));
            Include(new DAD_DiagnosisCode_10_02_81(module, false));
            Include(new DAD_DiagnosisCode_10_02_82(module, false));
            Include(new DAD_DiagnosisCode_10_02_88(module, false));
            Include(new DAD_DiagnosisCode_10_02_89(module, false));
            Include(new DAD_DiagnosisCode_10_02_90(module, false));
            Include(new DAD_DiagnosisCode_10_02_91(module, false));
            Include(new DAD_DiagnosisCode_10_02_92(module, false));
            Include(new DAD_DiagnosisCode_10_02_93_A(module, false));
            Include(new DAD_DiagnosisCode_10_02_93_B(module, false));
            Include(new DAD_DiagnosisCode_10_02_93_C(module, false));
            Include(new DAD_DiagnosisCode_10_02_93_D(module, false));
            Include(new DAD_DiagnosisCode_10_02_94(module, false));
            Include(new DAD_DiagnosisCode_10_02_99(module, false));
            Include(new DAD_DiagnosisCode_10_02_95(module, false));
            Include(new DAD_DiagnosisCode_10_02_05(module, false));
            Include(new DAD_MainDiagnosisCode_10_02_97_A(module, false));
            Include(new DAD_MainDiagnosisCode_10_02_97_B(module, false));
            Include(new DAD_DiagnosisCode_10_02_98(module, false));
            // These four cluster rules are also built by the diagnosis cluster edit set. 10_03_05
            // from that set is not included here, and the 75_A and 75_B cluster rules come further
            // down.
            Include(new DAD_DiagnosisCluster_10_03_53(module, false));
            Include(new DAD_DiagnosisCluster_10_03_52(module, false));
            Include(new DAD_DiagnosisCluster_10_03_54(module, false));
            Include(new DAD_DiagnosisCluster_10_03_55(module, false));
            // The diagnosis type rules 52, 53_A, 10_04, 05_A, 05_B, 61, 51_A to 51_F and 53_B keep
            // the same relative order in the diagnosis type edit set. That set interleaves extra
            // rules among them.
            Include(new DAD_DiagnosisType_10_04_52(module, false));
            Include(new DAD_DiagnosisType_10_04_53_A(module, false));
            Include(new DAD_DiagnosisType_10_04(module, false));
            Include(new DAD_DiagnosisType_10_04_05_A(module, false));
            Include(new DAD_DiagnosisType_10_04_05_B(module, false));
            Include(new DAD_DiagnosisType_10_04_61(module, false));
            Include(new DAD_DiagnosisType_10_04_51_A(module, false));
            Include(new DAD_DiagnosisType_10_04_51_B(module, false));
            Include(new DAD_DiagnosisType_10_04_51_C(module, false));
            Include(new DAD_DiagnosisType_10_04_51_D(module, false));
            Include(new DAD_DiagnosisType_10_04_51_E(module, false));
            Include(new DAD_DiagnosisType_10_04_51_F(module, false));
            Include(new DAD_DiagnosisType_10_04_53_B(module, false));
            // Every intervention rule in this set, in this block and in the later additions, is
            // built with true. The diagnosis type set builds 11_02_64 with false, so the flag for
            // one class can differ between edit sets.
            Include(new DAD_InterventionCode_11_00_53(module, true));
            Include(new DAD_InterventionCode_11_02_56_A(module, true));
            Include(new DAD_InterventionCode_11_02_56_B(module, true));
            Include(new DAD_InterventionCode_11_02_56_C(module, true));
            Include(new DAD_InterventionCode_11_02_66(module, true));
            Include(new DAD_MainInterventionCode_11_02_59(module, true));
            Include(new DAD_InterventionCode_11_02_60(module, true));
            Include(new DAD_InterventionCode_11_02_64(module, true));
            Include(new DAD_InterventionCode_11_02_67(module, true));
            Include(new DAD_InterventionAttributeStatus_11_03_05_B(module, true));
            // The Glasgow coma scale rules 13_09_16 and 13_09_05_B are also built by the diagnosis
            // type edit set, with the same false flag.
            Include(new DAD_GlasgowComaScale_13_09_16(module, false));
            Include(new DAD_GlasgowComaScale_13_09_05_B(module, false));
            // The unprefixed obstetric history rules that follow cycle through fields 18_01 to
            // 18_09 in successive runs. Each run uses a later letter suffix for the same field;
            // for example 18_01_10_A, 18_01_10_B and 18_01_10_C fall in the first, second and
            // third runs. None of these 18_xx rules is shared with the diagnosis type edit set.
            Include(new DAD_PreviousTermDeliveries_18_01_10_A(module, false));
            Include(new DAD_PreviousPreTermDeliveries_18_02_10_A(module, false));
            Include(new DAD_PreviousSpontaneousAbortions_18_03_10_A(module, false));
            Include(new DAD_PreviousTherapeuticAbortions_18_04_10_A(module, false));
            Include(new DAD_PreviousLiveBirths_18_05_10_A(module, false));
            Include(new DAD_GestationalAge_18_06_10_A(module, false));
            Include(new DAD_DeliveryTime_18_07_10_A(module, false));
            Include(new DAD_DateOfMenses_18_08_10_A(module, false));
            Include(new DAD_Breastfeeding_18_09_10_A(module, false));
            Include(new DAD_PreviousTermDeliveries_18_01_10_B(module, false));
            Include(new DAD_PreviousPreTermDeliveries_18_02_10_B(module, false));
            Include(new DAD_PreviousSpontaneousAbortions_18_03_10_B(module, false));
            Include(new DAD_PreviousTherapeuticAbortions_18_04_10_B(module, false));
            Include(new DAD_PreviousLiveBirths_18_05_10_B(module, false));
            // In this run gestational age has three rules, 18_06_16_A, 18_06_05_A and 18_06_04.
            // Each of the other fields has a single 10-numbered rule.
            Include(new DAD_GestationalAge_18_06_16_A(module, false));
            Include(new DAD_GestationalAge_18_06_05_A(module, false));
            Include(new DAD_GestationalAge_18_06_04(module, false));
            Include(new DAD_DeliveryTime_18_07_10_B(module, false));
            Include(new DAD_DateOfMenses_18_08_10_B(module, false));
            Include(new DAD_Breastfeeding_18_09_10_B(module, false));
            Include(new DAD_PreviousTermDeliveries_18_01_10_C(module, false));
            Include(new DAD_PreviousPreTermDeliveries_18_02_10_C(module, false));
            Include(new DAD_PreviousSpontaneousAbortions_18_03_10_C(module, false));
            Include(new DAD_PreviousTherapeuticAbortions_18_04_10_C(module, false));
            Include(new DAD_PreviousLiveBirths_18_05_10_C(module, false));
            Include(new DAD_GestationalAge_18_06_10_B(module, false));
            Include(new DAD_DeliveryTime_18_07_10_C(module, false));
            Include(new DAD_DateOfMenses_18_08_10_C(module, false));
            Include(new DAD_Breastfeeding_18_09_05_A(module, false));
            // From here the runs pair an 05 rule with an 04, 53 or 51 rule for the same field. For
            // example, 18_01_05_A is followed by 18_01_04_A, 18_03_05_A by 18_03_53_A, and
            // 18_05_05_A by 18_05_51_A.
            Include(new DAD_PreviousTermDeliveries_18_01_05_A(module, false));
            Include(new DAD_PreviousTermDeliveries_18_01_04_A(module, false));
            Include(new DAD_PreviousPreTermDeliveries_18_02_05_A(module, false));
            Include(new DAD_PreviousPreTermDeliveries_18_02_04_A(module, false));
            Include(new DAD_PreviousSpontaneousAbortions_18_03_05_A(module, false));
            Include(new DAD_PreviousSpontaneousAbortions_18_03_53_A(module, false));
            Include(new DAD_PreviousTherapeuticAbortions_18_04_05_A(module, false));
            Include(new DAD_PreviousTherapeuticAbortions_18_04_53_A(module, false));
            Include(new DAD_PreviousLiveBirths_18_05_05_A(module, false));
            Include(new DAD_PreviousLiveBirths_18_05_51_A(module, false));
            Include(new DAD_GestationalAge_18_06_16_B(module, false));
            Include(new DAD_GestationalAge_18_06_05_B(module, false));
            Include(new DAD_DeliveryTime_18_07_05(module, false));
            Include(new DAD_DateOfMenses_18_08_10_D(module, false));
            Include(new DAD_Breastfeeding_18_09_05_B(module, false));
            Include(new DAD_PreviousTermDeliveries_18_01_05_B(module, false));
            Include(new DAD_PreviousPreTermDeliveries_18_02_05_B(module, false));
            Include(new DAD_PreviousSpontaneousAbortions_18_03_05_B(module, false));
            Include(new DAD_PreviousTherapeuticAbortions_18_04_05_B(module, false));
            Include(new DAD_PreviousLiveBirths_18_05_05_B(module, false));
            Include(new DAD_PreviousTermDeliveries_18_01_05_C(module, false));
            Include(new DAD_PreviousTermDeliveries_18_01_04_B(module, false));
            Include(new DAD_PreviousPreTermDeliveries_18_02_05_C(module, false));
            Include(new DAD_PreviousPreTermDeliveries_18_02_04_B(module, false));
            Include(new DAD_PreviousSpontaneousAbortions_18_03_05_C(module, false));
            Include(new DAD_PreviousSpontaneousAbortions_18_03_53_B(module, false));
            Include(new DAD_PreviousTherapeuticAbortions_18_04_05_C(module, false));
            Include(new DAD_PreviousTherapeuticAbortions_18_04_53_B(module, false));
            Include(new DAD_PreviousLiveBirths_18_05_10_D(module, false));
            Include(new DAD_GestationalAge_18_06_05_C(module, false));
            Include(new DAD_DeliveryTime_18_07_10_D(module, false));
            // In this run date of menses has three consecutive rules: 18_08_01, 18_08_16 and
            // 18_08_05.
            Include(new DAD_DateOfMenses_18_08_01(module, false));
            Include(new DAD_DateOfMenses_18_08_16(module, false));
            Include(new DAD_DateOfMenses_18_08_05(module, false));
            Include(new DAD_Breastfeeding_18_09_10_C(module, false));
            Include(new DAD_PreviousTermDeliveries_18_01_05_D(module, false));
            Include(new DAD_PreviousPreTermDeliveries_18_02_05_D(module, false));
            Include(new DAD_PreviousSpontaneousAbortions_18_03_05_D(module, false));
            Include(new DAD_PreviousTherapeuticAbortions_18_04_05_D(module, false));
            Include(new DAD_GestationalAge_18_06_05_D(module, false));
            Include(new DAD_PreviousTermDeliveries_18_01_05_E(module, false));
            Include(new DAD_PreviousTermDeliveries_18_01_04_C(module, false));
            Include(new DAD_PreviousPreTermDeliveries_18_02_05_E(module, false));
            Include(new DAD_PreviousPreTermDeliveries_18_02_04_C(module, false));
            Include(new DAD_PreviousSpontaneousAbortions_18_03_05_E(module, false));
            Include(new DAD_PreviousSpontaneousAbortions_18_03_53_C(module, false));
            Include(new DAD_PreviousTherapeuticAbortions_18_04_05_E(module, false));
            Include(new DAD_PreviousTherapeuticAbortions_18_04_53_C(module, false));
            Include(new DAD_PreviousLiveBirths_18_05_05_C(module, false));
            Include(new DAD_PreviousLiveBirths_18_05_51_B(module, false));
            Include(new DAD_GestationalAge_18_06_16_C(module, false));
            Include(new DAD_GestationalAge_18_06_05_E(module, false));
            Include(new DAD_DeliveryTime_18_07_10_E(module, false));
            Include(new DAD_DateOfMenses_18_08_10_E(module, false));
            Include(new DAD_Breastfeeding_18_09_10_D(module, false));
            Include(new DAD_PreviousTermDeliveries_18_01_05_F(module, false));
            Include(new DAD_PreviousPreTermDeliveries_18_02_05_F(module, false));
            Include(new DAD_PreviousSpontaneousAbortions_18_03_05_F(module, false));
            Include(new DAD_PreviousTherapeuticAbortions_18_04_05_F(module, false));
            Include(new DAD_PreviousLiveBirths_18_05_05_D(module, false));
            // The two 18_06_51 gestational-age rules end the unprefixed obstetric block. Another
            // gestational-age rule, 18_06_05_G, is registered separately as the last item in the
            // list.
            Include(new DAD_GestationalAge_18_06_51_A(module, false));
            Include(new DAD_GestationalAge_18_06_51_B(module, false));
            // The ON, NL, NB, NU, YT and PE classes are separate rule classes carrying the same
            // 18_xx field numbers as unprefixed classes above. Both the prefixed and unprefixed
            // classes are built and included, so neither replaces the other in this set.
            Include(new DAD_ON_PreviousTermDeliveries_18_01_05_A(module, false));
            Include(new DAD_ON_PreviousPreTermDeliveries_18_02_05_A(module, false));
            Include(new DAD_ON_PreviousSpontaneousAbortions_18_03_05_A(module, false));
            Include(new DAD_ON_PreviousTherapeuticAbortions_18_04_05_A(module, false));
            Include(new DAD_ON_PreviousLiveBirths_18_05_05_A(module, false));
            Include(new DAD_ON_DeliveryTime_18_07_05(module, false));
            Include(new DAD_ON_PreviousTermDeliveries_18_01_05_B(module, false));
            Include(new DAD_ON_PreviousPreTermDeliveries_18_02_05_B(module, false));
            Include(new DAD_ON_PreviousSpontaneousAbortions_18_03_05_B(module, false));
            Include(new DAD_ON_PreviousTherapeuticAbortions_18_04_05_B(module, false));
            Include(new DAD_ON_GestationalAge_18_06_05(module, false));
            // The two SK ancillary rules, 03_11_16 and 03_11_56, are also built in the diagnosis
            // type edit set.
            Include(new DAD_SK_Ancillary_03_11_16(module, false));
            Include(new DAD_SK_Ancillary_03_11_56(module, false));
            Include(new DAD_NL_DeliveryTime_18_07_05(module, false));
            Include(new DAD_NL_PreviousTermDeliveries_18_01_05_A(module, false));
            Include(new DAD_NL_PreviousPreTermDeliveries_18_02_05_A(module, false));
            Include(new DAD_NL_PreviousSpontaneousAbortions_18_03_05_A(module, false));
            Include(new DAD_NL_PreviousTherapeuticAbortions_18_04_05_A(module, false));
            Include(new DAD_NB_PreviousTermDeliveries_18_01_05_B(module, false));
            Include(new DAD_NB_PreviousPreTermDeliveries_18_02_05_B(module, false));
            Include(new DAD_NB_PreviousSpontaneousAbortions_18_03_05_B(module, false));
            Include(new DAD_NU_PreviousPreTermDeliveries_18_02_05_A(module, false));
            Include(new DAD_NU_PreviousSpontaneousAbortions_18_03_05_A(module, false));
            Include(new DAD_NU_PreviousTherapeuticAbortions_18_04_05_A(module, false));
            Include(new DAD_NU_PreviousLiveBirths_18_05_05_A(module, false));
            Include(new DAD_NU_DeliveryTime_18_07_05(module, false));
            Include(new DAD_NU_PreviousTermDeliveries_18_01_05_B(module, false));
            Include(new DAD_NU_PreviousPreTermDeliveries_18_02_05_B(module, false));
            Include(new DAD_NU_PreviousSpontaneousAbortions_18_03_05_B(module, false));
            Include(new DAD_NU_PreviousTherapeuticAbortions_18_04_05_B(module, false));
            Include(new DAD_NU_PreviousPreTermDeliveries_18_02_05_A(module, false));
            Include(new DAD_NU_PreviousSpontaneousAbortions_18_03_05_A(module, false));
            Include(new DAD_NU_PreviousTherapeuticAbortions_18_04_05_A(module, false));
            Include(new DAD_NU_PreviousLiveBirths_18_05_05_A(module, false));
            Include(new DAD_NU_DeliveryTime_18_07_05(module, false));
            Include(new DAD_NU_PreviousTermDeliveries_18_01_05_B(module, false));
            Include(new DAD_NU_PreviousPreTermDeliveries_18_02_05_B(module, false));
            Include(new DAD_NU_PreviousSpontaneousAbortions_18_03_05_B(module, false));
            Include(new DAD_NU_PreviousTherapeuticAbortions_18_04_05_B(module, false));
            // DAD_AB_DiagnosisCode_10_02_83 and DAD_Weight_03_29_57 are also included in the
            // diagnosis type edit set. The YT and PE rules between them appear only here.
            Include(new DAD_AB_DiagnosisCode_10_02_83(module, false));
            Include(new DAD_YT_PreviousTherapeuticAbortions_18_04_05_B(module, false));
            // Apart from the intervention rules, this PE rule is the only rule in the set built
            // with true.
            Include(new DAD_PE_PreviousSpontaneousAbortions_18_03_05(module, true));
            Include(new DAD_Weight_03_29_57(module, false));
            // Little of the 10_02_16 letter series from C to W, with 10_02_65_A and 10_02_65_B
            // placed among them, is shared: the diagnosis type set includes only 16_M from it, and
            // the diagnosis cluster set only 16_U and 16_V.
            Include(new DAD_DiagnosisCode_10_02_16_C(module, false));
            Include(new DAD_DiagnosisCode_10_02_16_D(module, false));
            Include(new DAD_DiagnosisCode_10_02_16_E(module, false));
            Include(new DAD_DiagnosisCode_10_02_16_F(module, false));
            Include(new DAD_DiagnosisCode_10_02_16_G(module, false));
            Include(new DAD_DiagnosisCode_10_02_16_H(module, false));
            Include(new DAD_DiagnosisCode_10_02_16_I(module, false));
            Include(new DAD_DiagnosisCode_10_02_16_J(module, false));
            Include(new DAD_DiagnosisCode_10_02_16_K(module, false));
            Include(new DAD_DiagnosisCode_10_02_65_A(module, false));
            Include(new DAD_DiagnosisCode_10_02_16_M(module, false));
            Include(new DAD_DiagnosisCode_10_02_16_N(module, false));
            Include(new DAD_DiagnosisCode_10_02_16_O(module, false));
            Include(new DAD_DiagnosisCode_10_02_16_P(module, false));
            Include(new DAD_DiagnosisCode_10_02_16_Q(module, false));
            Include(new DAD_DiagnosisCode_10_02_16_R(module, false));
            Include(new DAD_DiagnosisCode_10_02_16_S(module, false));
            Include(new DAD_DiagnosisCode_10_02_65_B(module, false));
            Include(new DAD_DiagnosisCode_10_02_16_U(module, false));
            Include(new DAD_DiagnosisCode_10_02_16_V(module, false));
            Include(new DAD_DiagnosisCode_10_02_16_W(module, false));
            // DAD_DiagnosisType_10_04_54, 10_04_05_E and 10_04_52_A are included both here and in
            // the diagnosis type edit set.
            Include(new DAD_DiagnosisType_10_04_54(module, false));
            Include(new DAD_InterventionAttributeStatus_11_03_32_A(module, true));
            // DAD_DiagnosisMaxOccurrence_TW10000007 does not follow the numbered naming of the
            // other rules, and no other edit set in these files includes it.
            Include(new DAD_DiagnosisMaxOccurrence_TW10000007(module, false));
            // The two discharge-disposition rules, 05_05_05_E here and 05_05_05_F below, belong to
            // this set and to no other edit set in these files.
            Include(new DAD_DischargeDisposition_05_05_05_E(module, false));
            // The 75_A and 75_B cluster rules are also built by the diagnosis cluster edit set,
            // with false as here.
            Include(new DAD_DiagnosisCluster_10_03_75_A(module, false));
            Include(new DAD_DiagnosisCluster_10_03_75_B(module, false));
            Include(new DAD_DiagnosisType_10_04_05_E(module, false));
            Include(new DAD_DiagnosisType_10_04_52_A(module, false));
            // The three 11_02_16 intervention rules are built with true, like the earlier
            // intervention block.
            Include(new DAD_InterventionCode_11_02_16(module, true));
            Include(new DAD_InterventionCode_11_02_16_A(module, true));
            Include(new DAD_InterventionCode_11_02_16_B(module, true));
            Include(new DAD_DischargeDisposition_05_05_05_F(module, false));
            // DAD_DiagnosisPrefix_10_01_05_D is included only here. After it, the 10_02_16 series
            // continues with the double-letter suffixes X to BB.
            Include(new DAD_DiagnosisPrefix_10_01_05_D(module, false));
            Include(new DAD_DiagnosisCode_10_02_16_X(module, false));
            Include(new DAD_DiagnosisCode_10_02_16_Y(module, false));
            Include(new DAD_DiagnosisCode_10_02_16_Z(module, false));
            Include(new DAD_DiagnosisCode_10_02_16_AA(module, false));
            Include(new DAD_DiagnosisCode_10_02_16_BB(module, false));
            Include(new DAD_GestationalAge_18_06_05_G(module, false));
        }
    }
}
