/*
 * Builds nineteen groups of edit rules. Each group is a cEdits subclass whose constructor takes
 * one IModule, creates a fixed list of rule objects with that module, and passes each one to
 * Include in source order. No constructor branches on its input, so a group always holds exactly
 * the rules it lists, whatever module it is given. Many rule types appear in more than one group,
 * and each group creates its own instance. A change to a rule's constructor signature therefore
 * has to be made at every place that type is listed. Apart from the module, the only other value
 * passed to any rule is a literal true given to some constructors; what it does is defined in
 * those rule classes.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Holds 35 rules. Many are named for fields other than birth date, such as admit date, patient
    /// service, weight, diagnosis and obstetric history. Several of these also belong to other
    /// groups; for example, DAD_AdmitDate_04_01_53 and DAD_GlasgowComaScale_13_09_16 are also
    /// listed in the admit-date group.
    /// </summary>
    public class DAD_BirthDate_Edits : cEdits
    {
        /// <summary>
        /// Every call creates a new rule object. Constructing this group twice therefore gives two
        /// separate sets of 35 objects, all sharing the one module reference passed in.
        /// </summary>
        public DAD_BirthDate_Edits(IModule module)
        {
            Include(new DAD_BirthDate_03_08_01(module));
            Include(new DAD_BirthDate_03_08_54(module));
            Include(new DAD_BirthDate_03_08_53(module));
            Include(new DAD_BirthDate_03_08_19(module));
            // Only the B variant of the estimated-birth-date rule is listed here.
            // DAD_BirthDateEstimated_Edits lists both A and B, so B is created in both groups.
            Include(new DAD_BirthdateIsEstimated_03_09_05_B(module));
            Include(new DAD_AdmitDate_04_01_53(module));
            Include(new DAD_AdmitDate_04_01_54(module));
            Include(new DAD_AdmissionCategory_04_05_52(module));
            Include(new DAD_MainPatientService_07_01_00(module));
            Include(new DAD_MainPatientService_07_01_54(module));
            Include(new DAD_MainPatientService_07_01_55(module));
            Include(new DAD_Weight_07_03_52(module));
            Include(new DAD_Weight_07_03_05_B(module));
            // This call and the next four pass true as a second argument. The admit-date group
            // passes true to the same transfer-service and diagnosis types as well, so any change
            // to that parameter affects both groups.
            Include(new DAD_TransferService_08_01_54(module, true));
            Include(new DAD_MainDiagnosisCode_10_02_53(module, true));
            Include(new DAD_DiagnosisCode_10_02_53(module, true));
            // The A variant of this episode-start rule is used here, while the admit-date and
            // discharge-date groups use the B variant.
            Include(new DAD_EpisodeStartDate_11_01_19_A(module, true));
            Include(new DAD_InterventionCode_11_02_52(module, true));
            Include(new DAD_GlasgowComaScale_13_09_16(module));
            // These fourteen obstetric-history rules run A to D for the two delivery fields and A
            // to C for the two abortion fields. The admit-date group repeats the same fourteen in
            // the same order.
            Include(new DAD_PreviousTermDeliveries_18_01_51_A(module));
            Include(new DAD_PreviousTermDeliveries_18_01_51_B(module));
            Include(new DAD_PreviousTermDeliveries_18_01_51_C(module));
            Include(new DAD_PreviousTermDeliveries_18_01_51_D(module));
            Include(new DAD_PreviousPreTermDeliveries_18_02_51_A(module));
            Include(new DAD_PreviousPreTermDeliveries_18_02_51_B(module));
            Include(new DAD_PreviousPreTermDeliveries_18_02_51_C(module));
            Include(new DAD_PreviousPreTermDeliveries_18_02_51_D(module));
            Include(new DAD_PreviousSpontaneousAbortions_18_03_51_A(module));
            Include(new DAD_PreviousSpontaneousAbortions_18_03_51_B(module));
            Include(new DAD_PreviousSpontaneousAbortions_18_03_51_C(module));
            Include(new DAD_PreviousTherapeuticAbortions_18_04_51_A(module));
            Include(new DAD_PreviousTherapeuticAbortions_18_04_51_B(module));
            Include(new DAD_PreviousTherapeuticAbortions_18_04_51_C(module));
            // Only two of the six 03_29 weight rules are here, in the order B then 52.
            // DAD_Weight_Edits holds all six.
            Include(new DAD_Weight_03_29_05_B(module));
            Include(new DAD_Weight_03_29_52(module));
        }
    }
    /// <summary>
    /// Holds just the two estimated-birth-date variants.
    /// </summary>
    public class DAD_BirthDateEstimated_Edits : cEdits
    {
        public DAD_BirthDateEstimated_Edits(IModule module)
        {
            Include(new DAD_BirthdateIsEstimated_03_09_05_A(module));
            Include(new DAD_BirthdateIsEstimated_03_09_05_B(module));
        }
    }
    /// <summary>
    /// Holds twelve rules: two parallel sets of six, one for the 07_03 weight names and one for the
    /// 03_29 names. Within each set the two-letter-prefixed rules come last. The prefixed 07_03
    /// types are spelled without an underscore before the digits (DAD_MB_Weight07_03_16), unlike
    /// the 03_29 ones (DAD_MB_Weight_03_29_16). Searches for these types need both spellings.
    /// </summary>
    public class DAD_Weight_Edits : cEdits
    {
        /// <summary>
        /// In the 07_03 set, 52 is placed between 05_A and 05_B. In the 03_29 set, 52 follows 05_B.
        /// </summary>
        public DAD_Weight_Edits(IModule module)
        {
            Include(new DAD_Weight_07_03_05_A(module));
            Include(new DAD_Weight_07_03_52(module));
            Include(new DAD_Weight_07_03_05_B(module));
            Include(new DAD_Weight_07_03_57(module));
            Include(new DAD_MB_Weight07_03_16(module));
            Include(new DAD_NL_Weight07_03_16(module));
            Include(new DAD_Weight_03_29_05_A(module));
            Include(new DAD_Weight_03_29_05_B(module));
            Include(new DAD_Weight_03_29_52(module));
            Include(new DAD_Weight_03_29_57(module));
            Include(new DAD_MB_Weight_03_29_16(module));
            Include(new DAD_NL_Weight_03_29_16(module));
        }
    }
    /// <summary>
    /// At 58 rules, this is the second-largest group. It reaches from length of stay to
    /// transfusion.
    /// </summary>
    public class DAD_AdmitDate_Edits : cEdits
    {
        public DAD_AdmitDate_Edits(IModule module)
        {
            // The three length-of-stay and transfer-day rules at the top are also the first three
            // rules of the discharge-date group.
            Include(new DAD_TotalLengthOfStay_02_02_58(module));
            Include(new DAD_TotalLengthOfStay_02_02_59(module));
            Include(new DAD_TransferDays_02_02_55(module));
            Include(new DAD_BirthDate_03_08_54(module));
            Include(new DAD_BirthDate_03_08_53(module));
            Include(new DAD_BirthDate_03_08_19(module));
            Include(new DAD_AdmitDate_04_01_16(module));
            Include(new DAD_AdmitDate_04_01_01(module));
            Include(new DAD_AdmitDate_04_01_19(module));
            Include(new DAD_AdmitDate_04_01_53(module));
            Include(new DAD_AdmitDate_04_01_54(module));
            Include(new DAD_AdmissionCategory_04_05_52(module));
            Include(new DAD_DatePatientLeftED_04_13_19_A(module));
            Include(new DAD_DatePatientLeftED_04_13_17_A(module));
            Include(new DAD_WaitTimeInED_04_15_54(module));
            Include(new DAD_WaitTimeInED_04_15_55(module));
            Include(new DAD_DischargeDate_05_01_52(module));
            Include(new DAD_DischargeDate_05_01_05(module));
            Include(new DAD_DischargeTime_05_02_51(module));
            Include(new DAD_MainPatientService_07_01_00(module));
            Include(new DAD_MainPatientService_07_01_54(module));
            Include(new DAD_MainPatientService_07_01_55(module));
            Include(new DAD_Weight_07_03_52(module));
            Include(new DAD_Weight_07_03_05_B(module));
            // From here through the special-care-unit rules, every call passes true. That is
            // thirteen calls in this group.
            Include(new DAD_TransferService_08_01_54(module, true));
            Include(new DAD_TransferServices_10_02_78(module));
            Include(new DAD_MainDiagnosisCode_10_02_53(module, true));
            Include(new DAD_DiagnosisCode_10_02_53(module, true));
            // This group uses the B variant of the 11_01_19 episode-start rule and the A variant
            // of 11_01_17. The discharge-date group also uses 19_B but pairs it with 17_B.
            Include(new DAD_EpisodeStartDate_11_01_19_B(module, true));
            Include(new DAD_EpisodeStartDate_11_01_17_A(module, true));
            Include(new DAD_InterventionCode_11_02_52(module, true));
            Include(new DAD_EpisodeEndDate_11_18_19_B(module, true));
            // The admit-date group uses the E variant of the pre-admit flag rule. The admit-time
            // group uses F.
            Include(new DAD_InterventionPreAdmitFlag_11_20_05_E(module, true));
            Include(new DAD_SCUAdmitDate_13_03_01_B(module, true));
            Include(new DAD_SCUAdmitDate_13_03_17_A(module, true));
            Include(new DAD_SCUDischargeDate_13_05_19_A(module, true));
            Include(new DAD_SCUDischargeDate_13_05_17_A(module, true));
            Include(new DAD_GlasgowComaScale_13_09_16(module));
            Include(new DAD_PreviousTermDeliveries_18_01_51_A(module));
            Include(new DAD_PreviousTermDeliveries_18_01_51_B(module));
            Include(new DAD_PreviousTermDeliveries_18_01_51_C(module));
            Include(new DAD_PreviousTermDeliveries_18_01_51_D(module));
            Include(new DAD_PreviousPreTermDeliveries_18_02_51_A(module));
            Include(new DAD_PreviousPreTermDeliveries_18_02_51_B(module));
            Include(new DAD_PreviousPreTermDeliveries_18_02_51_C(module));
            Include(new DAD_PreviousPreTermDeliveries_18_02_51_D(module));
            Include(new DAD_PreviousSpontaneousAbortions_18_03_51_A(module));
            Include(new DAD_PreviousSpontaneousAbortions_18_03_51_B(module));
            Include(new DAD_PreviousSpontaneousAbortions_18_03_51_C(module));
            Include(new DAD_PreviousTherapeuticAbortions_18_04_51_A(module));
            Include(new DAD_PreviousTherapeuticAbortions_18_04_51_B(module));
            Include(new DAD_PreviousTherapeuticAbortions_18_04_51_C(module));
            // The last six are listed after the obstetric block. DAD_TotalLengthOfStay_02_02_60,
            // DAD_NS_TotalLengthOfStay_03_21_51 and DAD_TransfusionIndicator_17_01_05_A are also
            // in the discharge-date group.
            Include(new DAD_TotalLengthOfStay_02_02_60(module));
            Include(new DAD_NS_TotalLengthOfStay_03_21_51(module));
            Include(new DAD_Weight_03_29_52(module));
            Include(new DAD_ProjectFields_16_13_05_A(module));
            Include(new DAD_ProjectFields_16_13_05_B(module));
            Include(new DAD_TransfusionIndicator_17_01_05_A(module));
        }
    }
    /// <summary>
    /// Holds thirteen rules. Most are shared with the admit-date group, the date-left-ED groups or
    /// the discharge groups.
    /// </summary>
    public class DAD_AdmitTime_Edits : cEdits
    {
        public DAD_AdmitTime_Edits(IModule module)
        {
            Include(new DAD_AdmissionTime_04_02_16(module));
            Include(new DAD_AdmissionTime_04_02_05(module));
            Include(new DAD_DatePatientLeftED_04_13_17_A(module));
            Include(new DAD_WaitTimeInED_04_15_54(module));
            Include(new DAD_WaitTimeInED_04_15_55(module));
            Include(new DAD_DischargeDate_05_01_05(module));
            Include(new DAD_DischargeTime_05_02_51(module));
            // Here this rule receives only the module, while the admit-date group also passes
            // true. Both calls compile, so the constructor accepts either form.
            Include(new DAD_EpisodeStartDate_11_01_17_A(module));
            // Only this call and the two special-care-unit calls after it pass true in this group.
            Include(new DAD_InterventionPreAdmitFlag_11_20_05_F(module, true));
            Include(new DAD_SCUAdmitDate_13_03_17_A(module, true));
            Include(new DAD_SCUDischargeDate_13_05_17_A(module, true));
            Include(new DAD_ProjectFields_16_13_05_A(module));
            Include(new DAD_ProjectFields_16_13_05_B(module));
        }
    }
    /// <summary>
    /// Holds five rules, all for the institution-from field. DAD_InstitutionFrom_04_04_51 is also
    /// created by the entry-code group.
    /// </summary>
    public class DAD_InstitutionFrom_Edits : cEdits
    {
        public DAD_InstitutionFrom_Edits(IModule module)
        {
            Include(new DAD_InstitutionFrom_04_04_51(module));
            Include(new DAD_InstitutionFrom_04_04_52(module));
            Include(new DAD_InstitutionFrom_04_04_05(module));
            Include(new DAD_InstitutionFrom_04_04_53(module));
            Include(new DAD_InstitutionFrom_04_04_21(module));
        }
    }
    /// <summary>
    /// Holds 53 rules. Besides the admission-category rules, it covers health care number, payment
    /// responsibility, discharge disposition, patient service, diagnosis and obstetric fields.
    /// </summary>
    public class DAD_AdmitCategory_Edits : cEdits
    {
        public DAD_AdmitCategory_Edits(IModule module)
        {
            Include(new DAD_Maternal_Newborn_Chart_Register_Number_01_12_05_C(module));
            Include(new DAD_HealthCareNumber_03_01_05_D(module));
            Include(new DAD_HealthCareNumber_AdmitCategory(module));
            Include(new DAD_ResponsibilityForPayment_03_06_16(module));
            Include(new DAD_ResponsibilityForPayment_03_06_05_D(module));
            Include(new DAD_AdmissionCategory_04_05_51(module));
            Include(new DAD_AdmissionCategory_04_05_16(module));
            Include(new DAD_AdmissionCategory_04_05_05_A(module));
            Include(new DAD_AdmissionCategory_04_05_05_B(module));
            // The S and N admission-category rules carry letters rather than numeric suffixes.
            // They sit between the numbered variants, and the entry-code group lists both as well.
            Include(new DAD_AdmissionCategory_S(module));
            Include(new DAD_AdmissionCategory_N(module));
            Include(new DAD_AdmissionCategory_04_05_52(module));
            Include(new DAD_AdmissionCategory_04_05_05_C(module));
            Include(new DAD_DischargeDisposition_05_05_05_B(module));
            Include(new DAD_DischargeDisposition_05_05_05_C(module));
            Include(new DAD_DischargeDisposition_05_05_05_D(module));
            Include(new DAD_MainPatientService_07_01_05_B(module));
            Include(new DAD_MainPatientService_07_01_05_C(module));
            // All seven diagnosis calls from here pass true. DAD_DiagnosisType_10_02_59 is listed
            // between the two 10_04 diagnosis-type variants.
            Include(new DAD_MainDiagnosisCode_10_02_53(module, true));
            Include(new DAD_MainDiagnosisCode_10_02_85(module, true));
            Include(new DAD_DiagnosisCode_10_02_54(module, true));
            Include(new DAD_DiagnosisCode_10_02_87(module, true));
            Include(new DAD_DiagnosisType_10_04_05_C(module, true));
            Include(new DAD_DiagnosisType_10_02_59(module, true));
            Include(new DAD_DiagnosisType_10_04_05_D(module, true));
            Include(new DAD_BloodArea_17_00_51(module));
            // Rules with two-letter name prefixes are included with no condition, like every other
            // call. Each module given to this group receives them all.
            Include(new DAD_ON_RegisterNumber_01_10_16(module));
            Include(new DAD_ON_MainPatient_Service_07_01_56(module));
            Include(new DAD_TransfusionIndicator_17_01_16(module));
            Include(new DAD_BC_MainPatientService_07_01_57_B(module));
            Include(new DAD_PE_HealthCareNumber_07_01_52(module));
            Include(new DAD_NL_RegisterNumber_01_10_16(module));
            Include(new DAD_NL_MainPatientService_07_01_05(module));
            Include(new DAD_NS_RegisterNumber_01_10_16(module));
            Include(new DAD_NS_ResidenceCode_03_03_16(module));
            Include(new DAD_NB_RegisterNumber_01_10_16(module));
            Include(new DAD_AB_MainPatientService_07_01_52(module));
            Include(new DAD_BC_ReadmissionCode_04_08_16(module));
            Include(new DAD_AB_MainPatientService_07_01_52_B(module));
            Include(new DAD_AB_MainPatientService_07_01_52_C(module));
            Include(new DAD_YT_RegisterNumber_01_10_16(module));
            Include(new DAD_NT_ResidenceCode_03_03_16(module));
            // These nine obstetric rules, together with DAD_GestationalAge_18_06_05_G two lines
            // below, also end the entry-code group. The discharge-disposition F rule sits between
            // them only in this group.
            Include(new DAD_PreviousTermDeliveries_18_01_10_D(module));
            Include(new DAD_PreviousPreTermDeliveries_18_02_10_D(module));
            Include(new DAD_PreviousSpontaneousAbortions_18_03_10_D(module));
            Include(new DAD_PreviousTherapeuticAbortions_18_04_10_D(module));
            Include(new DAD_PreviousLiveBirths_18_05_10_E(module));
            Include(new DAD_GestationalAge_18_06_05_F(module));
            Include(new DAD_DeliveryTime_18_07_10_F(module));
            Include(new DAD_DateOfMenses_18_08_10_E(module));
            Include(new DAD_Breastfeeding_18_09_10_E(module));
            Include(new DAD_DischargeDisposition_05_05_05_F(module));
            Include(new DAD_GestationalAge_18_06_05_G(module));
        }
    }
    /// <summary>
    /// At 76 rules, this is the largest group. It runs from register number and stillbirth checks
    /// through patient service, diagnosis, prefixed regional rules, weight and obstetric fields.
    /// </summary>
    public class DAD_EntryCode_Edits : cEdits
    {
        public DAD_EntryCode_Edits(IModule module)
        {
            // Two rules here end in Stillbirth. The discharge-disposition stillbirth rule is also
            // listed in the discharge-disposition group.
            Include(new DAD_RegisterNumber_Stillbirth(module));
            Include(new DAD_Maternal_Newborn_Chart_Register_Number_01_12_16_A(module));
            Include(new DAD_Maternal_Newborn_Chart_Register_Number_01_12_05_A(module));
            Include(new DAD_Maternal_Newborn_Chart_Register_Number_01_12_05_C(module));
            Include(new DAD_Maternal_Newborn_Chart_Register_Number_Defect_0325(module));
            Include(new DAD_HealthCareNumber_03_01_05_B(module));
            Include(new DAD_Gender_03_04_51(module));
            Include(new DAD_Gender_03_04_05_B(module));
            Include(new DAD_BirthDate_03_08_54(module));
            Include(new DAD_AdmitDate_04_01_54(module));
            Include(new DAD_InstitutionFrom_04_04_51(module));
            Include(new DAD_AdmissionCategory_S(module));
            Include(new DAD_AdmissionCategory_N(module));
            Include(new DAD_AdmissionCategory_04_05_05_C(module));
            Include(new DAD_EntryCode_04_06_16(module));
            Include(new DAD_EntryCode_04_06_05_A(module));
            Include(new DAD_EntryCode_04_06_05_B(module));
            Include(new DAD_EntryCode_04_06_05_C(module));
            Include(new DAD_EntryCode_04_06_51(module));
            Include(new DAD_AdmitByAmbulance_04_07_51(module));
            Include(new DAD_ReadmissionCode_04_08_05_B(module));
            Include(new DAD_ReadmissionCode_04_08_05_C(module));
            Include(new DAD_DischargeDate_05_01_05(module));
            Include(new DAD_DischargeTime_05_02_51(module));
            Include(new DAD_DischargeDisposition_Stillbirth(module));
            Include(new DAD_MainPatientService_07_01_13_A(module));
            Include(new DAD_MainPatientService_07_01_13_B(module));
            Include(new DAD_MainPatientService_07_01_54(module));
            Include(new DAD_MainPatientService_07_01_55(module));
            Include(new DAD_Weight_07_03_52(module));
            Include(new DAD_Weight_07_03_57(module));
            // Only this call and the four diagnosis-code calls after it pass true in this group.
            Include(new DAD_TransferService_08_01_54(module, true));
            Include(new DAD_DiagnosisCode_10_02_16_A(module, true));
            Include(new DAD_DiagnosisCode_10_02_16_B(module, true));
            Include(new DAD_DiagnosisCode_10_02_62(module, true));
            Include(new DAD_DiagnosisCode_10_02_70(module, true));
            Include(new DAD_ON_RegisterNumber_01_10_16(module));
            Include(new DAD_ON_HealthCareNumber_03_01_09_A(module));
            Include(new DAD_ON_DatePatientLeftED_04_13_16(module));
            Include(new DAD_MB_DatePatientLeftED_04_13_16(module));
            Include(new DAD_MB_Weight07_03_16(module));
            Include(new DAD_BC_DatePatientLeftED_04_13_16_B(module));
            Include(new DAD_BC_MainPatientService_07_01_57_A(module));
            Include(new DAD_PE_HealthCareNumber_03_01_54(module));
            Include(new DAD_NL_RegisterNumber_01_10_16(module));
            Include(new DAD_NL_DatePatientLeftED_04_13_16(module));
            Include(new DAD_NL_Weight07_03_16(module));
            Include(new DAD_NS_RegisterNumber_01_10_16(module));
            Include(new DAD_NS_ResidenceCode_03_03_16(module));
            Include(new DAD_NS_DatePatientLeftED_04_13_16(module));
            Include(new DAD_NS_MainPatientService_07_01_13(module));
            Include(new DAD_NS_MainPatientService_07_01_52(module));
            Include(new DAD_NS_MainPatientService_07_01_05(module));
            Include(new DAD_NB_RegisterNumber_01_10_16(module));
            Include(new DAD_AB_DatePatientLeftED_04_13_16(module));
            Include(new DAD_AB_MainPatientService_07_01_52(module));
            Include(new DAD_YT_RegisterNumber_01_10_16(module));
            Include(new DAD_NT_ResidenceCode_03_03_16(module));
            Include(new DAD_BC_ProjectNumber_101(module));
            // The mental-health rule has a lowercase a variant here. Its b variant is the last
            // call in this constructor, after the obstetric block.
            Include(new DAD_MentalHealthLegalStatusUponArrivalToEd_15_15_05a(module));
            Include(new DAD_Weight_03_29_05_B(module));
            Include(new DAD_Weight_03_29_52(module));
            Include(new DAD_Weight_03_29_57(module));
            Include(new DAD_MB_Weight_03_29_16(module));
            Include(new DAD_NL_Weight_03_29_16(module));
            Include(new DAD_PreviousTermDeliveries_18_01_10_D(module));
            Include(new DAD_PreviousPreTermDeliveries_18_02_10_D(module));
            Include(new DAD_PreviousSpontaneousAbortions_18_03_10_D(module));
            Include(new DAD_PreviousTherapeuticAbortions_18_04_10_D(module));
            Include(new DAD_PreviousLiveBirths_18_05_10_E(module));
            Include(new DAD_GestationalAge_18_06_05_F(module));
            Include(new DAD_DeliveryTime_18_07_10_F(module));
            Include(new DAD_DateOfMenses_18_08_10_E(module));
            Include(new DAD_Breastfeeding_18_09_10_E(module));
            Include(new DAD_GestationalAge_18_06_05_G(module));
            Include(new DAD_MentalHealthLegalStatusUponArrivalToEd_15_15_05b(module));

        }
    }
    /// <summary>
    /// Holds two ambulance rules. The 51 variant is also created by the entry-code group.
    /// </summary>
    public class DAD_AdmitAmbulance_Edits : cEdits
    {
        public DAD_AdmitAmbulance_Edits(IModule module)
        {
            Include(new DAD_AdmitByAmbulance_04_07_05(module));
            Include(new DAD_AdmitByAmbulance_04_07_51(module));
        }
    }
    /// <summary>
    /// Holds six rules. DAD_AdmissionCategory_04_05_51 and DAD_BC_ReadmissionCode_04_08_16 are also
    /// in the admit-category group, and the 05_B and 05_C readmission rules are in the entry-code
    /// group.
    /// </summary>
    public class DAD_ReAdmitCode_Edits : cEdits
    {
        public DAD_ReAdmitCode_Edits(IModule module)
        {
            Include(new DAD_AdmissionCategory_04_05_51(module));
            Include(new DAD_ReadmissionCode_04_08_08(module));
            Include(new DAD_ReadmissionCode_04_08_05_A(module));
            Include(new DAD_ReadmissionCode_04_08_05_B(module));
            Include(new DAD_ReadmissionCode_04_08_05_C(module));
            Include(new DAD_BC_ReadmissionCode_04_08_16(module));
        }
    }
    /// <summary>
    /// Holds nineteen rules. These are mainly date-left-ED variants, plus the entry-code 51 rule
    /// and the two wait-time rules.
    /// </summary>
    public class DAD_DatePatientLeftED_Edits : cEdits
    {
        public DAD_DatePatientLeftED_Edits(IModule module)
        {
            Include(new DAD_EntryCode_04_06_51(module));
            Include(new DAD_DatePatientLeftED_04_13_08(module));
            Include(new DAD_DatePatientLeftED_04_13_01(module));
            Include(new DAD_DatePatientLeftED_04_13_19_A(module));
            Include(new DAD_DatePatientLeftED_04_13_17_A(module));
            Include(new DAD_DatePatientLeftED_04_13_19_B(module));
            Include(new DAD_DatePatientLeftED_04_13_17_B(module));
            Include(new DAD_DatePatientLeftED_04_13_16(module));
            Include(new DAD_TimePatientLeftED_04_14_16(module));
            Include(new DAD_WaitTimeInED_04_15_54(module));
            Include(new DAD_WaitTimeInED_04_15_55(module));
            Include(new DAD_ON_DatePatientLeftED_04_13_16(module));
            Include(new DAD_MB_DatePatientLeftED_04_13_16(module));
            Include(new DAD_BC_DatePatientLeftED_04_13_16_B(module));
            Include(new DAD_NL_DatePatientLeftED_04_13_16(module));
            Include(new DAD_NS_DatePatientLeftED_04_13_16(module));
            Include(new DAD_AB_DatePatientLeftED_04_13_16(module));
            // This type name ends in LeftEd with a lowercase d, unlike its neighbours. C#
            // identifiers are case-sensitive, so the exact spelling must be kept.
            Include(new DAD_DatePatientLeftEd_04_13_04(module));
            Include(new DAD_DatePatientLeftED_04_13_17_C(module));
        }
    }
    /// <summary>
    /// Holds ten rules. All but DAD_TimePatientLeftED_04_14_05 are also in the date-left-ED group.
    /// </summary>
    public class DAD_TimePatientLeftED_Edits : cEdits
    {
        public DAD_TimePatientLeftED_Edits(IModule module)
        {
            Include(new DAD_DatePatientLeftED_04_13_08(module));
            Include(new DAD_DatePatientLeftED_04_13_17_A(module));
            Include(new DAD_DatePatientLeftED_04_13_17_B(module));
            Include(new DAD_DatePatientLeftED_04_13_16(module));
            Include(new DAD_TimePatientLeftED_04_14_05(module));
            Include(new DAD_TimePatientLeftED_04_14_16(module));
            Include(new DAD_WaitTimeInED_04_15_54(module));
            Include(new DAD_WaitTimeInED_04_15_55(module));
            Include(new DAD_DatePatientLeftEd_04_13_04(module));
            Include(new DAD_DatePatientLeftED_04_13_17_C(module));
        }
    }
    /// <summary>
    /// Holds 26 rules. The last three, for indigenous identity, racialized groups and date batch
    /// checking, are in no other group.
    /// </summary>
    public class DAD_DischargeDate_Edits : cEdits
    {
        public DAD_DischargeDate_Edits(IModule module)
        {
            Include(new DAD_TotalLengthOfStay_02_02_58(module));
            Include(new DAD_TotalLengthOfStay_02_02_59(module));
            Include(new DAD_TransferDays_02_02_55(module));
            Include(new DAD_DatePatientLeftED_04_13_19_B(module));
            Include(new DAD_DatePatientLeftED_04_13_17_B(module));
            Include(new DAD_DischargeDate_05_01_01(module));
            Include(new DAD_DischargeDate_05_01_52(module));
            Include(new DAD_DischargeDate_05_01_05(module));
            Include(new DAD_DischargeTime_05_02_51(module));
            Include(new DAD_TransferServices_10_02_78(module));
            // Eight episode and special-care-unit calls pass true, from this line through the SCU
            // discharge 17_B rule. DAD_ProjectField13_16_13_19 below also passes true.
            Include(new DAD_EpisodeStartDate_11_01_19_B(module, true));
            Include(new DAD_EpisodeStartDate_11_01_17_B(module, true));
            Include(new DAD_EpisodeEndDate_11_18_19_A(module, true));
            Include(new DAD_EpisodeEndDate_11_18_17_B(module, true));
            Include(new DAD_SCUAdmitDate_13_03_19_A(module, true));
            Include(new DAD_SCUAdmitDate_13_03_17_B(module, true));
            Include(new DAD_SCUDischargeDate_13_05_19_B(module, true));
            Include(new DAD_SCUDischargeDate_13_05_17_B(module, true));
            Include(new DAD_GestationalAge_18_06_51_B(module));
            Include(new DAD_TotalLengthOfStay_02_02_60(module));
            Include(new DAD_ProjectField13_16_13_19(module, true));
            Include(new DAD_NS_TotalLengthOfStay_03_21_51(module));
            Include(new DAD_TransfusionIndicator_17_01_05_A(module));
            Include(new DAD_IndigenousIdentity_03_31_05A(module));
            Include(new DAD_RacializedGroups_03_32_05A(module));
            // DAD_CheckDateBatch appears only here, as the final rule of the discharge-date group.
            Include(new DAD_CheckDateBatch(module));
        }
    }
    /// <summary>
    /// Holds nine rules. Seven also belong to the discharge-date group; only
    /// DAD_DischargeTime_05_02_16 and DAD_DischargeTime_05_02_05 are unique to this group.
    /// </summary>
    public class DAD_DischargeTime_Edits : cEdits
    {
        public DAD_DischargeTime_Edits(IModule module)
        {
            Include(new DAD_DatePatientLeftED_04_13_17_B(module));
            Include(new DAD_DischargeDate_05_01_05(module));
            Include(new DAD_DischargeTime_05_02_16(module));
            Include(new DAD_DischargeTime_05_02_05(module));
            Include(new DAD_DischargeTime_05_02_51(module));
            // The four 17_B rules pass true, just as they do in the discharge-date group.
            Include(new DAD_EpisodeStartDate_11_01_17_B(module, true));
            Include(new DAD_EpisodeEndDate_11_18_17_B(module, true));
            Include(new DAD_SCUAdmitDate_13_03_17_B(module, true));
            Include(new DAD_SCUDischargeDate_13_05_17_B(module, true));
        }
    }
    /// <summary>
    /// Holds nine institution-to rules. The numbered variants are not in numeric order: 52 and 51
    /// come before 05_A, and 50 comes after it.
    /// </summary>
    public class DAD_InstitutionTo_Edits : cEdits
    {
        public DAD_InstitutionTo_Edits(IModule module)
        {
            Include(new DAD_InstitutionTo_05_04_52(module));
            Include(new DAD_InstitutionTo_05_04_51(module));
            Include(new DAD_InstitutionTo_05_04_05_A(module));
            Include(new DAD_InstitutionTo_05_04_50(module));
            Include(new DAD_InstitutionTo_05_04_05_B(module));
            Include(new DAD_InstitutionTo_05_04_05_C(module));
            Include(new DAD_InstitutionTo_05_04_05_D(module));
            Include(new DAD_InstitutionTo_05_04_05_E(module));
            Include(new DAD_InstitutionTo_05_04_21(module));
        }
    }
    /// <summary>
    /// Holds 23 rules. The institution-to 51, 05_C, 05_D and 05_E rules are also listed here, so
    /// those four types are created by both this group and DAD_InstitutionTo_Edits.
    /// </summary>
    public class DAD_DischargeDisposition_Edits : cEdits
    {
        public DAD_DischargeDisposition_Edits(IModule module)
        {
            Include(new DAD_InstitutionTo_05_04_51(module));
            Include(new DAD_DischargeDisposition_Stillbirth(module));
            Include(new DAD_DischargeDisposition_05_05_05_A(module));
            Include(new DAD_DischargeDisposition_05_05_05_B(module));
            Include(new DAD_DischargeDisposition_05_05_05_C(module));
            Include(new DAD_DischargeDisposition_05_05_05_D(module));
            // In this group only this call, the project-field-12 call and the prefixed
            // discharge-disposition call pass true.
            Include(new DAD_DiagnosisPrefix_10_01_52(module, true));
            Include(new DAD_DiagnosisCode_10_02_63(module));
            Include(new DAD_SecondDiagnosisCode_10_02_60(module));
            Include(new DAD_DeathInOR_11_16_51(module));
            Include(new DAD_SpecialCareUnitDeathIndicator_13_01_51(module));
            Include(new DAD_MentalHealthDischargeAWOL_15_05_05_A(module));
            Include(new DAD_MentalHealthDischargeAWOL_15_05_05_B(module));
            Include(new DAD_MentalHealthSuicide_15_06_05_A(module));
            Include(new DAD_MentalHealthSuicide_15_06_05_B(module));
            Include(new DAD_MentalHealthReferredTo_15_08_05_B(module));
            Include(new DAD_ProjectField12_16_12_05_B(module, true));
            Include(new DAD_MB_DischargeDisposition_05_05_05(module, true));
            Include(new DAD_InstitutionTo_05_04_05_C(module));
            Include(new DAD_InstitutionTo_05_04_05_D(module));
            Include(new DAD_InstitutionTo_05_04_05_E(module));
            Include(new DAD_DischargeDisposition_05_05_05_F(module));
            Include(new DAD_DischargeDisposition_05_05_05_G(module)); 
        }
    }
    /// <summary>
    /// Holds seven register-number rules. The 16_A, 05_A, 05_C and Defect_0325 variants also appear
    /// in the entry-code group, and 05_C is in the admit-category group as well.
    /// </summary>
    public class DAD_MaternalNewbornChart_Edits : cEdits
    {
        public DAD_MaternalNewbornChart_Edits(IModule module)
        {
            Include(new DAD_Maternal_Newborn_Chart_Register_Number_01_12_51(module));
            Include(new DAD_Maternal_Newborn_Chart_Register_Number_01_12_16_A(module));
            Include(new DAD_Maternal_Newborn_Chart_Register_Number_01_12_05_A(module));
            Include(new DAD_Maternal_Newborn_Chart_Register_Number_01_12_05_B(module));
            Include(new DAD_Maternal_Newborn_Chart_Register_Number_01_12_16_B(module));
            Include(new DAD_Maternal_Newborn_Chart_Register_Number_01_12_05_C(module));
            Include(new DAD_Maternal_Newborn_Chart_Register_Number_Defect_0325(module));
        }
    }
    /// <summary>
    /// Holds three rules. The 13_09_16 rule, placed between A and B here, is also in the birth-date
    /// and admit-date groups.
    /// </summary>
    public class DAD_GlasgowComaScale_Edits : cEdits
    {
        public DAD_GlasgowComaScale_Edits(IModule module)
        {
            Include(new DAD_GlasgowComaScale_13_09_05_A(module));
            Include(new DAD_GlasgowComaScale_13_09_16(module));
            Include(new DAD_GlasgowComaScale_13_09_05_B(module));
        }
    }
    /// <summary>
    /// Holds a single rule, and that rule type is created by no other group.
    /// </summary>
    public class DAD_AbstractOverflow_Edits : cEdits
    {
        public DAD_AbstractOverflow_Edits(IModule module)
        {
            Include(new DAD_AbstractOverflow_07_04_06(module));
        }
    }
}
