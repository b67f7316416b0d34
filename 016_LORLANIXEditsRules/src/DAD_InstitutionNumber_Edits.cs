/*
 * Assembles the largest edit set in a single constructor. It starts with general rules in roughly
 * ascending order of the numeric sections in their names. Next come groups marked by two-letter
 * code comments, a mental-health block, and the version and batch-date rules. Every rule is built
 * with the same module and passed to Include in listed order. The second argument is true only for
 * some rules, including the C-commented transfer, diagnosis-prefix and out-of-hospital rules, the
 * special care unit rules, many project-field rules and the joint-identifier rules. Each listing
 * constructs a new instance, even for types that other edit sets also build.
 */
using LORLANIX.ClassInterfaces;
using System;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Despite its name, this set spans chart register, length of stay, admission, discharge,
    /// service, transfer, provider, diagnosis, intervention, special care, project, blood, maternal
    /// and mental-health rules.
    /// </summary>
    public class DAD_InstitutionNumber_Edits : cEdits
    {
        /// <summary>
        /// Each rule receives the same IModule reference, and the constructor does nothing beyond
        /// the Include calls.
        /// </summary>
        public DAD_InstitutionNumber_Edits(IModule module)
        {
            // The maternal/newborn chart register rules lead the list: the _16_A and _05_A
            // variants first, then _16_B, _05_C and the defect-numbered variant.
            Include(new DAD_Maternal_Newborn_Chart_Register_Number_01_12_16_A(module, false));//TE14140006
            Include(new DAD_Maternal_Newborn_Chart_Register_Number_01_12_05_A(module, false));//TE14160020
            Include(new DAD_Maternal_Newborn_Chart_Register_Number_01_12_16_B(module, false));//TE14160020v2
            Include(new DAD_Maternal_Newborn_Chart_Register_Number_01_12_05_C(module, false));//TE16010016   
            Include(new DAD_Maternal_Newborn_Chart_Register_Number_Defect_0325(module, false));//DEFECT 0325
            // Length-of-stay _58 and _59 are added here; the _60 variant is added separately,
            // further down after the project-field rules.
            Include(new DAD_TotalLengthOfStay_02_02_58(module, false));
            Include(new DAD_TotalLengthOfStay_02_02_59(module, false));
            // The admit-category and issuing-province _03_05_05 types also belong to the health
            // care number sets; this constructor creates its own instances.
            Include(new DAD_HealthCareNumber_AdmitCategory(module, false));
            Include(new DAD_ProvinceIssuingHCN_03_05_05(module, false));
            // Institution-from, admission category, entry code, readmission and ED departure rules
            // run in the order of their numeric sections.
            Include(new DAD_InstitutionFrom_04_04_52(module, false));
            Include(new DAD_InstitutionFrom_04_04_05(module, false));
            Include(new DAD_AdmissionCategory_04_05_05_A(module, false));
            Include(new DAD_EntryCode_04_06_05_B(module, false));
            Include(new DAD_EntryCode_04_06_05_C(module, false));
            Include(new DAD_EntryCode_04_06_51(module, false));
            Include(new DAD_ReadmissionCode_04_08_08(module, false));
            Include(new DAD_DatePatientLeftED_04_13_08(module, false));//TE15140002
            // Institution-to rules _52, _05_A, _50 and _05_B are added here; the _05_D and _05_E
            // variants come much later under the QC comment.
            Include(new DAD_InstitutionTo_05_04_52(module, false));
            Include(new DAD_InstitutionTo_05_04_05_A(module, false));
            Include(new DAD_InstitutionTo_05_04_50(module, false));
            Include(new DAD_InstitutionTo_05_04_05_B(module, false));
            Include(new DAD_DischargeDisposition_05_05_05_A(module, false));
            Include(new DAD_DischargeDisposition_05_05_05_G(module, false));
            // These are the general main patient service rules. Code-specific main service
            // variants for ON, BC, NL, NS, NB and AB follow in their own groups.
            Include(new DAD_MainPatientService_07_01_04_A(module, false));
            Include(new DAD_MainPatientService_07_01_04_B(module, false));
            Include(new DAD_MainPatientService_07_01_05_B(module, false));
            Include(new DAD_MainPatientService_07_01_05_D(module, false));
            Include(new DAD_MainPatientService_07_01_13_B(module, false));
            Include(new DAD_MainPatientService_07_01_54(module, false));
            Include(new DAD_MainPatientService_07_01_55(module, false)); // TE16090001
            Include(new DAD_PatientSubService_07_02_05(module, false));
            // The four transfer rules with C comments take true, while
            // DAD_TransferServices_10_02_78 after them takes false.
            Include(new DAD_TransferServices_08_00_51(module, true)); // C08
            Include(new DAD_TransferService_08_01_05_A(module, true)); // C10
            Include(new DAD_TransferService_08_01_04(module, true)); // C11
            Include(new DAD_TransferService_08_01_54(module, true)); // C09
            Include(new DAD_TransferServices_10_02_78(module, false));
            // The three provider service rules are the last false-flag rules before the diagnosis
            // block.
            Include(new DAD_ProviderService_09_03_05_A(module, false));
            Include(new DAD_ProviderService_09_03_05_C(module, false));
            Include(new DAD_ProviderService_09_03_05_D(module, false));
            // All three diagnosis-prefix rules take true.
            Include(new DAD_DiagnosisPrefix_10_01_08(module, true));//C15
            Include(new DAD_DiagnosisPrefix_10_01_54(module, true));
            Include(new DAD_DiagnosisPrefix_10_01_55(module, true)); //TE16130001
            // Among the intervention rules, the code, out-of-hospital institution and pre-admit
            // flag rules take true, while the out-of-hospital indicator takes false.
            Include(new DAD_InterventionCode_11_02_57(module, true));
            Include(new DAD_OutOfHospitalIndicator_11_13_52(module, false));
            Include(new DAD_OOHInstitutionNumber_11_14_05_A(module, true));//C14
            Include(new DAD_OOHInstitutionNumber_11_14_05_B(module, true));
            Include(new DAD_InterventionPreAdmitFlag_11_20_05_C(module, true));
            // All three special care unit rules take true.
            Include(new DAD_SpecialCareUnit_13_00_08(module, true));
            Include(new DAD_SpecialCareUnit_13_02_16(module, true));//TE08-02-00116
            Include(new DAD_SpecialCareUnit_13_02_05_A(module, true));
            // Project number, blood area, transfusion and autotransfusion rules close the general
            // block, each with false.
            Include(new DAD_ProjectNumber_16_99_50(module, false));
            Include(new DAD_BloodArea_17_00_51(module, false));
            Include(new DAD_TransfusionIndicator_17_01_05_A(module, false));
            Include(new DAD_TransfusionIndicator_17_01_05_B(module, false));
            Include(new DAD_AutoTransfusion_17_07_05_A(module, false));

            // ONTARIO
            Include(new DAD_ON_ResidenceCode_03_03_16(module, false));
            // Under the ONTARIO comment, only the anaesthetist rule takes true; the residence, ED
            // departure and main service rules take false.
            Include(new DAD_ON_DatePatientLeftED_04_13_16(module, false));
            Include(new DAD_ON_MainPatient_Service_07_01_56(module, false));//TE16100001
            Include(new DAD_ON_Anaesthetist_11_11_16(module, true));


            // BC
            Include(new DAD_BC_Anaesthetist_11_11_16_NEW(module, false));
            // The BC anaesthetist rule takes true, while the _NEW variant just above it takes
            // false.
            Include(new DAD_BC_Anaesthetist_11_11_16(module, true));//TE16030008
            Include(new DAD_BC_Anaesthetist_11_11_16(module, true));
            Include(new DAD_BC_ProjectField1_16_01_05(module, true));
            Include(new DAD_BC_ProjectField2_16_02_05(module, true));
            Include(new DAD_BC_ProjectField3_16_03_05(module, true));
            Include(new DAD_BC_ProjectField4_16_04_05(module, true));
            Include(new DAD_BC_ProjectField5_16_05_05(module, true));
            // The ON project-field and project-area rules follow the BC project fields, and they
            // also take true.
            Include(new DAD_ON_ProjectField1_16_01_16(module, true));
            Include(new DAD_ON_ProjectField1_16_01_05(module, true));
            Include(new DAD_ON_ProjectField7_16_07_05(module, true));
            Include(new DAD_ON_ProjectField8_16_08_05(module, true));
            Include(new DAD_ON_ProjectField9_16_09_05(module, true));
            Include(new DAD_ON_ProjectField14_16_14_01(module, true)); //TE16110024
            Include(new DAD_ON_ProjectArea_16_00_61(module, true)); //TE16120024
            // BC
            Include(new DAD_TransfusionIndicator_17_01_16(module, false));

            // Length-of-stay _60 and the MB ED departure date rule sit here, apart from their
            // general and code groups.
            Include(new DAD_TotalLengthOfStay_02_02_60(module, false));
            Include(new DAD_MB_DatePatientLeftED_04_13_16(module, false));

            // SK
            Include(new DAD_SK_ResidenceCode_03_03_08(module, false));
            // The SK project number rule takes false like the rest of this part of the list.
            Include(new DAD_SK_ProjectNumber_16_99_08(module, false));

            // BC
            Include(new DAD_BC_MainPatientService_07_01_57_A(module, false));
            // Under this BC heading, the main service _57 A and B rules are followed by
            // project-field and project-number rules, all with false.
            Include(new DAD_BC_MainPatientService_07_01_57_B(module, false));
            Include(new DAD_BC_ProjectField1_16_01_05(module, false));
            Include(new DAD_BC_ProjectField2_16_02_05(module, false));
            Include(new DAD_BC_ProjectField3_16_03_05(module, false));
            Include(new DAD_BC_ProjectField4_16_04_05(module, false));
            Include(new DAD_BC_ProjectField5_16_05_05(module, false));
            Include(new DAD_BC_ProjectField16_16_16_16(module, false));
            Include(new DAD_BC_ProjectNumber_16_99_08(module, false));

            // BC for YT and NU
            Include(new DAD_BC_ProjectField16_16_21(module, false));
            // The BC project number and project field rules with a 101 suffix are grouped under
            // the YT and NU comment.
            Include(new DAD_BC_ProjectNumber_101(module, false));
            Include(new DAD_BC_ProjectFields_101(module, false));
            Include(new DAD_SK_ProjectNumber_16_99_08(module, false));


            // PE
            Include(new DAD_PE_HealthCareNumber_03_01_09(module, false));
            // The PE health care number _03_01_09 and _03_01_54 types are also built in the health
            // care number sets. This group adds ancillary, _07_01_52 and delivery time rules after
            // them.
            Include(new DAD_PE_HealthCareNumber_03_01_54(module, false));
            Include(new DAD_PE_Ancillary_03_11_08(module, false));
            Include(new DAD_PE_HealthCareNumber_07_01_52(module, false));
            Include(new DAD_PE_DeliveryTime_18_07_05(module, false));
            // NL
            Include(new DAD_NL_HealthCareNumber_03_01_06(module, false));
            // The NL group covers residence, ancillary, ED departure, main service, weight,
            // transfer, provider and delivery time rules, all with false.
            Include(new DAD_NL_ResidenceCode_03_03_16(module, false));
            Include(new DAD_NL_Ancillary_03_11_08(module, false));
            Include(new DAD_NL_DatePatientLeftED_04_13_16(module, false));
            Include(new DAD_NL_MainPatientService_07_01_05(module, false));
            Include(new DAD_NL_Weight07_03_16(module, false));
            Include(new DAD_NL_TransferService_08_01_57(module, false));
            Include(new DAD_NL_TransferService_08_01_57_B(module, false));
            Include(new DAD_NL_ProviderService_09_03_05(module, false));
            Include(new DAD_NL_DeliveryTime_18_07_05(module, false));
            // SK
            Include(new DAD_SK_BreastfeedingDischarge_18_09_16(module, false));
            // NL
            Include(new DAD_NL_BreastfeedingDischarge_18_09_16(module, false));
            // NL maternal history rules use the _A suffix, while the NS, NB, AB and YT groups
            // below use plain or _B variants of their own.
            Include(new DAD_NL_PreviousTermDeliveries_18_01_05_A(module, false));
            Include(new DAD_NL_PreviousPreTermDeliveries_18_02_05_A(module, false));
            Include(new DAD_NL_PreviousSpontaneousAbortions_18_03_05_A(module, false));
            Include(new DAD_NL_PreviousTherapeuticAbortions_18_04_05_A(module, false));
            // MB
            Include(new DAD_MB_GestationalAge_18_06_05(module, false));
            // SK
            Include(new DAD_Sk_GestationalAge_18_06_05(module, false));
            // NL
            Include(new DAD_NL_GestationalAge_18_06_05(module, false));

            //NS
            Include(new DAD_NS_RegisterNumber_01_10_16(module, false));
            // The NS group covers register number, health care number, residence, ancillary,
            // length of stay, ED departure, main service, project field and maternal history
            // rules.
            Include(new DAD_NS_HealthCareNumber_03_01_09_A(module, false));
            Include(new DAD_NS_HealthCareNumber_03_01_09_B(module, false));
            Include(new DAD_NS_ResidenceCode_03_03_16(module, false));
            Include(new DAD_NS_Ancillary_03_11_08(module, false));
            Include(new DAD_NS_Ancillary_03_20_05(module, false));
            Include(new DAD_NS_Ancillary_03_20_16(module, false));
            Include(new DAD_NS_TotalLengthOfStay_03_21_51(module, false));
            Include(new DAD_NS_Ancillary_03_23_08(module, false));
            Include(new DAD_NS_Ancillary_03_26_08(module, false));
            Include(new DAD_NS_DatePatientLeftED_04_13_16(module, false));
            Include(new DAD_NS_MainPatientService_07_01_13(module, false));
            Include(new DAD_NS_MainPatientService_07_01_52(module, false));
            Include(new DAD_NS_MainPatientService_07_01_05(module, false));
            // The NS project-field rules take true, unlike the rest of the NS group.
            Include(new DAD_NS_ProjectField_16_00_57(module, true));
            Include(new DAD_NS_ProjectField1_16_01_16(module, true));
            Include(new DAD_NS_ProjectField1_16_01_16_B(module, true));
            Include(new DAD_NS_ProjectField1_16_01_16_C(module, true));
            Include(new DAD_NS_ProjectField1_16_02_16(module, true));
            Include(new DAD_NS_ProjectField1_16_18_06(module, true));
            Include(new DAD_NS_ProjectField1_16_18_16(module, true));
            Include(new DAD_NS_ProjectField21_16_21_06(module, true));
            Include(new DAD_NS_ProjectField21_16_21_16(module, true));
            Include(new DAD_NS_ProjectField21_16_21_16_B(module, true));
            Include(new DAD_NS_DeliveryTime_18_07_05(module, false));
            // NS maternal history uses the _B variants of the four previous-delivery and abortion
            // rules.
            Include(new DAD_NS_PreviousTermDeliveries_18_01_05_B(module, false));
            Include(new DAD_NS_PreviousPreTermDeliveries_18_02_05_B(module, false));
            Include(new DAD_NS_PreviousSpontaneousAbortions_18_03_05_B(module, false));
            Include(new DAD_NS_PreviousTherapeuticAbortions_18_04_05_B(module, false));
            //MB
            Include(new DAD_MB_GestationalAge_18_06_05(module, false));
            //NB
            Include(new DAD_NB_RegisterNumber_01_10_16(module, false));
            // Every NB rule takes false; both the plain and B variants of the _03_11_05 ancillary
            // rule are listed.
            Include(new DAD_NB_ResidenceCode_03_03_16(module, false));
            Include(new DAD_NB_Ancillary_03_11_05(module, false));
            Include(new DAD_NB_Ancillary_03_11_05B(module, false));
            Include(new DAD_NB_Ancillary_03_20_08(module, false));
            Include(new DAD_NB_MainPatientService_07_01_08(module, false));
            Include(new DAD_NB_DeliveryTime_18_07_05(module, false));
            Include(new DAD_NB_PreviousTermDeliveries_18_01_05_B(module, false));
            Include(new DAD_NB_PreviousTherapeuticAbortions_18_04_05_B(module, false));
            Include(new DAD_NB_GestationalAge_18_06_05(module, false));
            //NU
            Include(new DAD_NU_GestationalAge_18_06_05(module, false));
            // Both NU residence code types are also built in DAD_ResidenceCode_Edits.
            Include(new DAD_NU_ResidenceCode_03_03_05(module, false));
            Include(new DAD_NU_ResidenceCode_03_03_16(module, false));
            //AB
            Include(new DAD_AB_ResidenceCode_03_03_16(module, false));
            // The AB group is split. Residence, ancillary, ED and main service rules are listed
            // here, and the rest follow after the BC and SK lines below.
            Include(new DAD_AB_Ancillary_03_20_08(module, false));
            Include(new DAD_AB_Ancillary_03_21_05(module, false));
            Include(new DAD_AB_Ancillary_03_21_08(module, false));
            Include(new DAD_AB_Ancillary_03_22_08(module, false));
            Include(new DAD_AB_DatePatientLeftED_04_13_16(module, false));
            Include(new DAD_AB_MainPatientService_07_01_52(module, false));
            //BC
            Include(new DAD_BC_ReadmissionCode_04_08_16(module, false));
            // The BC rules with a 2015 suffix sit beside the unsuffixed BC readmission and main
            // service rules.
            Include(new DAD_BC_InterventionProviderNumber_11_06_54_2015(module, false));
            Include(new DAD_BC_ProjectField15_16_15_16_2015(module, false));
            Include(new DAD_BC_ProjectField15_16_15_21_2015(module, false));
            Include(new DAD_BC_MainPatientService_07_01_08(module, false));
            //SK
            Include(new DAD_SK_HealthCareNumber_03_01_09(module, false));
            //AB
            Include(new DAD_AB_MainPatientService_07_01_52_B(module, false));
            // The AB project-area rules take true, while the other AB rules take false.
            Include(new DAD_AB_MainPatientService_07_01_52_C(module, false));
            Include(new DAD_AB_DiagnosisCode_10_02_83(module, false));
            Include(new DAD_AB_SpecialCareUnit_13_02_8(module, false));
            Include(new DAD_AB_ProjectArea_16_00_52(module, true));
            Include(new DAD_AB_ProjectArea_16_00_51(module, true));
            Include(new DAD_AB_ProjectArea_16_11_05(module, true));
            Include(new DAD_AB_ProjectArea_16_12_05(module, true));
            Include(new DAD_AB_ProjectArea_16_13_05(module, true));
            Include(new DAD_AB_ProjectArea_16_14_05(module, true));
            Include(new DAD_AB_ProjectArea_16_16_05(module, true));
            Include(new DAD_AB_PreviousTermDeliveries_18_01_05(module, false));
            Include(new DAD_AB_PreviousPreTermDeliveries_18_02_05(module, false));
            Include(new DAD_AB_PreviousSpontaneousAbortions_18_03_05(module, false));
            Include(new DAD_AB_PreviousTherapeuticAbortions_18_04_05(module, false));
            Include(new DAD_AB_PreviousLiveBirths_18_05_05(module, false));
            Include(new DAD_AB_DeliveryTime_18_07_05(module, false));
            // AB maternal history lists both plain and _B variants of the same four rules, each a
            // distinct type.
            Include(new DAD_AB_PreviousTermDeliveries_18_01_05_B(module, false));
            Include(new DAD_AB_PreviousPreTermDeliveries_18_02_05_B(module, false));
            Include(new DAD_AB_PreviousSpontaneousAbortions_18_03_05_B(module, false));
            Include(new DAD_AB_PreviousTherapeuticAbortions_18_04_05_B(module, false));
            Include(new DAD_AB_GestationalAge_18_06_05(module, false));

           //YT
            Include(new DAD_YT_RegisterNumber_01_10_16(module, false));
            // The YT health care number _03_01_06 type is also built in the health care number
            // sets, and the _03_01_09 type only here.
            Include(new DAD_YT_HealthCareNumber_03_01_06(module, false));
            Include(new DAD_YT_HealthCareNumber_03_01_09(module, false));
            Include(new DAD_YT_Ancillary_03_11_08(module, false));
            //BC
            Include(new DAD_BC_Ancillary_03_11_08(module, false));
            // The BC ancillary rule sits between YT rules. The YT intervention provider and
            // maternal rules, in plain and _B variants, continue after it.
            Include(new DAD_YT_InterventionProviderNumber_11_06_54(module, false));
            Include(new DAD_YT_PreviousTermDeliveries_18_01_05(module, false));
            Include(new DAD_YT_PreviousPreTermDeliveries_18_02_05(module, false));
            Include(new DAD_YT_PreviousSpontaneousAbortions_18_03_05(module, false));
            Include(new DAD_YT_PreviousTherapeuticAbortions_18_04_05(module, false));
            Include(new DAD_YT_PreviousLiveBirths_18_05_05(module, false));
            Include(new DAD_YT_DeliveryTime_18_07_05(module, false));
            Include(new DAD_YT_PreviousTermDeliveries_18_01_05_B(module, false));
            Include(new DAD_YT_PreviousPreTermDeliveries_18_02_05_B(module, false));
            Include(new DAD_YT_PreviousSpontaneousAbortions_18_03_05_B(module, false));
            Include(new DAD_YT_PreviousTherapeuticAbortions_18_04_05_B(module, false));
            Include(new DAD_YT_GestationalAge_18_06_05(module, false));
            //NT
            Include(new DAD_NT_HealthCareNumber_03_01_06(module, false));
            // The NT group lists residence and ancillary rules. Three PE maternal rules that
            // follow take true, unlike every other maternal history rule in this constructor.
            Include(new DAD_NT_ResidenceCode_03_03_16(module, false));
            Include(new DAD_NT_ResidenceCode_03_03_05(module, false));
            Include(new DAD_NT_Ancillary_03_11_08(module, false));
            Include(new DAD_NT_HealthCareNumber_03_01_06(module, false));
            Include(new DAD_PE_PreviousSpontaneousAbortions_18_03_05(module, true));
            Include(new DAD_PE_PreviousTherapeuticAbortions_18_04_05(module, true));
            Include(new DAD_PE_PreviousLiveBirths_18_05_05(module, true));
            //QC
            Include(new DAD_InstitutionTo_05_04_05_D(module, false));
            // Institution-to _05_D and _05_E have general names but are grouped here under the QC
            // comment.
            Include(new DAD_InstitutionTo_05_04_05_E(module, false));
            //MB
            Include(new DAD_MB_Weight_03_29_16(module, false));
            //NL
            Include(new DAD_NL_Weight_03_29_16(module, false));
            //ON
            Include(new DAD_ON_InterventionJointIdentifier_11_22_50(module, true));
            //MB
            Include(new DAD_MB_InterventionJointIdentifier_11_22_50(module, true));
            //NS
            Include(new DAD_NS_InterventionJointIdentifier_11_22_50(module, true));
            //NS
            Include(new DAD_NS_ProjectField1_16_01_06(module, false));
            //MentalHealth
            Include(new DAD_MentalHealthLegalStatusUponArrivalToEd_15_15_05a(module, false));
            // The mental-health block covers legal status rules and then restraint type rules for
            // slots 01 to 04, each slot a separate type per suffix.
            Include(new DAD_MentalHealthLegalStatusUponArrivalToEd_15_15_05b(module, false));
            Include(new DAD_MentalHealthLegalStatusAtAdmission_15_16_05(module, false));
            Include(new DAD_MentalHealthTypeOfRestraint01_15_17_05(module, false));
            Include(new DAD_MentalHealthTypeOfRestraint02_15_17_05(module, false));
            Include(new DAD_MentalHealthTypeOfRestraint03_15_17_05(module, false));
            Include(new DAD_MentalHealthTypeOfRestraint04_15_17_05(module, false));
            Include(new DAD_MentalHealthTypeOfRestraint01_15_17_16(module, false));
            Include(new DAD_MentalHealthTypeOfRestraint02_15_17_16(module, false));
            Include(new DAD_MentalHealthTypeOfRestraint03_15_17_16(module, false));
            Include(new DAD_MentalHealthTypeOfRestraint04_15_17_16(module, false));
            // Frequency-of-restraint rules come in _05_A, _05_B and _16 variants for each of the
            // four slots, twelve types in all, each with false.
            Include(new DAD_MentalHealthFrequencyOfRestraintUse01_15_18_05_A(module, false));
            Include(new DAD_MentalHealthFrequencyOfRestraintUse02_15_18_05_A(module, false));
            Include(new DAD_MentalHealthFrequencyOfRestraintUse03_15_18_05_A(module, false));
            Include(new DAD_MentalHealthFrequencyOfRestraintUse04_15_18_05_A(module, false));
            Include(new DAD_MentalHealthFrequencyOfRestraintUse01_15_18_05_B(module, false));
            Include(new DAD_MentalHealthFrequencyOfRestraintUse02_15_18_05_B(module, false));
            Include(new DAD_MentalHealthFrequencyOfRestraintUse03_15_18_05_B(module, false));
            Include(new DAD_MentalHealthFrequencyOfRestraintUse04_15_18_05_B(module, false));
            Include(new DAD_MentalHealthFrequencyOfRestraintUse01_15_18_16(module, false));
            Include(new DAD_MentalHealthFrequencyOfRestraintUse02_15_18_16(module, false));
            Include(new DAD_MentalHealthFrequencyOfRestraintUse03_15_18_16(module, false));
            Include(new DAD_MentalHealthFrequencyOfRestraintUse04_15_18_16(module, false));
            //SK
            Include(new DAD_SK_ProjectField16_16_21(module, false));
            //NS
            Include(new DAD_NS_Ancillary_03_26_16A(module, false));
            // The NS ancillary _03_26_16 A and B variants sit apart from the other NS ancillary
            // rules above.
            Include(new DAD_NS_Ancillary_03_26_16B(module, false));

            // 2018 - HCN Version Validation
            Include(new DAD_HCNVersion_ZENNEVIK_0_1(module, false));
            // The version rule here is a fresh instance, separate from the ones in the health care
            // number sets; the batch date rule is listed right after it.
            Include(new DAD_CheckDateBatch(module, false));

            // The BC and SK Project225 rules are the last two handed to Include.
            Include(new DAD_BC_Project225_TE16150001(module, false));
            Include(new DAD_SK_Project225_TE16150001(module, false));
        }
    }
}
