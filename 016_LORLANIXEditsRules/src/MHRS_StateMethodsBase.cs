/*
 * Defines the contract for working out the state of each MHRS assessment field: one method per
 * field, each returning an IStateResult that tells the caller whether the field is enabled, what
 * status it carries and whether its value is cleared. Concrete subclasses supply the per-field
 * rules, and some virtual methods fall back to a null result when a subclass does not override
 * them. The protected DisableFieldByValue overloads forward to the IFieldStateHelper passed in at
 * construction, so subclasses share one helper for "disable this field unless another field holds
 * a given value" rules. Two static checks apply a one-of-three rule: when one field in a group of
 * three holds "1", the other two are disabled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Resources;

using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess.Cache.LookUps;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules;

/// <summary>
/// Abstract base holding the per-field state methods and their shared helpers. Each concrete module
/// variant derives from it and fills in the abstract methods. It inherits from
/// MHRS_BaseModuleMethods, which also supplies the IsAdmission and IsShortStay tests used below.
/// </summary>
public abstract class MHRS_StateMethodsBase : MHRS_BaseModuleMethods
{
    #region Fields

    /// <summary>
    /// Set once in the constructor and never null afterwards. Every DisableFieldByValue overload
    /// and DisableFieldsByValue delegate to it, so subclasses get consistent enable/disable
    /// behaviour without holding their own reference.
    /// </summary>
    protected readonly IFieldStateHelper FieldStateHelper;

    #endregion

    #region Abstract State Methods

    /// <summary>
    /// Each abstract method returns the state of one field, and a concrete subclass must implement
    /// it. The parameter shows what an implementation receives: an IModule when it needs to read
    /// other field values from the record, an eModuleID when it only needs to know which module
    /// type is active, or nothing at all.
    /// </summary>
    public abstract IStateResult MHRS_VisitDate(eModuleID AppID);
    public abstract IStateResult MHRS_VisitTime(IModule module);
    public abstract IStateResult MHRS_RecordID();
    public abstract IStateResult MHRS_X30_ChartNumber();
    public abstract IStateResult MHRS_X2();
    public abstract IStateResult MHRS_X10_CountryOfResidence(eModuleID moduleID);
    public abstract IStateResult MHRS_X20_Province(eModuleID moduleID);
    public abstract IStateResult MHRS_X4_HCNStatus(eModuleID AppID);
    public abstract IStateResult MHRS__AA2_HCNumber(IModule module);
    public abstract IStateResult MHRS_HCNVersion(IModule module);
    public abstract IStateResult MHRS_AA3_CaseRecord(IModule module);
    public abstract IStateResult MHRS_AA4_InstitutionNumber(IModule module);
    public abstract IStateResult MHRS_AA5_UnitIdentifier();
    public abstract IStateResult MHRS_BB1a_SexAtBirth(eModuleID AppID);
    public abstract IStateResult MHRS_BB1b_GenderIdentity(eModuleID AppID);
    public abstract IStateResult MHRS_BB2_BirthDate(eModuleID AppID);
    public abstract IStateResult MHRS_X40_BirthDateEstimated(eModuleID AppID);
    public abstract IStateResult MHRS_BB3_MaritalStatus(eModuleID AppID);
    public abstract IStateResult MHRS_BB4_Language(eModuleID AppID);
    public abstract IStateResult MHRS_BB5_Education(eModuleID AppID);
    public abstract IStateResult MHRS_BB6a_SourceOfIncome(IModule module);
    public abstract IStateResult MHRS_BB6b_SourceOfIncome(IModule module);
    public abstract IStateResult MHRS_BB6c_SourceOfIncome(IModule module);
    public abstract IStateResult MHRS_BB6d_SourceOfIncome(IModule module);
    public abstract IStateResult MHRS_BB6e_SourceOfIncome(IModule module);
    public abstract IStateResult MHRS_BB6f_SourceOfIncome(IModule module);
    public abstract IStateResult MHRS_BB6g_SourceOfIncome(IModule module);
    public abstract IStateResult MHRS_BB7a_IndigenousIdentity(IModule module);
    public abstract IStateResult MHRS_BB7b_IndigenousIdentity(IModule module);
    public abstract IStateResult MHRS_BB7c_IndigenousIdentity(IModule module);
    public abstract IStateResult MHRS_BB7d_IndigenousIdentity(IModule module);
    public abstract IStateResult MHRS_BB7e_IndigenousIdentity(IModule module);
    public abstract IStateResult MHRS_BB7f_IndigenousIdentity(IModule module);
    public abstract IStateResult MHRS_X50a_ResponsibilityForPayment(IModule module);
    public abstract IStateResult MHRS_X50b_ResponsibilityForPayment(IModule module);
    public abstract IStateResult MHRS_X50c_ResponsibilityForPayment(IModule module);
    public abstract IStateResult MHRS_X50d_ResponsibilityForPayment(IModule module);
    public abstract IStateResult MHRS_X50e_ResponsibilityForPayment(IModule module);
    public abstract IStateResult MHRS_X50f_ResponsibilityForPayment(IModule module);
    public abstract IStateResult MHRS_X50g_ResponsibilityForPayment(IModule module);
    public abstract IStateResult MHRS_X50h_ResponsibilityForPayment(IModule module);
    public abstract IStateResult MHRS_X50i_ResponsibilityForPayment(IModule module);
    public abstract IStateResult MHRS_BB8a_RacializedGroup(IModule module);
    public abstract IStateResult MHRS_BB8b_RacializedGroup(IModule module);
    public abstract IStateResult MHRS_BB8c_RacializedGroup(IModule module);
    public abstract IStateResult MHRS_BB8d_RacializedGroup(IModule module);
    public abstract IStateResult MHRS_BB8e_RacializedGroup(IModule module);
    public abstract IStateResult MHRS_BB8f_RacializedGroup(IModule module);
    public abstract IStateResult MHRS_BB8g_RacializedGroup(IModule module);
    public abstract IStateResult MHRS_BB8h_RacializedGroup(IModule module);
    public abstract IStateResult MHRS_BB8i_RacializedGroup(IModule module);
    public abstract IStateResult MHRS_BB8j_RacializedGroup(IModule module);
    public abstract IStateResult MHRS_BB8k_RacializedGroup(IModule module);
    public abstract IStateResult MHRS_BB8l_RacializedGroup(IModule module);
    public abstract IStateResult MHRS_CC2a_ReasonForAdmission(IModule module);
    public abstract IStateResult MHRS_CC2b_ReasonForAdmission(IModule module);
    public abstract IStateResult MHRS_CC2c_ReasonForAdmission(IModule module);
    public abstract IStateResult MHRS_CC2d_ReasonForAdmission(IModule module);
    public abstract IStateResult MHRS_CC2e_ReasonForAdmission(IModule module);
    public abstract IStateResult MHRS_CC2f_ReasonForAdmission(IModule module);
    public abstract IStateResult MHRS_CC2g_ReasonForAdmission(IModule module);
    public abstract IStateResult MHRS_CC2h_ReasonForAdmission(IModule module);
    public abstract IStateResult MHRS_X60_PostalCode(eModuleID AppID);
    public abstract IStateResult MHRS_CC3(eModuleID AppID);
    public abstract IStateResult MHRS_CC4a_AdmittedFrom(eModuleID AppID);
    public abstract IStateResult MHRS_CC4b_UsualResidentialStatus(eModuleID AppID);
    public abstract IStateResult MHRS_X65_ReferredFrom(IModule module);
    public abstract IStateResult MHRS_CC5_ResidentialStability(eModuleID AppID);
    public abstract IStateResult MHRS_DD1_NumberPsycAdmitsRecent(eModuleID AppID);
    public abstract IStateResult MHRS_DD2_NumberPsycAdmitsLifetime(eModuleID AppID);
    public abstract IStateResult MHRS_DD3_TimeSinceDisch(eModuleID AppID);
    public abstract IStateResult MHRS_DD4_TimeHosp(eModuleID AppID);
    public abstract IStateResult MHRS_DD5_ContactMentalHealth(eModuleID AppID);
    public abstract IStateResult MHRS_DD6_AgeFirstHosp(eModuleID AppID);
    public abstract IStateResult MHRS_A1_AssessmentReferenceDate(IModule module);
    public abstract IStateResult MHRS_A2_ReasonAssessment(IModule module);
    public abstract IStateResult MHRS_A3a_StatusAtAdmission(IModule module);
    public abstract IStateResult MHRS_A3b_StatusTimeAssessment(eModuleID AppID);
    public abstract IStateResult MHRS_X9a_ForensicStatusTimeAdmit(IModule module);
    public abstract IStateResult MHRS_X9b_ForensicStatusTimeAssessment(IModule module);
    public abstract IStateResult MHRS_A4a_CapacityCompetency(IModule module);
    public abstract IStateResult MHRS_A4b_CapacityCompetency(IModule module);
    public abstract IStateResult MHRS_A4c_CapacityCompetency(IModule module);
    public abstract IStateResult MHRS_A4d_CapacityCompetency(IModule module);
    public abstract IStateResult MHRS_A5a_PoliceIntervention();
    public abstract IStateResult MHRS_A5b_PoliceIntervention();
    public abstract IStateResult MHRS_B1a_MentalState();
    public abstract IStateResult MHRS_B1b_MentalState();
    public abstract IStateResult MHRS_B1c_MentalState();
    public abstract IStateResult MHRS_B1d_MentalState();
    public abstract IStateResult MHRS_B1e_MentalState();
    public abstract IStateResult MHRS_B1f_MentalState();
    public abstract IStateResult MHRS_B1g_MentalState();
    public abstract IStateResult MHRS_B1h_MentalState();
    public abstract IStateResult MHRS_B1i_MentalState();
    public abstract IStateResult MHRS_B1j_MentalState();
    public abstract IStateResult MHRS_B1k_MentalState();
    public abstract IStateResult MHRS_B1l_MentalState();
    public abstract IStateResult MHRS_B1m_MentalState();
    public abstract IStateResult MHRS_B1n_MentalState();
    public abstract IStateResult MHRS_B1o_MentalState();
    public abstract IStateResult MHRS_B1p_MentalState();
    public abstract IStateResult MHRS_B1q_MentalState();
    public abstract IStateResult MHRS_B1r_MentalState();
    public abstract IStateResult MHRS_B1s_MentalState();
    public abstract IStateResult MHRS_B1t_MentalState();
    public abstract IStateResult MHRS_B1u_MentalState();
    public abstract IStateResult MHRS_B1v_MentalState();
    public abstract IStateResult MHRS_B1w_MentalState();
    public abstract IStateResult MHRS_B1x_MentalState();
    public abstract IStateResult MHRS_B1y_MentalState();
    public abstract IStateResult MHRS_B1z_MentalState();
    public abstract IStateResult MHRS_B1aa_MentalState();
    public abstract IStateResult MHRS_B1bb_MentalState();
    public abstract IStateResult MHRS_B1cc_MentalState();
    public abstract IStateResult MHRS_B1dd_MentalState();
    public abstract IStateResult MHRS_B1ee_MentalState();
    public abstract IStateResult MHRS_B1ff_MentalState();
    public abstract IStateResult MHRS_B1gg_MentalState();
    public abstract IStateResult MHRS_B2_InsightMentalHealth();
    public abstract IStateResult MHRS_C1_Alcohol();
    public abstract IStateResult MHRS_C2a_SubstanceUse();
    public abstract IStateResult MHRS_C2b_SubstanceUse();
    public abstract IStateResult MHRS_C2c_SubstanceUse();
    public abstract IStateResult MHRS_C2d_SubstanceUse();
    public abstract IStateResult MHRS_C2e_SubstanceUse();
    public abstract IStateResult MHRS_C2f_SubstanceUse();
    public abstract IStateResult MHRS_C3_WithdrawalSymptoms();
    public abstract IStateResult MHRS_C4a_PatternsSubUse(IModule module);
    public abstract IStateResult MHRS_C4b_PatternsSubUse(IModule module);
    public abstract IStateResult MHRS_C4c_PatternsSubUse(IModule module);
    public abstract IStateResult MHRS_C4d_PatternsSubUse(IModule module);
    public abstract IStateResult MHRS_C5_Smoking(IModule module);
    public abstract IStateResult MHRS_C6_Gambling(IModule module);
    public abstract IStateResult MHRS_D1a_SelfInjury();
    public abstract IStateResult MHRS_D1b_SelfInjury(IModule module);
    public abstract IStateResult MHRS_D1c_SelfInjury();
    public abstract IStateResult MHRS_D1da_SelfInjury();
    /// <summary>
    /// From here through MHRS_I11e_MedicalDiagnoses the methods are virtual rather than abstract.
    /// Their bodies return default, which is null for the IStateResult interface type. A subclass
    /// that does not override one of them yields null for that field, so callers must tolerate a
    /// null result for these fields.
    /// </summary>
    public virtual IStateResult MHRS_D1db_SelfInjury() => default;
    public virtual IStateResult MHRS_D2a_Violence() => default;
    public virtual IStateResult MHRS_D2b_Violence() => default;
    public virtual IStateResult MHRS_D2c_Violence() => default;
    public virtual IStateResult MHRS_D3_SexualViolencePerp() => default;
    public virtual IStateResult MHRS_E1a_BehaviouralSymptons() => default;
    public virtual IStateResult MHRS_E1b_BehaviouralSymptons() => default;
    public virtual IStateResult MHRS_E1c_BehaviouralSymptons() => default;
    public virtual IStateResult MHRS_E1d_BehaviouralSymptons() => default;
    public virtual IStateResult MHRS_E1e_BehaviouralSymptons() => default;
    public virtual IStateResult MHRS_E1f_BehaviouralSymptons() => default;
    public virtual IStateResult MHRS_E1g_BehaviouralSymptons() => default;
    public virtual IStateResult MHRS_E2_ExtremeBehavDisturbance() => default;
    public virtual IStateResult MHRS_F1a_MemoryRecallAbility() => default;
    public virtual IStateResult MHRS_F1b_MemoryRecallAbility() => default;
    public virtual IStateResult MHRS_F2_CognitiveSkills() => default;
    public virtual IStateResult MHRS_F3a_IndicatorsDelirium(eModuleID AppID) => default;
    public virtual IStateResult MHRS_F3b_IndicatorsDelirium(eModuleID AppID) => default;
    public virtual IStateResult MHRS_F3c_IndicatorsDelirium(eModuleID AppID) => default;
    public virtual IStateResult MHRS_F3d_IndicatorsDelirium(eModuleID AppID) => default;
    public virtual IStateResult MHRS_F3e_IndicatorsDelirium(eModuleID AppID) => default;
    public virtual IStateResult MHRS_F3f_IndicatorsDelirium(eModuleID AppID) => default;
    public virtual IStateResult MHRS_F4_CogDecline(IModule module) => default;
    public virtual IStateResult MHRS_G1a_ADL() => default;
    public virtual IStateResult MHRS_G1b_ADL() => default;
    public virtual IStateResult MHRS_G1c_ADL() => default;
    public virtual IStateResult MHRS_G1d_ADL() => default;
    public virtual IStateResult MHRS_G1e_ADL() => default;
    public virtual IStateResult MHRS_G2a_IADL() => default;
    public virtual IStateResult MHRS_G2b_IADL() => default;
    public virtual IStateResult MHRS_G2c_IADL() => default;
    public virtual IStateResult MHRS_G2d_IADL() => default;
    public virtual IStateResult MHRS_G2e_IADL() => default;
    public virtual IStateResult MHRS_G3_Stamina(IModule module) => default;
    public virtual IStateResult MHRS_G4_ADLDecline(IModule module) => default;
    public virtual IStateResult MHRS_H1_Hearing(IModule module) => default;
    public virtual IStateResult MHRS_H2_Vision(IModule module) => default;
    public virtual IStateResult MHRS_H3_MakingSelfUnderstood() => default;
    public virtual IStateResult MHRS_I1a_HealthConditions(IModule module) => default;
    public virtual IStateResult MHRS_I1b_HealthConditions(IModule module) => default;
    public virtual IStateResult MHRS_I1c_HealthConditions(IModule module) => default;
    public virtual IStateResult MHRS_I1d_HealthConditions(IModule module) => default;
    public virtual IStateResult MHRS_I1e_HealthConditions(IModule module) => default;
    public virtual IStateResult MHRS_I1f_HealthConditions(IModule module) => default;
    public virtual IStateResult MHRS_I1g_HealthConditions(IModule module) => default;
    public virtual IStateResult MHRS_I1h_HealthConditions(IModule module) => default;
    public virtual IStateResult MHRS_I1i_HealthConditions(IModule module) => default;
    public virtual IStateResult MHRS_I1j_HealthConditions(IModule module) => default;
    public virtual IStateResult MHRS_I1k_HealthConditions(IModule module) => default;
    public virtual IStateResult MHRS_I1l_HealthConditions(IModule module) => default;
    public virtual IStateResult MHRS_I1m_HealthConditions(IModule module) => default;
    public virtual IStateResult MHRS_I1n_HealthConditions(IModule module) => default;
    public virtual IStateResult MHRS_I1o_HealthConditions(IModule module) => default;
    public virtual IStateResult MHRS_I1p_HealthConditions(IModule module) => default;
    public virtual IStateResult MHRS_I1q_HealthConditions(IModule module) => default;
    public virtual IStateResult MHRS_I2a_PyramidalSigns(IModule module) => default;
    public virtual IStateResult MHRS_I2b_PyramidalSigns(IModule module) => default;
    public virtual IStateResult MHRS_I2c_PyramidalSigns(IModule module) => default;
    public virtual IStateResult MHRS_I2d_PyramidalSigns(IModule module) => default;
    public virtual IStateResult MHRS_I2e_PyramidalSigns(IModule module) => default;
    public virtual IStateResult MHRS_I2f_PyramidalSigns(IModule module) => default;
    public virtual IStateResult MHRS_I2g_PyramidalSigns(IModule module) => default;
    public virtual IStateResult MHRS_I3_SexualFunctioning(IModule module) => default;
    public virtual IStateResult MHRS_I4_SelfReportedHealth(IModule module) => default;
    public virtual IStateResult MHRS_I5_ChewingSwallowing(IModule module) => default;
    public virtual IStateResult MHRS_I6aa_SkinProblems(IModule module) => default;
    public virtual IStateResult MHRS_I6ab_SkinProblems(IModule module) => default;
    public virtual IStateResult MHRS_I6b_FootProblems(IModule module) => default;
    public virtual IStateResult MHRS_I7a_Falls(IModule module) => default;
    public virtual IStateResult MHRS_I7b_RecentFalls(IModule module) => default;
    public virtual IStateResult MHRS_I8a_PainFrequency(IModule module) => default;
    public virtual IStateResult MHRS_I8b_PainFrequency(IModule module) => default;
    public virtual IStateResult MHRS_I9_Bladder(IModule module) => default;
    public virtual IStateResult MHRS_I10_Bowel(IModule module) => default;
    public virtual IStateResult MHRS_I11a_MedicalDiagnoses() => default;
    public virtual IStateResult MHRS_I11b_MedicalDiagnoses() => default;
    public virtual IStateResult MHRS_I11c_MedicalDiagnoses() => default;
    public virtual IStateResult MHRS_I11d_MedicalDiagnoses() => default;
    public virtual IStateResult MHRS_I11e_MedicalDiagnoses() => default;
    /// <summary>
    /// Abstract declarations resume here and run to the end of the region, so every concrete
    /// subclass must provide these methods.
    /// </summary>
    public abstract IStateResult MHRS_I11f_MedicalDiagnoses();
    public abstract IStateResult MHRS_I11g_MedicalDiagnoses();
    public abstract IStateResult MHRS_I11_MedicalDiagnosesOther();
    public abstract IStateResult MHRS_J1a_LifeEvents(eModuleID AppID);
    public abstract IStateResult MHRS_J1b_LifeEvents(eModuleID AppID);
    public abstract IStateResult MHRS_J1c_LifeEvents(eModuleID AppID);
    public abstract IStateResult MHRS_J1d_LifeEvents(eModuleID AppID);
    public abstract IStateResult MHRS_J1e_LifeEvents(eModuleID AppID);
    public abstract IStateResult MHRS_J1f_LifeEvents(eModuleID AppID);
    public abstract IStateResult MHRS_J1g_LifeEvents(eModuleID AppID);
    public abstract IStateResult MHRS_J1h_LifeEvents(eModuleID AppID);
    public abstract IStateResult MHRS_J1i_LifeEvents(eModuleID AppID);
    public abstract IStateResult MHRS_J1j_LifeEvents(eModuleID AppID);
    public abstract IStateResult MHRS_J1k_LifeEvents(eModuleID AppID);
    public abstract IStateResult MHRS_J1l_LifeEvents(eModuleID AppID);
    public abstract IStateResult MHRS_J1m_LifeEvents();
    public abstract IStateResult MHRS_J1n_LifeEvents();
    public abstract IStateResult MHRS_J1o_LifeEvents();
    public abstract IStateResult MHRS_J1p_LifeEvents();
    public abstract IStateResult MHRS_J2_LifeEventCauses(IModule module);
    public abstract IStateResult MHRS_J3a_OtherIndicators(IModule module);
    public abstract IStateResult MHRS_J3b_OtherIndicators(IModule module);
    public abstract IStateResult MHRS_K1_HistoryOfMedication(eModuleID AppID);
    public abstract IStateResult MHRS_K2_MedicationRefusal(eModuleID AppID);
    public abstract IStateResult MHRS_K3_StoppedPsychMedication(eModuleID AppID);
    public abstract IStateResult MHRS_K4_IntentionalMisuseMeds();
    public abstract IStateResult MHRS_K5_AcuteControlMedications(IModule module);
    public abstract IStateResult MHRS_K6_AllergyToDrugs(IModule module);
    public abstract IStateResult MHRS_L1a_ServiceUtilizationFormalCare(IModule module);
    public abstract IStateResult MHRS_L1b_ServiceUtilizationFormalCare(IModule module);
    public abstract IStateResult MHRS_L1c_ServiceUtilizationFormalCare(IModule module);
    public abstract IStateResult MHRS_L1d_ServiceUtilizationFormalCare(IModule module);
    public abstract IStateResult MHRS_L1e_ServiceUtilizationFormalCare(IModule module);
    public abstract IStateResult MHRS_L1f_ServiceUtilizationFormalCare(IModule module);
    public abstract IStateResult MHRS_L1g_ServiceUtilizationFormalCare(IModule module);
    public abstract IStateResult MHRS_L1h_ServiceUtilizationFormalCare(IModule module);
    public abstract IStateResult MHRS_L2a_NursingInterventions(IModule module);
    public abstract IStateResult MHRS_L2b_NursingInterventions(IModule module);
    public abstract IStateResult MHRS_L2c_NursingInterventions(IModule module);
    public abstract IStateResult MHRS_L2d_NursingInterventions(IModule module);
    public abstract IStateResult MHRS_L3a_TreatmentModalities(IModule module);
    public abstract IStateResult MHRS_L3b_TreatmentModalities(IModule module);
    public abstract IStateResult MHRS_L3c_TreatmentModalities(IModule module);
    public abstract IStateResult MHRS_L3d_TreatmentModalities(IModule module);
    public abstract IStateResult MHRS_L4a_FocusOfIntervention(IModule module);
    public abstract IStateResult MHRS_L4b_FocusOfIntervention(IModule module);
    public abstract IStateResult MHRS_L4c_FocusOfIntervention(IModule module);
    public abstract IStateResult MHRS_L4d_FocusOfIntervention(IModule module);
    public abstract IStateResult MHRS_L4e_FocusOfIntervention(IModule module);
    public abstract IStateResult MHRS_L4f_FocusOfIntervention(IModule module);
    public abstract IStateResult MHRS_L4g_FocusOfIntervention(IModule module);
    public abstract IStateResult MHRS_L4h_FocusOfIntervention(IModule module);
    public abstract IStateResult MHRS_L4i_FocusOfIntervention(IModule module);
    public abstract IStateResult MHRS_L4j_FocusOfIntervention(IModule module);
    public abstract IStateResult MHRS_L4k_FocusOfIntervention(IModule module);
    public abstract IStateResult MHRS_L4l_FocusOfIntervention(IModule module);
    public abstract IStateResult MHRS_L5_AdherenceToTreatments(IModule module);
    public abstract IStateResult MHRS_L6_ECT(IModule module);
    public abstract IStateResult MHRS_X6_ECT(eModuleID AppID);
    public abstract IStateResult MHRS_M1a_ControlInterventions(IModule module);
    public abstract IStateResult MHRS_M1b_ControlInterventions(IModule module);
    public abstract IStateResult MHRS_M1c_ControlInterventions(IModule module);
    public abstract IStateResult MHRS_M1d_ControlInterventions(IModule module);
    public abstract IStateResult MHRS_M1e_ControlInterventions(IModule module);
    public abstract IStateResult MHRS_M1f_ControlInterventions(IModule module);
    public abstract IStateResult MHRS_M2a_ObservationLevels(IModule module);
    public abstract IStateResult MHRS_M2b_ObservationLevels(IModule module);
    public abstract IStateResult MHRS_M2c_ObservationLevels(IModule module);
    public abstract IStateResult MHRS_M2d_ObservationLevels(IModule module);
    public abstract IStateResult MHRS_M3_PsychiatricIntensiveCare(IModule module);
    public abstract IStateResult MHRS_M4a_AuthorizedActivitiesOutsideFacility(IModule module);
    public abstract IStateResult MHRS_M4b_AuthorizedActivitiesOutsideFacility(IModule module);
    public abstract IStateResult MHRS_N1a_Height(IModule module);
    public abstract IStateResult MHRS_N1b_Weight(IModule module);
    public abstract IStateResult MHRS_N2a_NutritionalProblems(IModule module);
    public abstract IStateResult MHRS_N2b_NutritionalProblems(IModule module);
    public abstract IStateResult MHRS_N2c_NutritionalProblems(IModule module);
    public abstract IStateResult MHRS_N2d_NutritionalProblems(IModule module);
    public abstract IStateResult MHRS_N3a_EatingDisorderIndicators(IModule module);
    public abstract IStateResult MHRS_N3b_EatingDisorderIndicators(IModule module);
    public abstract IStateResult MHRS_N3c_EatingDisorderIndicators(IModule module);
    public abstract IStateResult MHRS_N4_Polydipsia(IModule module);
    public abstract IStateResult MHRS_O1_FamilyRoles(IModule module);
    public abstract IStateResult MHRS_O2a_SocialRelations(eModuleID AppID);
    public abstract IStateResult MHRS_O2b_SocialRelations(eModuleID AppID);
    public abstract IStateResult MHRS_O2c_SocialRelations(eModuleID AppID);
    public abstract IStateResult MHRS_O2d_SocialRelations(eModuleID AppID);
    public abstract IStateResult MHRS_O2e_SocialRelations(eModuleID AppID);
    public abstract IStateResult MHRS_O2f_SocialRelations(eModuleID AppID);
    public abstract IStateResult MHRS_O2g_SocialRelations(eModuleID AppID);
    public abstract IStateResult MHRS_O3_EmploymentStatus(IModule module);
    public abstract IStateResult MHRS_O4a_RiskUnemploymentDisruptedEducation(IModule module);
    public abstract IStateResult MHRS_O4b_RiskUnemploymentDisruptedEducation(IModule module);
    public abstract IStateResult MHRS_O4c_RiskUnemploymentDisruptedEducation(IModule module);
    public abstract IStateResult MHRS_O4d_RiskUnemploymentDisruptedEducation(IModule module);
    public abstract IStateResult MHRS_O5_TradeOffs(IModule module);
    public abstract IStateResult MHRS_O6a_SocialRelationship(IModule module);
    public abstract IStateResult MHRS_O6b_SocialRelationship(IModule module);
    public abstract IStateResult MHRS_O6c_SocialRelationship(IModule module);
    public abstract IStateResult MHRS_P1a_AvailableSocialSupports(eModuleID AppID);
    public abstract IStateResult MHRS_P1b_AvailableSocialSupports(eModuleID AppID);
    public abstract IStateResult MHRS_P1c_AvailableSocialSupports(eModuleID AppID);
    public abstract IStateResult MHRS_P1d_AvailableSocialSupports(eModuleID AppID);
    public abstract IStateResult MHRS_P2a_DischargeReadiness(IModule module);
    public abstract IStateResult MHRS_P2b_DischargeReadiness(IModule module);
    public abstract IStateResult MHRS_P3_ProjectedTimeToPlannedDischarge(IModule module);
    public abstract IStateResult MHRS_P4_OverallChangeInCareNeeds(IModule module);
    public abstract IStateResult MHRS_P5_DischargedTo(IModule module);
    public abstract IStateResult MHRS_X140_DischargedToFacilityNumber(IModule module);
    public abstract IStateResult MHRS_Q1a_DSM5Provisional(IModule module);
    public abstract IStateResult MHRS_Q1b_DSM5Provisional(IModule module);
    public abstract IStateResult MHRS_Q1c_DSM5Provisional(IModule module);
    public abstract IStateResult MHRS_Q1d_DSM5Provisional(IModule module);
    public abstract IStateResult MHRS_Q1e_DSM5Provisional(IModule module);
    public abstract IStateResult MHRS_Q1f_DSM5Provisional(IModule module);
    public abstract IStateResult MHRS_Q1g_DSM5Provisional(IModule module);
    public abstract IStateResult MHRS_Q1h_DSM5Provisional(IModule module);
    public abstract IStateResult MHRS_Q1i_DSM5Provisional(IModule module);
    public abstract IStateResult MHRS_Q1j_DSM5Provisional(IModule module);
    public abstract IStateResult MHRS_Q1k_DSM5Provisional(IModule module);
    public abstract IStateResult MHRS_Q1l_DSM5Provisional(IModule module);
    public abstract IStateResult MHRS_Q1m_DSM5Provisional(IModule module);
    public abstract IStateResult MHRS_Q1n_DSM5Provisional(IModule module);
    public abstract IStateResult MHRS_Q1o_DSM5Provisional(IModule module);
    public abstract IStateResult MHRS_Q1p_DSM5Provisional(IModule module);
    public abstract IStateResult MHRS_Q1q_DSM5Provisional(IModule module);
    public abstract IStateResult MHRS_Q1r_DSM5Provisional(IModule module);
    public abstract IStateResult MHRS_Q1s_DSM5Provisional(IModule module);
    public abstract IStateResult MHRS_Q1t_DSM5Provisional(IModule module);
    public abstract IStateResult MHRS_Q1u_DSM5Provisional(IModule module);
    public abstract IStateResult MHRS_Q1v_DSM5Provisional(IModule module);
    /// <summary>
    /// Unlike most methods here, this one returns nothing. It receives the caller's IStateResults
    /// collection and an occurrence number, so a single call deals with one occurrence of a
    /// repeated field rather than returning a single result.
    /// </summary>
    public abstract void MHRS_Q2_DSM5Code(IModule module, IStateResults stateResults, int occurenceNumber);
    public abstract IStateResult MHRS_Q3_IntellectualDisability(IModule module);
    public abstract IStateResult MHRS_Q4_GAFScore(eModuleID AppID);
    public abstract IStateResult MHRS_Q4_Current_Patient_Type(eModuleID AppID);
    public abstract IStateResult MHRS_Q5_PatientType_Legacy(eModuleID AppID);
    public abstract IStateResult MHRS_R1_PrescribedMedications(eModuleID AppID);
    public abstract IStateResult MHRS_X8A_AdmittedThroughEmergencyDepartment(IModule module);
    public abstract IStateResult MHRS_X8b_ArrivedOnInpatientUnit(IModule module);
    public abstract IStateResult MHRS_X8c_DateArrivedOnInpatientUnit(IModule module);
    public abstract IStateResult MHRS_X75_DaysAlternateLevelOfCare(eModuleID AppID);
    public abstract IStateResult MHRS_X80_DischargeDate(IModule module);
    public abstract IStateResult MHRS_DischargeTime(IModule module);
    public abstract IStateResult MHRS_X90_DischargeReason(IModule module);
    public abstract IStateResult MHRS_X130_TotalDaysAwayFromBed();
    public abstract IStateResult MHRS_X131_TotalDaysAwayFromBedPreviousFiscalYear();
    /// <summary>
    /// This method and the five R2 methods after it share the void shape with an IStateResults
    /// argument and an occurrence number. Each call deals with one numbered occurrence of a
    /// repeating entry, and the occurrence number pairs with GetFieldState below, which picks the
    /// matching IFieldEdit from a list.
    /// </summary>
    public abstract void MHRS_X70_DrugIdentificationNumber(IModule module, IStateResults stateResults, int occurrenceNumber);
    public abstract void MHRS_R2b_MedicationDose(IModule module, IStateResults stateResults, int occurrenceNumber);
    public abstract void MHRS_R2c_Form(IModule module, IStateResults stateResults, int occurrenceNumber);
    public abstract void MHRS_R2d_Frequency(IModule module, IStateResults stateResults, int occurrenceNumber);
    public abstract void MHRS_R2e_PRN(IModule module, IStateResults stateResults, int occurrenceNumber);
    public abstract void MHRS_R2f_Discontinued(IModule module, IStateResults stateResults, int occurrenceNumber);
    public abstract IStateResult MHRS_X141_DischargedWithSupportReferral(IModule module);
    public abstract IStateResult MHRS_X160_SchizophreniaPrimaryDiagnosis(IModule module);
    public abstract IStateResult MHRS_X161_LongActingInjectableMedication(IModule module);
    public abstract IStateResult MHRS_X162_TreatmentResistant(IModule module);
    public abstract IStateResult MHRS_X163_TreatmentWithClozapine(IModule module);
    public abstract IStateResult MHRS_X164_CarePlanSent(IModule module);
    public abstract IStateResult MHRS_InteruptLOS(IModule module);
    public abstract IStateResult MHRS_IAR_DateEffected(IModule module);
    public abstract IStateResult MHRS_IAR_DateConsentGiven(IModule module);
    public abstract IStateResult MHRS_IAR_TimeConsentGiven(IModule module);
    public abstract IStateResult MHRS_IAR_WhoObtainedConsent(IModule module);
    public abstract IStateResult MHRS_IAR_DateInformationEnter(IModule module);
    public abstract IStateResult MHRS_IAR_TimeInformationEnter(IModule module);

    #endregion

    #region Constructors

    /// <summary>
    /// Internal, so only types in the same assembly can derive from this base. A null helper is
    /// rejected at once rather than surfacing later as a NullReferenceException inside one of the
    /// DisableFieldByValue wrappers.
    /// </summary>
    internal MHRS_StateMethodsBase(IFieldStateHelper fieldStateHelper)
    {
        // The throw expression makes construction fail before any field is assigned, so a built
        // instance always holds a usable helper.
        FieldStateHelper = fieldStateHelper ?? throw new ArgumentNullException(nameof(fieldStateHelper));
    }

    /// <summary>
    /// Thin forwarder to the helper's three-argument overload. fieldKey names the field whose state
    /// is produced, refField is the field whose value is compared, and value is the value being
    /// compared against. Keeping these wrappers here lets subclasses call them without touching
    /// FieldStateHelper directly.
    /// </summary>
    protected IStateResult DisableFieldByValue(string fieldKey,
                                               IFieldEdit refField, string value)
    {
        return FieldStateHelper.DisableFieldByValue(fieldKey, refField, value);
    }

    /// <summary>
    /// Same forwarding, but also passes the eFieldStatus the helper should apply to the target
    /// field.
    /// </summary>
    protected IStateResult DisableFieldByValue(string fieldKey,
                                               IFieldEdit refField, string value,
                                               eFieldStatus status)
    {
        return FieldStateHelper.DisableFieldByValue(fieldKey, refField, value, status);
    }

    /// <summary>
    /// Passes two statuses to the helper: one to use when the field ends up enabled and one for
    /// when it ends up disabled.
    /// </summary>
    protected IStateResult DisableFieldByValue(string fieldKey,
                                               IFieldEdit refField, string value,
                                               eFieldStatus enableStatus, eFieldStatus disableStatus)
    {
        return FieldStateHelper.DisableFieldByValue(fieldKey, refField, value, enableStatus, disableStatus);
    }

    /// <summary>
    /// Passes a single status plus clearValue, which the helper uses to decide whether the field's
    /// current value is wiped when the rule disables it.
    /// </summary>
    protected IStateResult DisableFieldByValue(string fieldKey,
                                               IFieldEdit refField, string value, eFieldStatus status,
                                               bool clearValue)
    {
        return FieldStateHelper.DisableFieldByValue(fieldKey, refField, value, status, clearValue);
    }

    /// <summary>
    /// Applies the same refField/value rule to several target fields at once and returns one
    /// IStateResult per key, in the order of fieldKeys. clearValue defaults to false, so values are
    /// kept unless the caller asks otherwise.
    /// </summary>
    protected IEnumerable<IStateResult> DisableFieldsByValue(
        IEnumerable<string> fieldKeys, IFieldEdit refField, string value,
        eFieldStatus status, bool clearValue = false)
    {
        // Select is lazily evaluated. No helper call happens until the caller enumerates the
        // result, and enumerating it twice calls the helper again for every key. A caller that
        // needs a fixed snapshot should materialise the sequence, for example with ToList.
        return fieldKeys.Select(f => FieldStateHelper.DisableFieldByValue(f, refField, value, status, clearValue));
    }

    /// <summary>
    /// Get-only auto property, so it can be assigned only during construction.
    /// </summary>
    protected CachedLookUps CachedLookUps { get; }

    /// <summary>
    /// Picks the IFieldEdit for a repeating field, where occurrenceNumber counts from 1. For
    /// example, with three entries in fieldStates, occurrence 3 returns index 2, while occurrence 4
    /// returns null because the list is too short.
    /// </summary>
    protected IFieldEdit GetFieldState(List<IFieldEdit> fieldStates, int occurrenceNumber)
    {
        // The comparison is against Count, not Count minus one, because occurrenceNumber is
        // one-based: Count 3 and occurrence 3 passes and maps to index 2.
        if (fieldStates.Count >= occurrenceNumber)
        {
            return fieldStates[occurrenceNumber - 1];
        }
        else
        {
            // A missing occurrence is reported as null rather than an exception, so callers must
            // check the result before using it.
            return null;
        }
    }

    #endregion

    #region BB:IndigenousIdentity


    /// <summary>
    /// Works out the state of one indigenous-identity field, or of any other field passed in, from
    /// three fields: FK300332, FK300333 and FK300334. Outside admission and short-stay modules the
    /// field is disabled and cleared. Otherwise, the first of the three fields holding "1" stays
    /// enabled and every other requested key is disabled, whether or not it is in the group. When
    /// none of the three holds "1", the requested field is enabled with a status that depends on
    /// FK300113. Being static, it uses only the module passed in.
    /// </summary>
    protected static IStateResult Check_BB7_IndigenousIdenty(IModule module, string fieldKey)
    {
        //FK300601 Pregnant
        string valuePreg = module.GetFieldElement("FK300601").ValidateValue;

        //FK300113 Was a service provided? 
        IFieldElement provideService = module.GetFieldElement("FK300113");


        // The module's own ID decides whether the question applies. The field stays active only
        // when IsAdmission or IsShortStay is true for that ID; if both are false, the method exits
        // here.
        eModuleID AppID = module.ModuleElement.ModuleID;
        if (!IsAdmission(AppID) && !IsShortStay(AppID))
        {
            // Disabled with no status, and with clearValue true, so any value already entered is
            // wiped for module types where these questions do not apply. This is the only path in
            // the method that clears a value.
            return new cStateResult(fieldKey, 1, eFieldEnabled.Disable, eFieldStatus.None, clearValue: true);
        }

        //Indigenous Qs
        IFieldEdit[] fs = new IFieldEdit[] { module.GetFieldEdit("FK300332"),   //BB7a  Is client First Nation?
                                                module.GetFieldEdit("FK300333"), //Is client Inuit?
                                                module.GetFieldEdit("FK300334"), // Is of Mitcm? 
                                                };

        // Start with no status, then raise it to SystemRequire when FK300113 holds "N" or "C".
        // Both literals are checked against ValidateValue exactly as written, so the comparison is
        // case-sensitive. The raised status is used only when the field ends up enabled.
        eFieldStatus statusActive = eFieldStatus.None;
        // Any other FK300113 value, including an empty one, leaves the enabled field with status
        // None. So a field can be enabled without being required.
        if (provideService.ValidateValue == "N" || provideService.ValidateValue == "C")
        {
            statusActive = eFieldStatus.SystemRequire;
        }

        //Which of these fields is '1' (if any)
        IFieldEdit f1 = fs.FirstOrDefault(f => f != null && f.ValidateValue == "1");
        //Is the requested field one of the Indigenous Qs
        bool isIndigenousField = fs.Any(f => f != null && f.FieldKey == fieldKey);

        bool disabled = false;
        // When f1 is null, no field in the group holds "1", and the requested field stays enabled
        // whatever its key. The nulls skipped by both lambdas above cover fields that GetFieldEdit
        // did not return, so an absent field never counts as positive or as a match.
        if (f1 != null)
        {
            // Array order sets priority. If FK300332 is "0" and both FK300333 and FK300334 are
            // "1", then f1 is FK300333: a request for FK300333 is enabled, and a request for
            // FK300334 is disabled even though it also holds "1".
            if (isIndigenousField)
            {
                //if first positive field is not the request field, it's disabled.
                disabled = f1.FieldKey != fieldKey;
            }
            else
            {
                // A requested key outside the three is disabled as soon as any field in the group
                // is "1". For example, a fourth indigenous option passed here becomes unavailable
                // once FK300332 is answered "1".
                disabled = true;
            }
        }
        // clearValue is false on both branches, so fields disabled by the one-of-three rule keep
        // their stored values. A disabled field also drops to status None, so it is never reported
        // as required while disabled.
        return new cStateResult(fieldKey, 1, disabled ? eFieldEnabled.Disable: eFieldEnabled.Enable,  disabled ? eFieldStatus.None: statusActive,
                clearValue: false);

    }

    #endregion


    #region BB:RacializedGroup

    /// <summary>
    /// Applies the same one-of-three rule as Check_BB7_IndigenousIdenty, but to FK300344, FK300345
    /// and FK300346. It has the same admission and short-stay gate, the same FK300113-driven
    /// SystemRequire status and the same first-"1"-wins priority. A change to either method's rule
    /// usually needs the same change in the other.
    /// </summary>
    protected static IStateResult Check_BB8_RacializedGroup(IModule module, string fieldKey)
    {
        //FK300601 Pregnant
        string valuePreg = module.GetFieldElement("FK300601").ValidateValue;

        //FK300113 Was a service provided? 
        IFieldElement provideService = module.GetFieldElement("FK300113");


        // As in the indigenous check, the field stays active only when IsAdmission or IsShortStay
        // is true for the module's ID; otherwise the method exits.
        eModuleID AppID = module.ModuleElement.ModuleID;
        if (!IsAdmission(AppID) && !IsShortStay(AppID))
        {
            // Other module types get the field disabled, with no status and its value cleared.
            return new cStateResult(fieldKey, 1, eFieldEnabled.Disable, eFieldStatus.None, clearValue: true);
        }

        // Array order again decides which positive field wins. If FK300344 and FK300346 both hold
        // "1", FK300344 stays enabled and FK300346 is disabled.
        IFieldEdit[] fs = new IFieldEdit[] { module.GetFieldEdit("FK300344"),//Select the one racialized group that best represents client (BB8a)
                                                module.GetFieldEdit("FK300345"), //What racialized group does the client identify with?
                                                module.GetFieldEdit("FK300346"), //Select up to two racialized groups that the client identifies with?
                                                };

        eFieldStatus statusActive = eFieldStatus.None;
        // Only "N" or "C" in FK300113 makes an enabled racialized-group field SystemRequire; every
        // other value leaves it at None.
        if (provideService.ValidateValue == "N" || provideService.ValidateValue == "C")
        {
            statusActive = eFieldStatus.SystemRequire;
        }

        //Which of these fields is '1' (if any)
        IFieldEdit f1 = fs.FirstOrDefault(f => f != null && f.ValidateValue == "1");
        //Is the requested field one of the racialized group Qs
        bool isIndigenousField = fs.Any(f => f != null && f.FieldKey == fieldKey);

        // Stays false when no field in the group holds "1", so the requested field, in or out of
        // the group, is returned enabled with statusActive.
        bool disabled = false;
        if (f1 != null)
        {
            // isIndigenousField here tests membership in the three racialized-group keys, not the
            // indigenous ones. A requested key in the group is disabled unless it is the first
            // field found holding "1".
            if (isIndigenousField)
            {
                //if first positive field is not the request field, it's disabled.
                disabled = f1.FieldKey != fieldKey;
            }
            else
            {
                // Any key outside the group is disabled once one of FK300344, FK300345 or FK300346
                // holds "1".
                disabled = true;
            }
        }
        // Values are never cleared on this path. Disabled fields are returned with status None,
        // and enabled fields carry SystemRequire or None, decided by FK300113.
        return new cStateResult(fieldKey, 1, disabled ? eFieldEnabled.Disable : eFieldEnabled.Enable, disabled ? eFieldStatus.None : statusActive,
                clearValue: false);
    }

    #endregion

}
