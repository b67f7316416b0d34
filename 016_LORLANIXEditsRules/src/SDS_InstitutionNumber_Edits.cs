/*
 * Passes 103 edits to Include, each built with the shared module and a flag; 22 get true and the
 * rest get false. The list spans chart and register numbers, length of stay, admission and
 * discharge, and patient, transfer and provider services. It also spans diagnosis prefixes,
 * interventions, projects, transfusions, mental health restraint use and the batch date check.
 * Prefixed ON, MB, BC, NS and SK variants are mixed in. Several members also belong to other
 * groups.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_InstitutionNumber_Edits : cEdits
{
    public SDS_InstitutionNumber_Edits(IModule module)
    {
        // Four lettered Maternal_Newborn_Chart_Register_Number edits and the Defect_0325 one open
        // the list, while the 01_12_51 variant sits in SDS_ChartNumber_Edits instead.
        Include(new SDS_Maternal_Newborn_Chart_Register_Number_01_12_16_A(module, false));
        Include(new SDS_Maternal_Newborn_Chart_Register_Number_01_12_05_A(module, false));
        Include(new SDS_Maternal_Newborn_Chart_Register_Number_01_12_16_B(module, false));
        Include(new SDS_Maternal_Newborn_Chart_Register_Number_01_12_05_C(module, false));
        Include(new SDS_Maternal_Newborn_Chart_Register_Number_Defect_0325(module, false));
        Include(new SDS_TotalLengthOfStay_02_02_58(module, false));
        Include(new SDS_TotalLengthOfStay_02_02_59(module, false));
        // HealthCareNumber_AdmitCategory and ProvinceIssuingHCN_03_05_05 are also members of
        // SDS_HCNProvince_Edits, and the admit-category check is in SDS_HealthCareNumber_Edits
        // too.
        Include(new SDS_HealthCareNumber_AdmitCategory(module, false));
        Include(new SDS_ProvinceIssuingHCN_03_05_05(module, false));
        Include(new SDS_InstitutionFrom_04_04_52(module, false));
        Include(new SDS_InstitutionFrom_04_04_05(module, false));
        Include(new SDS_AdmissionCategory_04_05_05_A(module, false));
        Include(new SDS_EntryCode_04_06_05_B(module, false));
        Include(new SDS_EntryCode_04_06_05_C(module, false));
        Include(new SDS_EntryCode_04_06_51(module, false));
        Include(new SDS_ReadmissionCode_04_08_08(module, false));
        Include(new SDS_DatePatientLeftED_04_13_08(module, false));
        // InstitutionTo_05_04_05_E, added further down, reads SubmitProvince with FK20404 and
        // FK20405. DischargeDisposition_05_05_05_G reads FK20405 again with FK21309 and FK21311,
        // so FK20405 feeds two edits in this group.
        Include(new SDS_InstitutionTo_05_04_52(module, false));
        Include(new SDS_InstitutionTo_05_04_05_A(module, false));
        Include(new SDS_InstitutionTo_05_04_50(module, false));
        Include(new SDS_InstitutionTo_05_04_05_B(module, false));
        Include(new SDS_DischargeDisposition_05_05_05_A(module, false));
        Include(new SDS_DischargeDisposition_05_05_05_G(module, false));
        // MainPatientService 07_01_54 and 07_01_55 below are shared with SDS_BirthDate_Edits, each
        // group building its own instance.
        Include(new SDS_MainPatientService_07_01_04_A(module, false));
        Include(new SDS_MainPatientService_07_01_04_B(module, false));
        Include(new SDS_MainPatientService_07_01_05_B(module, false));
        Include(new SDS_MainPatientService_07_01_05_D(module, false));
        Include(new SDS_MainPatientService_07_01_13_B(module, false));
        Include(new SDS_MainPatientService_07_01_54(module, false));
        Include(new SDS_MainPatientService_07_01_55(module, false));
        Include(new SDS_PatientSubService_07_02_05(module, false));
        // The transfer service edits from here through 08_01_54 take true, while
        // TransferServices_10_02_78 right after them takes false.
        Include(new SDS_TransferServices_08_00_51(module, true));
        Include(new SDS_TransferService_08_01_05_A(module, true));
        Include(new SDS_TransferService_08_01_04(module, true));
        Include(new SDS_TransferService_08_01_54(module, true));
        Include(new SDS_TransferServices_10_02_78(module, false));
        Include(new SDS_ProviderService_09_03_05_A(module, false));
        Include(new SDS_ProviderService_09_03_05_C(module, false));
        Include(new SDS_ProviderService_09_03_05_D(module, false));
        // The diagnosis prefix, intervention code, out-of-hospital institution number and
        // pre-admit flag edits take true. OutOfHospitalIndicator_11_13_52 among them takes false.
        Include(new SDS_DiagnosisPrefix_10_01_08(module, true));
        Include(new SDS_DiagnosisPrefix_10_01_54(module, true));
        Include(new SDS_DiagnosisPrefix_10_01_55(module, true));
        Include(new SDS_InterventionCode_11_02_57(module, true));
        Include(new SDS_OutOfHospitalIndicator_11_13_52(module, false));
        Include(new SDS_OOHInstitutionNumber_11_14_05_A(module, true));
        Include(new SDS_OOHInstitutionNumber_11_14_05_B(module, true));
        Include(new SDS_InterventionPreAdmitFlag_11_20_05_C(module, true));
        Include(new SDS_ProjectNumber_16_99_50(module, false));
        Include(new SDS_BloodArea_17_00_51(module, false));
        Include(new SDS_TransfusionIndicator_17_01_05_A(module, false));
        Include(new SDS_TransfusionIndicator_17_01_05_B(module, false));
        Include(new SDS_AutoTransfusion_17_07_05_A(module, false));
        Include(new SDS_ON_ResidenceCode_03_03_16(module, false));
        Include(new SDS_ON_DatePatientLeftED_04_13_16(module, false));
        Include(new SDS_ON_MainPatient_Service_07_01_56(module, false));
        // The ON anaesthetist, project field and project area edits take true, while
        // ON_ResidenceCode, ON_DatePatientLeftED and ON_MainPatient_Service just above take false.
        Include(new SDS_ON_Anaesthetist_11_11_16(module, true));
        Include(new SDS_ON_ProjectField1_16_01_16(module, true));
        Include(new SDS_ON_ProjectField1_16_01_05(module, true));
        Include(new SDS_ON_ProjectField7_16_07_05(module, true));
        Include(new SDS_ON_ProjectField8_16_08_05(module, true));
        Include(new SDS_ON_ProjectField9_16_09_05(module, true));
        Include(new SDS_ON_ProjectField14_16_14_01(module, true));
        Include(new SDS_ON_ProjectArea_16_00_61(module, true));
        Include(new SDS_TransfusionIndicator_17_01_16(module, false));
        Include(new SDS_TotalLengthOfStay_02_02_60(module, false));
        Include(new SDS_MB_DatePatientLeftED_04_13_16(module, false));
        Include(new SDS_BC_ProjectField16_16_16_16(module, false));
        Include(new SDS_BC_ProjectNumber_16_99_08(module, false));
        Include(new SDS_BC_ProjectField16_16_21(module, false));
        Include(new SDS_InstitutionTo_05_04_05_D(module, false));
        Include(new SDS_InstitutionTo_05_04_05_E(module, false));
        // All three InterventionJointIdentifier edits take true. For the NS one, this makes
        // Validate replace the caller's occurrence number with 0 before the method set sees it.
        Include(new SDS_ON_InterventionJointIdentifier_11_22_50(module, true));
        Include(new SDS_MB_InterventionJointIdentifier_11_22_50(module, true));
        Include(new SDS_NS_InterventionJointIdentifier_11_22_50(module, true));
        // NS_ProjectField1_16_01_06 takes false, so its Validate forwards the caller's occurrence
        // number unchanged along with FK20014, FK21704 and FK21703.
        Include(new SDS_NS_ProjectField1_16_01_06(module, false));
        Include(new SDS_MentalHealthLegalStatusUponArrivalToEd_15_15_05a(module, false));
        Include(new SDS_MentalHealthLegalStatusUponArrivalToEd_15_15_05b(module, false));
        Include(new SDS_MentalHealthLegalStatusAtAdmission_15_16_05(module, false));
        // Twenty restraint edits follow. TypeOfRestraint 01 to 04 each come in a 05 and a 16 form,
        // and FrequencyOfRestraintUse 01 to 04 each come in 05_A, 05_B and 16 forms.
        Include(new SDS_MentalHealthTypeOfRestraint01_15_17_05(module, false));
        Include(new SDS_MentalHealthTypeOfRestraint02_15_17_05(module, false));
        Include(new SDS_MentalHealthTypeOfRestraint03_15_17_05(module, false));
        Include(new SDS_MentalHealthTypeOfRestraint04_15_17_05(module, false));
        Include(new SDS_MentalHealthTypeOfRestraint01_15_17_16(module, false));
        Include(new SDS_MentalHealthTypeOfRestraint02_15_17_16(module, false));
        Include(new SDS_MentalHealthTypeOfRestraint03_15_17_16(module, false));
        Include(new SDS_MentalHealthTypeOfRestraint04_15_17_16(module, false));
        Include(new SDS_MentalHealthFrequencyOfRestraintUse01_15_18_05_A(module, false));
        Include(new SDS_MentalHealthFrequencyOfRestraintUse02_15_18_05_A(module, false));
        Include(new SDS_MentalHealthFrequencyOfRestraintUse03_15_18_05_A(module, false));
        Include(new SDS_MentalHealthFrequencyOfRestraintUse04_15_18_05_A(module, false));
        Include(new SDS_MentalHealthFrequencyOfRestraintUse01_15_18_05_B(module, false));
        Include(new SDS_MentalHealthFrequencyOfRestraintUse02_15_18_05_B(module, false));
        Include(new SDS_MentalHealthFrequencyOfRestraintUse03_15_18_05_B(module, false));
        Include(new SDS_MentalHealthFrequencyOfRestraintUse04_15_18_05_B(module, false));
        Include(new SDS_MentalHealthFrequencyOfRestraintUse01_15_18_16(module, false));
        Include(new SDS_MentalHealthFrequencyOfRestraintUse02_15_18_16(module, false));
        Include(new SDS_MentalHealthFrequencyOfRestraintUse03_15_18_16(module, false));
        Include(new SDS_MentalHealthFrequencyOfRestraintUse04_15_18_16(module, false));
        Include(new SDS_SK_ProjectField16_16_21(module, false));
        // HCNVersion_ZENNEVIK_0_1 and SDS_CheckDateBatch also run in other groups. CheckDateBatch
        // is the sole member of SDS_BatchPeriod_Edits and SDS_IsFileCreate_Edits.
        Include(new SDS_HCNVersion_ZENNEVIK_0_1(module, false));
        Include(new SDS_CheckDateBatch(module, false));
        Include(new SDS_BC_Project225_TE16150001(module, false));
        Include(new SDS_SK_Project225_TE16150001(module, false));
    }
}
