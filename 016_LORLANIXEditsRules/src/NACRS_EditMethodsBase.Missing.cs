using System.Collections.Generic;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    // Rules the NACRS edit classes call but no class in the repo declares or implements (no year has them).
    // Declared here from their callers as empty virtual rules, as done for the abstract rules no year
    // implements (see NACRS_EditMethodsBase.Edits.cs): they raise nothing until a year overrides them.
    public abstract partial class NACRS_EditMethodsBase
    {
        public virtual void AdmitViaAmbulance_1401(IMessages messages, string nacrsThresholdDefault, IFieldEdit admitAmbulance) { }
        public virtual void AutologousBloodTransfusion_6302(IMessages messages, string nacrs_ActivityCode, IFieldEdit autologousTransfusion) { }
        public virtual void AutologousBloodTransfusion_6303(IMessages messages, string nacrs_ActivityCode, IFieldEdit autologousTransfusion) { }
        public virtual void InterventionCode_4708(string clientID, IMessages messages, int occurrenceNumber, List<IFieldEdit> interventionCodes, List<IFieldEdit> problemCodes) { }
        public virtual void InterventionCode_47a06(IMessages messages, int occurrenceNumber, int value, List<IFieldEdit> interventionCodes) { }
        public virtual void InterventionCode_47a07(string clientID, IMessages messages, int occurrenceNumber, List<IFieldEdit> interventionCodes) { }
        public virtual void InterventionCode_47a08(IMessages messages, int occurrenceNumber, List<IFieldEdit> interventionCodes, IFieldEdit gender) { }
        public virtual void InterventionCode_47a12(IMessages messages, int occurrenceNumber, List<IFieldEdit> interventionCodes, IFieldEdit gender) { }
        public virtual void MainIntervention_4601(IMessages messages, string clientID, IFieldEdit interventionCode, List<IFieldEdit> interventionCodes) { }
        public virtual void MainProblemType_CheckM(IMessages messages, IFieldEdit problemCode, IFieldEdit problemType) { }
        public virtual void OtherProblemType_ChkM(IMessages messages, int occurrenceNumber, List<IFieldEdit> problemTypes) { }
        public virtual void PreviousTermDeliveries_6901(IMessages messages, string nacrs_ActivityCode, string hsp_Arrival_dt, IFieldEdit numberPreviousTermDeliveries, IFieldEdit reportingProvince) { }
        public virtual void PreviousTermDeliveries_6902(IMessages messages, string nacrs_ActivityCode, IFieldEdit numberPreviousTermDeliveries) { }
        public virtual void ProblemCode_4511_2018(IMessages messages, string yearQuarter, IFieldEdit problemCode, List<IFieldEdit> problemCodes, IFieldEdit visitDisposition, IFieldEdit oohIndicator, List<IFieldEdit> interventionCodes) { }
        public virtual void ProblemCode_45a37(string clientID, IMessages messages, int occurrenceNumber, List<IFieldEdit> problemCodes) { }
        public virtual void ProblemCode_45a38(string clientID, IMessages messages, int occurrenceNumber, List<IFieldEdit> problemCodes) { }
        public virtual void ProblemCode_45a42(string clientID, IMessages messages, int occurrenceNumber, List<IFieldEdit> problemCodes) { }
        public virtual void ProblemCode_45a45(string clientID, IMessages messages, int occurrenceNumber, List<IFieldEdit> problemCodes, List<IFieldEdit> interventionCodes) { }
        public virtual void ProblemCode_45a46(string clientID, IMessages messages, int occurrenceNumber, List<IFieldEdit> problemCodes) { }
        public virtual void SubmissionLevelCode_12801(IMessages messages, string userDefinedElement13, IFieldEdit submissionLevelCode) { }
        public virtual void TransfusedOtherBloodComponents_6203(IMessages messages, string nacrs_ActivityCode, IFieldEdit otherBloodProducts) { }
        public virtual void UnitAlbumin_6702(IMessages messages, string nacrs_ActivityCode, IFieldEdit albuminUnit) { }
        public virtual void UnitAlbumin_6705(IMessages messages, string nacrs_ActivityCode, IFieldEdit albuminUnit, IFieldEdit albumin) { }
        public virtual void UnitOtherBlood_6802(IMessages messages, string nacrs_ActivityCode, IFieldEdit otherBloodUnit) { }
        public virtual void UnitOtherBlood_6805(IMessages messages, string nacrs_ActivityCode, IFieldEdit otherBloodUnit, IFieldEdit otherBloodProducts) { }
        public virtual void UnitPlasma_6602(IMessages messages, string nacrs_ActivityCode, IFieldEdit plasmaUnit) { }
        public virtual void UnitPlasma_6605(IMessages messages, string nacrs_ActivityCode, IFieldEdit plasmaUnit, IFieldEdit plasma) { }
        public virtual void UnitPlatelets_6502(IMessages messages, string nacrs_ActivityCode, IFieldEdit plateletsUnit) { }
        public virtual void UnitPlatelets_6505(IMessages messages, string nacrs_ActivityCode, IFieldEdit plateletsUnit, IFieldEdit platelets) { }
        public virtual void UnitRedBloodCells_6402(IMessages messages, string nacrs_ActivityCode, IFieldEdit redBloodUnit) { }
        public virtual void UnitRedBloodCells_6405(IMessages messages, string nacrs_ActivityCode, IFieldEdit redBloodUnit, IFieldEdit redBloodCell) { }
        public virtual void ProviderType_40a01(IMessages messages, string nacrsThresholdDefault, IFieldEdit providerType, IFieldEdit visitDisposition, IFieldEdit reportingProvince) { }
        public virtual void AnaestheticTechnique_5301(string setId, IMessages messages, int occurrenceNumber, string physFlag, List<IFieldEdit> interventionCodes, List<IFieldEdit> interventionStartDates, List<IFieldEdit> interventionOccurrences, List<IFieldEdit> anaestheticTechniques) { }
        public virtual void AnaestheticTechnique_Top_5(string setId, IMessages messages, int occurrenceNumber, List<IFieldEdit> anaestheticTechniques) { }
        public virtual void BloodTransfusionIndicator_5701(IMessages messages, string setId, IFieldEdit bloodTransfusionIndicator, IFieldEdit reportingProvince) { }
        public virtual void BloodTransfusionIndicator_5702(IMessages messages, string setId, IFieldEdit bloodTransfusionIndicator) { }
        public virtual void BloodTransfusionIndicator_5706(IMessages messages, string setId, IFieldEdit bloodTransfusionIndicator, IFieldEdit redBloodCell, IFieldEdit platelets, IFieldEdit plasma, IFieldEdit albumin, IFieldEdit otherBloodProducts, IFieldEdit autologousTransfusion, IFieldEdit cryoprecipitatePlasma, IFieldEdit cryosupernatantPlasma, IFieldEdit ivig_SCIG, IFieldEdit fibrinogen, IFieldEdit pcc, IFieldEdit feiba, IFieldEdit antithrombinIII, IFieldEdit c1Inhibitor, IFieldEdit proteinC_OtherFactors) { }
        public virtual void BloodTransfusionIndicator_5707(IMessages messages, string setId, IFieldEdit bloodTransfusionIndicator) { }
        public virtual void ExtentAttribute_50a05(string setId, IMessages messages, int occurrenceNumber, List<IFieldEdit> interventionAttributeExtents, List<IFieldEdit> interventionCodes) { }
        public virtual void ExtentAttribute_50a06(string setId, IMessages messages, int occurrenceNumber, List<IFieldEdit> interventionAttributeExtents) { }
        public virtual void InterventionCode_47a10(string setId, IMessages messages, int occurrenceNumber, List<IFieldEdit> interventionCodes, List<IFieldEdit> problemCodes) { }
        public virtual void InterventionCode_47a11(string setId, IMessages messages, int occurrenceNumber, List<IFieldEdit> interventionCodes) { }
        public virtual void InterventionCode_W47a03(string setId, IMessages messages, int occurrenceNumber, List<IFieldEdit> interventionCodes, List<IFieldEdit> interventionAttributeStatuss, List<IFieldEdit> problemCodes) { }
        public virtual void InterventionDuration_51a02(string setId, IMessages messages, int occurrenceNumber, List<IFieldEdit> interventionDurations) { }
        public virtual void InterventionDuration_51a05(string setId, IMessages messages, int occurrenceNumber, List<IFieldEdit> interventionDurations, List<IFieldEdit> interventionCodes) { }
        public virtual void InterventionLocationCode_52a02(string setId, IMessages messages, int occurrenceNumber, List<IFieldEdit> interventionLocationCodes) { }
        public virtual void InterventionLocationCode_52a05(string setId, IMessages messages, int occurrenceNumber, List<IFieldEdit> interventionLocationCodes, List<IFieldEdit> interventionCodes) { }
        public virtual void LocationAttribute_49a05(string setId, IMessages messages, int occurrenceNumber, List<IFieldEdit> interventionAttributeLocations, List<IFieldEdit> interventionCodes) { }
        public virtual void LocationAttribute_49a06(string setId, IMessages messages, int occurrenceNumber, List<IFieldEdit> interventionAttributeLocations) { }
        public virtual void MainInterventionLocationCode_5201(IMessages messages, string setId, string final_SITUATION, IFieldEdit interventionLocationCode, IFieldEdit interventionCode, IFieldEdit reportingProvince) { }
        public virtual void MainLocationAttribute_4907(IMessages messages, string setId, IFieldEdit interventionAttributeLocation, IFieldEdit interventionCode, IFieldEdit problemCode) { }
        public virtual void MainProblem_4401(IMessages messages, string nacrsThresholdDefault, IFieldEdit problemCode) { }
        public virtual void MainStatusAttribute_4808(IMessages messages, string setId, IFieldEdit interventionAttributeStatus) { }
        public virtual void OutHospitalIndicator_5507(IMessages messages, string setId, List<IFieldEdit> oohIndicators, List<IFieldEdit> anaestheticTechniques) { }
        public virtual void OutHospitalIndicator_55a01(string setId, IMessages messages, int occurrenceNumber, List<IFieldEdit> oohIndicators, List<IFieldEdit> oohInstitutions) { }
        public virtual void OutHospitalIndicator_55a02(string setId, IMessages messages, int occurrenceNumber, List<IFieldEdit> oohIndicators) { }
        public virtual void OutHospitalIndicator_55a05(string setId, IMessages messages, int occurrenceNumber, List<IFieldEdit> oohIndicators, List<IFieldEdit> interventionCodes) { }
        public virtual void OutHospitalIndicator_55a06(string setId, IMessages messages, int occurrenceNumber, List<IFieldEdit> oohIndicators) { }
        public virtual void OutHospitalInstitution_56a01(string setId, IMessages messages, int occurrenceNumber, List<IFieldEdit> oohInstitutions, List<IFieldEdit> oohIndicators) { }
        public virtual void OutHospitalInstitution_56a02(string setId, IMessages messages, int occurrenceNumber, List<IFieldEdit> oohInstitutions, IFieldEdit reportingFacility) { }
        public virtual void OutHospitalInstitution_56a05(string setId, IMessages messages, int occurrenceNumber, List<IFieldEdit> oohInstitutions, IFieldEdit reportingFacility) { }
        public virtual void OutHospitalInstitution_56a06(string setId, IMessages messages, int occurrenceNumber, List<IFieldEdit> oohInstitutions) { }
        public virtual void ProviderService_41a01(IMessages messages, string nacrsThresholdDefault, IFieldEdit providerService, IFieldEdit visitDisposition) { }
        public virtual void StatusAttribute_48a05(string setId, IMessages messages, int occurrenceNumber, List<IFieldEdit> interventionAttributeStatuss, List<IFieldEdit> interventionCodes) { }
        public virtual void StatusAttribute_48a06(string setId, IMessages messages, int occurrenceNumber, List<IFieldEdit> interventionAttributeStatuss) { }
        public virtual void TransfusedAlbuminComponent_6102(IMessages messages, string setId, IFieldEdit albumin) { }
        public virtual void TransfusedAlbuminComponent_6103(IMessages messages, string setId, IFieldEdit albumin) { }
        public virtual void TransfusedOtherBloodComponents_6202(IMessages messages, string setId, IFieldEdit otherBloodProducts) { }
        public virtual void TransfusedPlasmaComponent_6002(IMessages messages, string setId, IFieldEdit plasma) { }
        public virtual void TransfusedPlasmaComponent_6006(IMessages messages, string setId, IFieldEdit plasma) { }
        public virtual void TransfusedPlateletComponent_5902(IMessages messages, string setId, IFieldEdit platelets) { }
        public virtual void TransfusedPlateletComponent_5903(IMessages messages, string setId, IFieldEdit platelets) { }
        public virtual void TransfusedRedCellComponent_5802(IMessages messages, string setId, IFieldEdit redBloodCell) { }
        public virtual void TransfusedRedCellComponent_5803(IMessages messages, string setId, IFieldEdit redBloodCell) { }
        public virtual void HealthCareNumberBC_0207(IMessages messages, string currentMOH, IFieldEdit healthCareNumber, IFieldEdit hcnProvince, IFieldEdit reportingProvince) { }
        public virtual void HealthCareNumberMB_0207(IMessages messages, string currentMOH, IFieldEdit healthCareNumber, IFieldEdit hcnProvince, IFieldEdit reportingProvince) { }
        public virtual void HealthCareNumberNB_SK_AB_0207(IMessages messages, string currentMOH, IFieldEdit healthCareNumber, IFieldEdit hcnProvince, IFieldEdit reportingProvince) { }
        public virtual void HealthCareNumberNL_0207(IMessages messages, string currentMOH, IFieldEdit healthCareNumber, IFieldEdit hcnProvince, IFieldEdit reportingProvince) { }
        public virtual void HealthCareNumberNS_0207(IMessages messages, string currentMOH, IFieldEdit healthCareNumber, IFieldEdit hcnProvince, IFieldEdit reportingProvince) { }
        public virtual void HealthCareNumberNT_0207(IMessages messages, string currentMOH, IFieldEdit healthCareNumber, IFieldEdit hcnProvince, IFieldEdit reportingProvince) { }
        public virtual void HealthCareNumberON_0207(IMessages messages, string currentMOH, IFieldEdit healthCareNumber, IFieldEdit hcnProvince, IFieldEdit reportingProvince) { }
        public virtual void HealthCareNumberPE_0207(IMessages messages, string currentMOH, IFieldEdit healthCareNumber, IFieldEdit hcnProvince, IFieldEdit reportingProvince) { }
        public virtual void HealthCareNumberQC_0207(IMessages messages, string currentMOH, IFieldEdit healthCareNumber, IFieldEdit hcnProvince, IFieldEdit reportingProvince) { }
        public virtual void HealthCareNumberYT_NU_0207(IMessages messages, string currentMOH, IFieldEdit healthCareNumber, IFieldEdit hcnProvince, IFieldEdit reportingProvince) { }
    }
}
