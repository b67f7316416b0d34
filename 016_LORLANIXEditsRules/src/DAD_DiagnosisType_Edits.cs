/*
 * Builds a second edit set by calling the inherited Include once per rule, each rule built new
 * from the constructor's module and a boolean flag. Most of these rules are also built by the
 * diagnosis code edit set. The rules unique to this set are the transfer-type check, prefix
 * 10_01_53, the 10_04_59 and 10_04_60 pairs, 10_04_62, 05_C, 05_D and the DiagnosisType-named
 * 10_02_59. Only the final intervention rule is built with true.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_DiagnosisType_Edits : cEdits
    {
        /// <summary>
        /// Constructor. Include edits.
        /// </summary>
        /// <param name="module">An instance of the DAD_DiagnosisTypeValueFilter class.</param>
        public DAD_DiagnosisType_Edits(IModule module)
        {
            Include(new DAD_Maternal_Newborn_Chart_Register_Number_01_12_16_B(module, false));
            Include(new DAD_Maternal_Newborn_Chart_Register_Number_01_12_05_C(module, false));
            
            Include(new DAD_Weight_07_03_57(module, false));
            // DAD_TransferType_Check is built only in this edit set. It sits among the
            // chart-number, weight and diagnosis-code rules rather than in a numbered family.
            Include(new DAD_TransferType_Check(module, false));
            Include(new DAD_DiagnosisCode_10_00_51(module, false));
            Include(new DAD_DiagnosisCode_10_00_54(module, false));
            Include(new DAD_DiagnosisCode_10_00_60_A(module, false));
            Include(new DAD_DiagnosisCode_10_00_60_B(module, false));
            Include(new DAD_DiagnosisCode_10_00_61(module, false));
            Include(new DAD_DiagnosisCode_10_00_62(module, false));
            Include(new DAD_DiagnosisCode_10_00_65(module, false));
            Include(new DAD_DiagnosisCode_10_00_67(module, false));
            Include(new DAD_DiagnosisCode_10_00_71(module, false));
            Include(new DAD_DiagnosisCode_10_00_78(module, false));
            Include(new DAD_DiagnosisCode_10_00_80(module, false));
            Include(new DAD_DiagnosisPrefix_10_01_05_B(module, false));
            // Prefix rule 10_01_53 is included here but not in the diagnosis code edit set.
            // 10_01_51 and 10_01_05_C are included there but not here.
            Include(new DAD_DiagnosisPrefix_10_01_53(module, false));
            Include(new DAD_DiagnosisPrefix_10_01_54(module, false));
            Include(new DAD_DiagnosisPrefix_10_01_55(module, false));
            Include(new DAD_DiagnosisCode_10_02_79(module, false));
            // As in the diagnosis code set, this rule is built with false, whereas the two-rule
            // edit sets build it with true.
            Include(new DAD_DiagnosisCode_10_00_53(module, false));
            Include(new DAD_DiagnosisCode_10_02_16_A(module, false));
            Include(new DAD_DiagnosisCode_10_02_16_B(module, false));
            Include(new DAD_DiagnosisCode_10_02_62(module, false));
            Include(new DAD_DiagnosisCode_10_02_63(module, false));
            Include(new DAD_DiagnosisCode_10_02_56(module, false));
            Include(new DAD_DiagnosisCode_10_02_55(module, false));
            Include(new DAD_DiagnosisCode_10_02_51(module, false));
            // 10_02_84, 81 and 82 are registered before 10_02_59 here, whereas the diagnosis code
            // edit set registers 10_02_59 first. The two sets therefore call Include for these
            // rules in different sequences.
            Include(new DAD_DiagnosisCode_10_02_84(module, false));
            Include(new DAD_DiagnosisCode_10_02_81(module, false));
            Include(new DAD_DiagnosisCode_10_02_82(module, false));
            Include(new DAD_DiagnosisCode_10_02_59(module, false));
            Include(new DAD_DiagnosisCode_10_02_86(module, false));
            Include(new DAD_DiagnosisCode_10_02_74(module, false));
            Include(new DAD_DiagnosisCode_10_02_61_A(module, false));
            Include(new DAD_DiagnosisCode_10_02_61_B(module, false));
            Include(new DAD_DiagnosisCode_10_02_87(module, false));
            Include(new DAD_DiagnosisCode_10_02_64(module, false));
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
            // The 10_04_59 and 10_04_60 rules alternate in A, B and C pairs and appear in no other
            // edit set in these files. DAD_DiagnosisType_10_04_52 sits between the first and
            // second pair.
            Include(new DAD_DiagnosisType_10_04_59_A(module, false));
            Include(new DAD_DiagnosisType_10_04_60_A(module, false));
            Include(new DAD_DiagnosisType_10_04_52(module, false));
            Include(new DAD_DiagnosisType_10_04_59_B(module, false));
            Include(new DAD_DiagnosisType_10_04_60_B(module, false));
            Include(new DAD_DiagnosisType_10_04_59_C(module, false));
            Include(new DAD_DiagnosisType_10_04_60_C(module, false));
            Include(new DAD_DiagnosisType_10_04_53_A(module, false));
            Include(new DAD_DiagnosisType_10_04(module, false));
            Include(new DAD_DiagnosisType_10_04_05_A(module, false));
            Include(new DAD_DiagnosisType_10_04_05_B(module, false));
            Include(new DAD_DiagnosisType_10_04_61(module, false));
            // 10_04_62, 10_04_05_C, 10_04_05_D and DAD_DiagnosisType_10_02_59 are also unique to
            // this set. The last is a separate class from DAD_DiagnosisCode_10_02_59, which
            // appears earlier in this same list.
            Include(new DAD_DiagnosisType_10_04_62(module, false));
            Include(new DAD_DiagnosisType_10_04_05_C(module, false));
            Include(new DAD_DiagnosisType_10_02_59(module, false));
            Include(new DAD_DiagnosisType_10_04_05_D(module, false));
            Include(new DAD_DiagnosisType_10_04_51_A(module, false));
            Include(new DAD_DiagnosisType_10_04_51_B(module, false));
            Include(new DAD_DiagnosisType_10_04_51_C(module, false));
            Include(new DAD_DiagnosisType_10_04_51_D(module, false));
            Include(new DAD_DiagnosisType_10_04_51_E(module, false));
            Include(new DAD_DiagnosisType_10_04_51_F(module, false));
            Include(new DAD_DiagnosisType_10_04_53_B(module, false));
            // This set builds DAD_InterventionCode_11_02_64 with false, while the diagnosis code
            // edit set builds it with true, so the two sets hold differently configured instances
            // of one class.
            Include(new DAD_InterventionCode_11_02_64(module, false));
            // The Glasgow coma scale, SK ancillary, AB diagnosis-code and 03_29_57 weight rules
            // match rules near the end of the diagnosis code edit set. Each is built again as a
            // new instance here.
            Include(new DAD_GlasgowComaScale_13_09_16(module, false));
            Include(new DAD_GlasgowComaScale_13_09_05_B(module, false));
            Include(new DAD_SK_Ancillary_03_11_16(module, false));
            Include(new DAD_SK_Ancillary_03_11_56(module, false));
            Include(new DAD_AB_DiagnosisCode_10_02_83(module, false));
            Include(new DAD_Weight_03_29_57(module, false));
            Include(new DAD_DiagnosisCode_10_02_16_M(module, false));
            Include(new DAD_DiagnosisType_10_04_54(module, false));
            Include(new DAD_DiagnosisType_10_04_05_E(module, false));
            Include(new DAD_DiagnosisType_10_04_52_A(module, false));
            // DAD_InterventionCode_11_02_56_C is the only rule here built with true, the same flag
            // the diagnosis code set uses for it.
            Include(new DAD_InterventionCode_11_02_56_C(module, true));
        }
    }
}
