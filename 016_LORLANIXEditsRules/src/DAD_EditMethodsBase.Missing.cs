using System.Collections.Generic;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    // Rules the DAD and SDS edit classes call but no class in the repo declares or implements (no year has them).
    // Declared here from their callers as empty virtual rules, as done for the abstract rules no year implements:
    // they raise nothing until a year overrides them. (Written by the SDS helper; SDS edits run on the DAD methods.)
    public abstract partial class DAD_EditMethodsBase
    {
        public virtual void AnaestheticTechnique_11_12_59(IMessages messages, int occurrenceNumber, List<IFieldEdit> intervAnaestheticTechniques, List<IFieldEdit> interventionCodes) { }
        public virtual void Anaesthetist_11_11_05(IMessages messages, int occurrenceNumber, List<IFieldEdit> intervAnaesthetists) { }
        public virtual void BC_HealthCareNumber_03_01_09_A_2015(IMessages messages, IFieldEdit institutionNumber, string client_Health_Registration_Number, IFieldEdit healthCareNumber, IFieldEdit hcnVersion, IFieldEdit hcnProvince, IFieldEdit entryCode) { }
        public virtual void BC_ProjectField1_16_01_05_2015(IMessages messages, int occurrenceNumber, IFieldEdit institutionNumber, List<IFieldEdit> projectDataField1s, List<IFieldEdit> projectNumbers) { }
        public virtual void BC_ProjectField2_16_02_05_2015(IMessages messages, int occurrenceNumber, IFieldEdit institutionNumber, List<IFieldEdit> projectDataField2s, List<IFieldEdit> projectNumbers) { }
        public virtual void BC_ProjectField3_16_03_05_2015(IMessages messages, int occurrenceNumber, IFieldEdit institutionNumber, List<IFieldEdit> projectDataField3s, List<IFieldEdit> projectNumbers) { }
        public virtual void BC_ProjectField4_16_04_05_2015(IMessages messages, int occurrenceNumber, IFieldEdit institutionNumber, List<IFieldEdit> projectDataField4s, List<IFieldEdit> projectNumbers) { }
        public virtual void BC_ProjectField5_16_05_05_2015(IMessages messages, int occurrenceNumber, IFieldEdit institutionNumber, List<IFieldEdit> projectDataField5s, List<IFieldEdit> projectNumbers) { }
        public virtual void DeathInOR_11_16_05(IMessages messages, IFieldEdit deathInOR) { }
        public virtual void DeathInOR_11_16_51(IMessages messages, IFieldEdit deathInOR, IFieldEdit dischargeDisposition) { }
        public virtual void DeathInOR_11_16_52(IMessages messages, IFieldEdit deathInOR, IFieldEdit interventionCode) { }
        public virtual void DischargeDisposition_05_05_05_B(IMessages messages, IFieldEdit dischargeDisposition, IFieldEdit admitCategory) { }
        public virtual void DischargeDisposition_05_05_05_C(IMessages messages, IFieldEdit dischargeDisposition, IFieldEdit admitCategory) { }
        public virtual void DischargeDisposition_05_05_05_D(IMessages messages, IFieldEdit dischargeDisposition, IFieldEdit admitCategory) { }
        public virtual void DischargeDisposition_Stillbirth(IMessages messages, IFieldEdit dischargeDisposition, IFieldEdit entryCode) { }
        public virtual void EpisodeStartTime_11_17_05(IMessages messages, int occurrenceNumber, List<IFieldEdit> intervEpisodeStartTimes) { }
        public virtual void EpisodeStartTime_11_17_10(IMessages messages, int occurrenceNumber, List<IFieldEdit> intervEpisodeStartTimes, List<IFieldEdit> intervEpisodeStartDates) { }
        public virtual void EpisodeStartTime_11_17_16(IMessages messages, int occurrenceNumber, List<IFieldEdit> intervEpisodeStartTimes, List<IFieldEdit> intervLocationCodes, List<IFieldEdit> intervAttributeStatuss, List<IFieldEdit> interventionCodes, List<IFieldEdit> intervOOHIndicators) { }
        public virtual void InstitutionTo_05_04_05_B(IMessages messages, IFieldEdit institutionTo, IFieldEdit institutionNumber) { }
        public virtual void InstitutionTo_05_04_21(IMessages messages, IFieldEdit institutionTo) { }
        public virtual void InterventionAttributeExtent_11_05_05(IMessages messages, int occurrenceNumber, List<IFieldEdit> intervAttributeExtents) { }
        public virtual void InterventionAttributeLocation_11_04_05(IMessages messages, int occurrenceNumber, List<IFieldEdit> intervAttributeLocations) { }
        public virtual void InterventionLocation_11_10_05_A(IMessages messages, int occurrenceNumber, List<IFieldEdit> intervLocationCodes, List<IFieldEdit> intervEpisodeStartDates) { }
        public virtual void InterventionLocation_11_10_05_B(IMessages messages, int occurrenceNumber, List<IFieldEdit> intervLocationCodes) { }
        public virtual void InterventionLocation_11_10_16(IMessages messages, int occurrenceNumber, List<IFieldEdit> intervLocationCodes, List<IFieldEdit> intervAttributeStatuss, List<IFieldEdit> interventionCodes, List<IFieldEdit> intervOOHIndicators, List<IFieldEdit> intervEpisodeStartDates) { }
        public virtual void InterventionProviderNumber_11_06_05(IMessages messages, int occurrenceNumber, List<IFieldEdit> intervProviderNumbers) { }
        public virtual void InterventionProviderNumber_11_06_16(IMessages messages, int occurrenceNumber, List<IFieldEdit> intervProviderNumbers, List<IFieldEdit> intervProviderServices) { }
        public virtual void InterventionProviderNumber_11_06_56(IMessages messages, int occurrenceNumber, List<IFieldEdit> intervProviderNumbers, List<IFieldEdit> intervProviderServices, List<IFieldEdit> interventionCodes) { }
        public virtual void InterventionProviderNumber_11_06_57(IMessages messages, int occurrenceNumber, List<IFieldEdit> intervProviderNumbers, List<IFieldEdit> intervProviderServices, List<IFieldEdit> interventionCodes) { }
        public virtual void MainInterventionAttributeStatus_11_03_51(IMessages messages, IFieldEdit intervAttributeStatus) { }
        public virtual void MainPatientService_07_01_04_A(IMessages messages, string provinceStatCanCode, IFieldEdit patientService) { }
        public virtual void MainPatientService_07_01_04_B(IMessages messages, string provinceStatCanCode, IFieldEdit patientService, IFieldEdit institutionNumber) { }
        public virtual void MainPatientService_07_01_05_A(IMessages messages, IFieldEdit patientService) { }
        public virtual void MainPatientService_07_01_05_B(IMessages messages, IFieldEdit patientService, IFieldEdit institutionNumber, IFieldEdit admitCategory) { }
        public virtual void MainPatientService_07_01_05_C(IMessages messages, IFieldEdit patientService, IFieldEdit admitCategory) { }
        public virtual void MainPatientService_07_01_05_D(IMessages messages, IFieldEdit patientService, IFieldEdit institutionNumber) { }
        public virtual void MainPatientService_07_01_13_A(IMessages messages, IFieldEdit patientService, IFieldEdit entryCode) { }
        public virtual void MainPatientService_07_01_13_B(IMessages messages, IFieldEdit patientService, IFieldEdit institutionNumber, IFieldEdit entryCode) { }
        public virtual void MainPatientService_07_01_16(IMessages messages, IFieldEdit patientService) { }
        public virtual void MainPatientService_07_01_51(IMessages messages, IFieldEdit patientService, IFieldEdit gender) { }
        public virtual void MentalHealthLegalStatusUponArrivalToEd_15_15_05(IMessages messages, string legalCategoryCode, List<IFieldEdit> patientServices, IFieldEdit entryCode, IFieldEdit mhLegalStatusUponArrivalToED) { }
        public virtual void NL_ProviderService_09_03_05_2016(IMessages messages, int occurrenceNumber, IFieldEdit institutionNumber, List<IFieldEdit> providerServices, List<IFieldEdit> providerTypes) { }
        public virtual void OOHInstitutionNumber_11_14_05_D(IMessages messages, int occurrenceNumber, List<IFieldEdit> intervOOHInstitutions, List<IFieldEdit> intervEpisodeStartDates) { }
        public virtual void OutOfHospitalIndicator_11_13_52(IMessages messages, int occurrenceNumber, string submitProvince, List<IFieldEdit> intervOOHIndicators) { }
        public virtual void PatientService_07_01_51(IMessages messages, int occurrenceNumber, List<IFieldEdit> patientServices, IFieldEdit gender) { }
        public virtual void PatientServices_08_01_55(IMessages messages, List<IFieldEdit> patientServices) { }
        public virtual void PatientSubService_07_02_05(IMessages messages, int occurrenceNumber, List<IFieldEdit> patientServices) { }
        public virtual void PreviousLiveBirths_18_05_05_2016(IMessages messages, string recordState, string ageDays, IFieldEdit numberPreviousLiveBirths, IFieldEdit numberPreviousTermDeliveries, IFieldEdit numberPreviousPreTermDeliveries, IFieldEdit numberPreviousSpontaneousAbortions, IFieldEdit numberPreviousTherapeuticAbortions) { }
        public virtual void PreviousSpontaneousAbortions_18_03_05_2016(IMessages messages, string recordState, string ageDays, IFieldEdit numberPreviousSpontaneousAbortions, IFieldEdit numberPreviousTermDeliveries, IFieldEdit numberPreviousPreTermDeliveries, IFieldEdit numberPreviousTherapeuticAbortions, IFieldEdit numberPreviousLiveBirths) { }
        public virtual void PreviousTherapeuticAbortions_18_04_05_2016(IMessages messages, string recordState, string ageDays, IFieldEdit numberPreviousTherapeuticAbortions, IFieldEdit numberPreviousTermDeliveries, IFieldEdit numberPreviousPreTermDeliveries, IFieldEdit numberPreviousSpontaneousAbortions, IFieldEdit numberPreviousLiveBirths) { }
        public virtual void ResponsibiliyForPayment_03_06_05_A(IMessages messages, IFieldEdit responsibleForPayment) { }
        public virtual void ResponsibiliyForPayment_03_06_05_B(IMessages messages, string sourceSystem, IFieldEdit responsibleForPayment, IFieldEdit hcnProvince) { }
        public virtual void ResponsibiliyForPayment_03_06_05_C(IMessages messages, string sourceSystem, IFieldEdit responsibleForPayment, IFieldEdit hcnProvince) { }
        public virtual void ResponsibiliyForPayment_03_06_05_D(IMessages messages, IFieldEdit responsibleForPayment, IFieldEdit admitCategory) { }
        public virtual void ResponsibiliyForPayment_03_06_16(IMessages messages, IFieldEdit responsibleForPayment, IFieldEdit admitCategory) { }
        public virtual void SK_ResponsibiliyForPayment_03_06_05(IMessages messages, IFieldEdit institutionNumber, IFieldEdit responsibleForPayment, IFieldEdit hcnProvince) { }
        public virtual void TransferDays_08_03_06(IMessages messages, int occurrenceNumber, List<IFieldEdit> patientServiceDayss) { }
        public virtual void TransferDays_08_03_16(IMessages messages, int occurrenceNumber, List<IFieldEdit> patientServiceDayss, List<IFieldEdit> patientServices) { }
        public virtual void TransferService_08_01_04(IMessages messages, int occurrenceNumber, string dad_ADMISSIONCATEGORY, List<IFieldEdit> patientServices, IFieldEdit institutionNumber) { }
        public virtual void TransferService_08_01_05_A(IMessages messages, int occurrenceNumber, List<IFieldEdit> patientServices, IFieldEdit institutionNumber) { }
        public virtual void TransferService_08_01_05_B(IMessages messages, int occurrenceNumber, List<IFieldEdit> patientServices) { }
        public virtual void TransferService_08_01_16(IMessages messages, int occurrenceNumber, List<IFieldEdit> patientServices, List<IFieldEdit> patientServiceDayss) { }
        public virtual void TransferService_08_01_51(IMessages messages, int occurrenceNumber, List<IFieldEdit> patientServices, IFieldEdit patientService) { }
        public virtual void TransferService_08_01_54(IMessages messages, int occurrenceNumber, string dad_ADMISSIONCATEGORY, int value, List<IFieldEdit> patientServices, IFieldEdit entryCode) { }
        public virtual void TransferServices_08_00_51(IMessages messages, int occurrenceNumber, string dad_ADMISSIONCATEGORY, List<IFieldEdit> patientServices, IFieldEdit patientService) { }
        public virtual void UnplannedReturnToOR_11_15_05_A(IMessages messages, int occurrenceNumber, List<IFieldEdit> intervUnplannedReturns, List<IFieldEdit> intervEpisodeStartDates) { }
        public virtual void UnplannedReturnToOR_11_15_05_B(IMessages messages, int occurrenceNumber, List<IFieldEdit> intervUnplannedReturns) { }
        public virtual void UnplannedReturnToOR_11_15_51(IMessages messages, int occurrenceNumber, List<IFieldEdit> intervUnplannedReturns, List<IFieldEdit> intervEpisodeStartDates) { }
        public virtual void AnaestheticTechnique_11_12_16(IMessages messages, int occurrenceNumber, List<IFieldEdit> intervAnaestheticTechniques, List<IFieldEdit> intervEpisodeStartDates, List<IFieldEdit> interventionCodes) { }
        public virtual void Anaesthetist_11_11_58(IMessages messages, int occurrenceNumber, List<IFieldEdit> intervAnaesthetists, List<IFieldEdit> interventionCodes) { }
        public virtual void OOHInstitutionNumber_11_14_52(IMessages messages, int occurrenceNumber, List<IFieldEdit> intervOOHInstitutions, IFieldEdit institutionNumber) { }
        public virtual void OutOfHospitalIndicator_11_13_05_A(IMessages messages, int occurrenceNumber, List<IFieldEdit> intervOOHIndicators, List<IFieldEdit> intervEpisodeStartDates) { }
        public virtual void AnaestheticTechnique_11_12_51(IMessages messages, int occurrenceNumber, List<IFieldEdit> intervAnaestheticTechniques, List<IFieldEdit> intervOOHInstitutions) { }
        public virtual void AnaestheticTechnique_11_12_52(IMessages messages, int occurrenceNumber, List<IFieldEdit> intervAnaestheticTechniques, List<IFieldEdit> intervOOHInstitutions) { }
        public virtual void Anaesthetist_11_11_59(IMessages messages, int occurrenceNumber, List<IFieldEdit> intervAnaesthetists, List<IFieldEdit> interventionCodes) { }
        public virtual void OOHInstitutionNumber_11_14_05_A(IMessages messages, int occurrenceNumber, List<IFieldEdit> intervOOHInstitutions, IFieldEdit institutionNumber) { }
        public virtual void OOHInstitutionNumber_11_14_05_B(IMessages messages, int occurrenceNumber, List<IFieldEdit> intervOOHInstitutions, IFieldEdit institutionNumber) { }
        public virtual void OOHInstitutionNumber_11_14_05_C(IMessages messages, int occurrenceNumber, List<IFieldEdit> intervOOHInstitutions, List<IFieldEdit> intervEpisodeStartDates, List<IFieldEdit> intervOOHIndicators) { }
        public virtual void OOHInstitutionNumber_11_14_16(IMessages messages, int occurrenceNumber, List<IFieldEdit> intervOOHInstitutions, List<IFieldEdit> intervEpisodeStartDates, List<IFieldEdit> intervOOHIndicators) { }
        public virtual void OutOfHospitalIndicator_11_13_05_B(IMessages messages, int occurrenceNumber, List<IFieldEdit> intervOOHIndicators, List<IFieldEdit> intervEpisodeStartDates) { }
    }
}
