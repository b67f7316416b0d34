/*
 * Declares an abstract base for edit-rule classes. Most of it is a long run of abstract void
 * members, each taking an IMessages and an IModule, and a few also an int occurrenceNumber;
 * derived classes in the same assembly must implement them. The base stores no state. Four
 * protected virtual helpers hold shared checks. Each returns early when module.Fields lacks the
 * key; otherwise it reads a field element, builds a message key from a fixed prefix plus
 * FieldDetail.CIHI_ID, and records either messages.Create or messages.AddNotApplicableMessageKey
 * under that key.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess.Cache.LookUps;

// ReSharper disable InconsistentNaming

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Being abstract, this class is never instantiated itself. Its internal constructor means only
    /// types in this assembly, or ones granted access to its internals, can derive from it. A
    /// concrete subclass compiles only once it overrides every abstract member below.
    /// </summary>
    public abstract class IRRS_LTC_EditMethodsBase
    {
        /// <summary>
        /// Every abstract member is a void method, so a rule's outcome shows only in what its
        /// override writes to messages or changes on module. The order of declarations in this
        /// class sets no order of execution.
        /// </summary>
        public abstract void SubmitFirstAssessmentEncounterID(IMessages messages, IModule module);

        /// <summary>
        /// The Discharge trio here and the Tracking trio below are six separate abstract members;
        /// overriding one satisfies none of the others.
        /// </summary>
        public abstract void DischargeFirstAssessmentLink(IMessages messages, IModule module);
        public abstract void DischargeRegularAssessmentLink(IMessages messages, IModule module);
        public abstract void DischargeReturnAssessmentLink(IMessages messages, IModule module);

        public abstract void TrackingFirstAssessmentLink(IMessages messages, IModule module);
        public abstract void TrackingRegularAssessmentLink(IMessages messages, IModule module);
        public abstract void TrackingReturnAssessmentLink(IMessages messages, IModule module);

        /// <summary>
        /// Three members share the Sex_A2a prefix and differ only by suffix, and each is its own
        /// override point. Check_MaximumLength near the end of this class is the shown helper that
        /// takes a field key and a limit.
        /// </summary>
        public abstract void Sex_A2a_Length(IMessages messages, IModule module);
        public abstract void Sex_A2a_ValidValues(IMessages messages, IModule module);
        public abstract void Sex_A2a_0252(IMessages messages, IModule module);

        /// <summary>
        /// GenderId_A2b members differ from GenderID_Text_A2c_length below in letter case as well
        /// as suffix. C# identifiers are case-sensitive, so GenderId and GenderID name distinct
        /// members.
        /// </summary>
        public abstract void GenderId_A2b_ValidValues(IMessages messages, IModule module);
        public abstract void GenderId_A2b_Length(IMessages messages, IModule module);

        public abstract void GenderID_Text_A2c_length(IMessages messages, IModule module);

        /// <summary>
        /// BirthDate_A3_IsValid, BirthDate_A3_0003, BirthDate_A3_LORLANIX_Date, Birthdate_A3_0009
        /// and Birthdate_A3_0176 are all separate members. The last two use a lower-case d, so a
        /// case-sensitive search for one spelling misses the other.
        /// </summary>
        public abstract void BirthDate_A3_IsValid(IMessages messages, IModule module);

        public abstract void MaritalStatus_A4_ValidValues(IMessages messages, IModule module);

        /// <summary>
        /// HealthcareIdentificationNumber has members spread through the class: ValidValues here,
        /// an iA5a Length member, a numbered A5a run and an 0187 member further down. Each must be
        /// overridden on its own.
        /// </summary>
        public abstract void HealthcareIdentificationNumber_A5a_ValidValues(IMessages messages, IModule module);

        public abstract void ProvIssuingHCN_A5b_ValidValues(IMessages messages, IModule module);

        public abstract void CaseRecordNum_A5c_Length(IMessages messages, IModule module);

        /// <summary>
        /// These two Length members take no limit argument, so any length an override enforces is
        /// fixed inside the override, for instance as the maxLength it passes to
        /// Check_MaximumLength.
        /// </summary>
        public abstract void FacilityNumber_A6_Length(IMessages messages, IModule module);
        public abstract void SiteIdentifier_cihiA6b_Length(IMessages messages, IModule module);

        /// <summary>
        /// The RFP run from A7a to A7k has eleven members with identical signatures.
        /// ResponsibilityForPayment_A7a_A7k_0276 and ResponsibilityForPaymentUnknown_A7k_0328
        /// further down are further distinct members that reuse these letters.
        /// </summary>
        public abstract void RFP_Prov_This_A7a_ValidValues(IMessages messages, IModule module);
        public abstract void RFP_Prov_OTH_A7b_ValidValues(IMessages messages, IModule module);
        public abstract void RFP_Fed_VAC_A7c_ValidValues(IMessages messages, IModule module);
        public abstract void RFP_Fed_FNH_A7d_ValidValues(IMessages messages, IModule module);
        public abstract void RFP_Fed_OTH_A7e_ValidValues(IMessages messages, IModule module);
        public abstract void RFP_WCBWSIB_A7f_ValidValues(IMessages messages, IModule module);
        public abstract void RFP_CanRes_InsurPay_A7g_ValidValues(IMessages messages, IModule module);
        public abstract void RFP_CanRes_PublicTrustee_A7h_ValidValues(IMessages messages, IModule module);
        public abstract void RFP_CanRes_SelfPay_A7i_ValidValues(IMessages messages, IModule module);
        public abstract void RFP_OthCntry_SelfPay_A7j_ValidValues(IMessages messages, IModule module);
        public abstract void RFP_Unknown_A7k_ValidValues(IMessages messages, IModule module);

        public abstract void PriorLivingArr_B7_ValidValues(IMessages messages, IModule module);

        public abstract void TimeSinceHospStay_A11_ValidValues(IMessages messages, IModule module);

        /// <summary>
        /// GoalsOfCarePrimary_A10 and ExpressedGoalsOfCare_Text_A10a also have members in the 0382,
        /// 0405 and 0408 groups near the end of the abstract list.
        /// </summary>
        public abstract void GoalsOfCarePrimary_A10_Length(IMessages messages, IModule module);
        public abstract void ExpressedGoalsOfCare_Text_A10a_Length(IMessages messages, IModule module);

        /// <summary>
        /// With only messages and module as inputs, an override such as this one must read any
        /// field it compares against from module itself.
        /// </summary>
        public abstract void PrivatePayFlag_AD1_ValidValues(IMessages messages, IModule module);

        /// <summary>
        /// BedType_AD2 has both a ValidValues and a Length member. The two overrides are
        /// independent, and nothing in this class makes one run before the other.
        /// </summary>
        public abstract void BedType_AD2_ValidValues(IMessages messages, IModule module);
        public abstract void BedType_AD2_Length(IMessages messages, IModule module);

        public abstract void Unit_MisFuncCentreCode_AD3_ValidValues(IMessages messages, IModule module);

        public abstract void ProgramType_AD4a_Length(IMessages messages, IModule module);

        /// <summary>
        /// These two use the prefix AdmittedFromFacilityNum, while the numbered B5b members later
        /// use AdmittedFromFacilityNumber; both prefixes need overrides.
        /// </summary>
        public abstract void AdmittedFromFacilityNum_B5b_001(IMessages messages, IModule module);
        public abstract void AdmittedFromFacilityNum_B5b_Length(IMessages messages, IModule module);

        /// <summary>
        /// DischargeToFacilityNumber_R4 members appear here and again with suffixes 0088, 0337,
        /// 0347, 0382, 0405 and 0408 below.
        /// </summary>
        public abstract void DischargeToFacilityNumber_R4_0001(IMessages messages, IModule module);
        public abstract void DischargeToFacilityNumber_R4_Length(IMessages messages, IModule module);

        /// <summary>
        /// ProgramType_AD4a_0001 sits apart from ProgramType_AD4a_Length above and the 0226 and
        /// 0381 members below. Declaration position carries no grouping meaning for the compiler.
        /// </summary>
        public abstract void ProgramType_AD4a_0001(IMessages messages, IModule module);
        public abstract void CaseRecordNumber_A5c_0001(IMessages messages, IModule module);

        /// <summary>
        /// Several date fields share the suffixes InvalidDate, LORLANIX_Date and 0003. The base
        /// offers no shared date helper, so each override does its own date handling from the
        /// values it reads off module.
        /// </summary>
        public abstract void ProgramTypeStartDate_AD4b_LORLANIX_Date(IMessages messages, IModule module);
        public abstract void ProgramTypeStartDate_AD4b_0003(IMessages messages, IModule module);

        /// <summary>
        /// ProgramTypeEndDate_AD4c_InvalidDate here and ProgramTypeEndDate_cihiAD4c_LORLANIX_Date
        /// further down carry different field tags in their names, and both are required overrides.
        /// </summary>
        public abstract void ProgramTypeEndDate_AD4c_InvalidDate(IMessages messages, IModule module);
        public abstract void ProgramTypeEndDate_AD4c_0003(IMessages messages, IModule module);

        /// <summary>
        /// ReturnDate_A12 has three members here, plus 0149, 0062, 0069 and 0339 later.
        /// DateStayBegan_B2 and LastDayOfStay_R1 reuse some of the same numbers, yet each is a
        /// separate member.
        /// </summary>
        public abstract void ReturnDate_A12_InvalidDate(IMessages messages, IModule module);
        public abstract void ReturnDate_A12_LORLANIX_Date(IMessages messages, IModule module);
        public abstract void ReturnDate_A12_0003(IMessages messages, IModule module);

        public abstract void ClientTransferEffectiveDate_cihiCT1_0003(IMessages messages,
            IModule module);

        /// <summary>
        /// These share the 0003 suffix with the AD4b, AD4c, A12, CT1, B2 and R1 members. They are
        /// independent overrides with no common helper in this class.
        /// </summary>
        public abstract void BirthDate_A3_0003(IMessages messages, IModule module);
        public abstract void AssessmentReferenceDate_A9_0003(IMessages messages, IModule module);

        /// <summary>
        /// ControlOverMoveToLTC_B1 and DateStayBegan_B2_0003 are both plain two-argument members;
        /// the B2 field has several more members declared further down.
        /// </summary>
        public abstract void ControlOverMoveToLTC_B1_ValidValues(IMessages messages, IModule module);
        public abstract void DateStayBegan_B2_0003(IMessages messages, IModule module);

        /// <summary>
        /// These three and PrimaryLanguage_B4 use the singular suffix ValidValue, as do the K2, K3,
        /// K4, B5c and B11 members, so a name search for ValidValues skips them.
        /// </summary>
        public abstract void IndiginousIdentity_B3a_ValidValue(IMessages messages, IModule module);
        public abstract void IndiginousIdentity_B3b_ValidValue(IMessages messages, IModule module);
        public abstract void IndiginousIdentity_B3c_ValidValue(IMessages messages, IModule module);
        public abstract void PrimaryLanguage_B4_ValidValue(IMessages messages, IModule module);

        /// <summary>
        /// LastDayOfStay_R1 also has members numbered 0052, 0069 and 0370 later in the list.
        /// </summary>
        public abstract void LastDayOfStay_R1_0003(IMessages messages, IModule module);

        /// <summary>
        /// DateAssessmentSignedAsComplete has four members: three tagged S2 and one tagged
        /// iU2_0003. All share the plain two-argument signature.
        /// </summary>
        public abstract void DateAssessmentSignedAsComplete_S2_InvalidDate(IMessages messages,
            IModule module);

        public abstract void DateAssessmentSignedAsComplete_S2_LORLANIX_Date(IMessages messages,
            IModule module);

        public abstract void DateAssessmentSignedAsComplete_iU2_0003(IMessages messages, IModule module);

        public abstract void BirthDate_A3_LORLANIX_Date(IMessages messages, IModule module);
        /// <summary>
        /// Birthdate_A3_0009 uses the lower-case spelling noted above and so is not found by a
        /// case-sensitive search for BirthDate.
        /// </summary>
        public abstract void Birthdate_A3_0009(IMessages messages, IModule module);

        /// <summary>
        /// This member uses an iA5a tag, while the numbered run below uses A5a. That run covers
        /// every number from 0012 through 0025, fourteen members in all.
        /// </summary>
        public abstract void HealthcareIdentificationNumber_iA5a_Length(IMessages messages,
            IModule module);

        public abstract void HealthcareIdentificationNumber_A5a_0012(IMessages messages,
            IModule module);

        public abstract void HealthcareIdentificationNumber_A5a_0013(IMessages messages,
            IModule module);

        public abstract void HealthcareIdentificationNumber_A5a_0014(IMessages messages,
            IModule module);

        public abstract void HealthcareIdentificationNumber_A5a_0015(IMessages messages,
            IModule module);

        public abstract void HealthcareIdentificationNumber_A5a_0016(IMessages messages,
            IModule module);

        public abstract void HealthcareIdentificationNumber_A5a_0017(IMessages messages,
            IModule module);

        public abstract void HealthcareIdentificationNumber_A5a_0018(IMessages messages,
            IModule module);

        public abstract void HealthcareIdentificationNumber_A5a_0019(IMessages messages,
            IModule module);

        public abstract void HealthcareIdentificationNumber_A5a_0020(IMessages messages,
            IModule module);

        public abstract void HealthcareIdentificationNumber_A5a_0021(IMessages messages,
            IModule module);

        public abstract void HealthcareIdentificationNumber_A5a_0022(IMessages messages,
            IModule module);

        public abstract void HealthcareIdentificationNumber_A5a_0023(IMessages messages,
            IModule module);

        public abstract void HealthcareIdentificationNumber_A5a_0024(IMessages messages,
            IModule module);

        public abstract void HealthcareIdentificationNumber_A5a_0025(IMessages messages,
            IModule module);

        /// <summary>
        /// PostalCode_B6_IRRS_0026 is the only abstract member whose name embeds IRRS_, the same
        /// prefix the helpers below use for message keys such as IRRS_0_1_ and IRRS_0405_.
        /// </summary>
        public abstract void PostalCode_B6_IRRS_0026(IMessages messages, IModule module);

        /// <summary>
        /// Six RH members cover B8a to B8f and are declared out of letter order, with B8e before
        /// B8c. Only the names tie them to letters.
        /// </summary>
        public abstract void RH_ResidentialCareLongTermCareHome_B8a_ValidValues(IMessages messages,
            IModule module);

        public abstract void RH_BoardAndCareHome_AssistedLiving_B8b_ValidValues(IMessages messages,
            IModule module);

        public abstract void RH_PsychiatricHospitalOrUnit_B8d_ValidValues(IMessages messages,
            IModule module);

        public abstract void RH_SettingForPersonsWithIntellectualDisability_B8e_ValidValues(
            IMessages messages, IModule module);

        public abstract void RH_MentalHealthResidence_PsychiatricGroupHome_B8c_ValidValues(
            IMessages messages, IModule module);

        public abstract void RH_ContinuingCareHospital_Unit_B8f_ValidValues(IMessages messages,
            IModule module);

        /// <summary>
        /// HistoryOfMentalIllness_B9 and InterpreterNeeded_PrimLang_B10 follow the same
        /// two-argument ValidValues shape as the surrounding members.
        /// </summary>
        public abstract void HistoryOfMentalIllness_B9_ValidValues(IMessages messages, IModule module);
        public abstract void InterpreterNeeded_PrimLang_B10_ValidValues(IMessages messages, IModule module);

        /// <summary>
        /// DailyDecisionMaking_C1 also has members numbered 0320 and 0321 near the end of the
        /// abstract list.
        /// </summary>
        public abstract void DailyDecisionMaking_C1_ValidValues(IMessages messages, IModule module);

        /// <summary>
        /// The four C2 memory members are separate overrides; none receives another's result.
        /// </summary>
        public abstract void ShortTermMemory_C2a_ValidValues(IMessages messages, IModule module);
        public abstract void LongTermMemory_C2b_ValidValues(IMessages messages, IModule module);
        public abstract void ProceduralMemory_C2c_ValidValues(IMessages messages, IModule module);
        public abstract void SituationalMemory_C2d_ValidValues(IMessages messages, IModule module);

        /// <summary>
        /// The C3 trio and the C4 and C5 members below follow the same shape, and any cross-field
        /// rule among them must read the other fields from module.
        /// </summary>
        public abstract void EasilyDistracted_C3a_ValidValues(IMessages messages, IModule module);
        public abstract void DisorgSpeechEpisodes_C3b_ValidValues(IMessages messages, IModule module);
        public abstract void MentalFuncVaries_C3c_ValidValues(IMessages messages, IModule module);

        public abstract void AcuteMentalStatusChange_C4_ValidValues(IMessages messages, IModule module);
        public abstract void ChangeInDecisionMaking_C5_ValidValues(IMessages messages, IModule module);

        /// <summary>
        /// The D1 to D4 members cover communication, hearing and vision fields, each with its own
        /// override.
        /// </summary>
        public abstract void MakingSelfUnderstood_D1_ValidValues(IMessages messages, IModule module);
        public abstract void AbilityToUnderstandOthers_D2_ValidValues(IMessages messages, IModule module);

        public abstract void Hearing_D3a_ValidValues(IMessages messages, IModule module);
        public abstract void HearingAidUsed_D3b_ValidValues(IMessages messages, IModule module);
        public abstract void Vision_AdequateLight_D4a_ValidValues(IMessages messages, IModule module);
        public abstract void Vision_ApplianceUsed_D4b_ValidValues(IMessages messages, IModule module);

        /// <summary>
        /// The E1 run from E1a to E1k has eleven members, several with their signatures wrapped
        /// onto a second line.
        /// </summary>
        public abstract void MadeNegativeStatements_E1a_ValidValues(IMessages messages, IModule module);
        public abstract void PersistentAngerSelfOrOthers_E1b_ValidValues(IMessages messages,
            IModule module);

        public abstract void UnrealisticFears_E1c_ValidValues(IMessages messages, IModule module);
        public abstract void RepetitiveHealthComplaints_E1d_ValidValues(IMessages messages, IModule module);
        public abstract void RepetitiveAnxiousComplaints_E1e_ValidValues(IMessages messages,
            IModule module);

        public abstract void SadPainedOrWorriedFacialExpr_E1f_ValidValues(IMessages messages,
            IModule module);

        public abstract void CryingTearfulness_E1g_ValidValues(IMessages messages, IModule module);
        public abstract void RecurrentStatementsTerrible_E1h_ValidValues(IMessages messages, IModule module);
        public abstract void WithdrawalFromActivities_E1i_ValidValues(IMessages messages, IModule module);
        public abstract void ReducedSocialInteractions_E1j_ValidValues(IMessages messages, IModule module);
        public abstract void LackPleasureExpr_E1k_ValidValues(IMessages messages, IModule module);

        /// <summary>
        /// The E2 trio and the six E3 members below are each independent two-argument overrides.
        /// </summary>
        public abstract void SelfRep_LittleInterest_E2a_ValidValues(IMessages messages, IModule module);
        public abstract void SelfRep_Anxious_E2b_ValidValues(IMessages messages, IModule module);
        public abstract void SelfRep_SadDepressed_E2c_ValidValues(IMessages messages, IModule module);

        public abstract void Wandering_E3a_ValidValues(IMessages messages, IModule module);
        public abstract void VerbalAbuse_E3b_ValidValues(IMessages messages, IModule module);
        public abstract void PhysicalAbuse_E3c_ValidValues(IMessages messages, IModule module);
        public abstract void SociallyInappropriate_E3d_ValidValues(IMessages messages, IModule module);
        public abstract void InappropriateSexualBehav_E3e_ValidValues(IMessages messages, IModule module);
        public abstract void ResistsCare_E3f_ValidValues(IMessages messages, IModule module);

        /// <summary>
        /// The F1 trio starts the F section, which runs through F5c.
        /// </summary>
        public abstract void SocRel_ParticipateLongstandingAct_F1a_ValidValues(IMessages messages,
            IModule module);

        public abstract void SocRel_VisitFromFamily_F1b_ValidValues(IMessages messages, IModule module);

        public abstract void SocRel_OtherInteractionFamily_F1c_ValidValues(IMessages messages,
            IModule module);

        /// <summary>
        /// F2a to F2g are seven members with identical signatures.
        /// </summary>
        public abstract void AtEase_Interacting_F2a_ValidValues(IMessages messages, IModule module);
        public abstract void AtEase_PlannedActivities_F2b_ValidValues(IMessages messages, IModule module);
        public abstract void AcceptsInvitations_F2c_ValidValues(IMessages messages, IModule module);
        public abstract void Involvement_FacilityComm_F2d_ValidValues(IMessages messages, IModule module);
        public abstract void InitiatesInteractionsWithOthers_F2e_ValidValues(IMessages messages,
            IModule module);

        public abstract void PositiveInteractionsInitiatedByOthers_F2f_ValidValues(IMessages messages,
            IModule module);

        public abstract void AdjustsEasilyChangeInRoutine_F2g_ValidValues(IMessages messages,
            IModule module);

        /// <summary>
        /// Lonely_F3d_ValidValues and FamilyOrFriendsOverwhelmed_F3d_ValidValues both carry the tag
        /// F3d, yet they are different members with separate overrides.
        /// </summary>
        public abstract void Conflict_OtherRecipients_F3a_ValidValues(IMessages messages, IModule module);
        public abstract void Conflict_WithStaff_F3b_ValidValues(IMessages messages, IModule module);
        public abstract void StaffFrustration_F3c_ValidValues(IMessages messages, IModule module);
        public abstract void FamilyOrFriendsOverwhelmed_F3d_ValidValues(IMessages messages, IModule module);
        public abstract void Lonely_F3d_ValidValues(IMessages messages, IModule module);
        public abstract void MajorLifeStressors_F4_ValidValues(IMessages messages, IModule module);
        public abstract void PositiveOutlook_F5a_ValidValues(IMessages messages, IModule module);
        public abstract void FindsMeaningInDailyLife_F5b_ValidValues(IMessages messages, IModule module);

        public abstract void SupportiveFamilyRel_F5c_ValidValues(IMessages messages, IModule module);

        /// <summary>
        /// G1a to G1j are ten members with identical signatures.
        /// </summary>
        public abstract void Bathing_G1a_ValidValues(IMessages messages, IModule module);
        public abstract void PersonalHygiene_G1b_ValidValues(IMessages messages, IModule module);
        public abstract void DressingUpperBody_G1c_ValidValues(IMessages messages, IModule module);
        public abstract void DressingLowerBody_G1d_ValidValues(IMessages messages, IModule module);
        public abstract void Walking_G1e_ValidValues(IMessages messages, IModule module);
        public abstract void Locomotion_G1f_ValidValues(IMessages messages, IModule module);
        public abstract void TransferToilet_G1g_ValidValues(IMessages messages, IModule module);
        public abstract void ToiletUse_G1h_ValidValues(IMessages messages, IModule module);
        public abstract void BedMobility_G1i_ValidValues(IMessages messages, IModule module);
        public abstract void Eating_G1j_ValidValues(IMessages messages, IModule module);

        /// <summary>
        /// G2a, G2c and G2d appear here. TimedWalk_G2b_0295 and the PrimaryModeOfLocomotion_G2a
        /// members come later under other prefixes.
        /// </summary>
        public abstract void PrimaryLocomotionMode_G2a_ValidValues(IMessages messages, IModule module);
        public abstract void Dist_Walked_G2c_ValidValues(IMessages messages, IModule module);
        public abstract void Dist_WheeledSelf_G2d_ValidValues(IMessages messages, IModule module);

        /// <summary>
        /// The G3, G4 and G5 members below are separate two-argument overrides.
        /// </summary>
        public abstract void TotalHours_Exercise_G3a_ValidValues(IMessages messages, IModule module);
        public abstract void ActivityLevel_OutDays_G3b_ValidValues(IMessages messages, IModule module);

        public abstract void SelfBelief_G4a_ValidValues(IMessages messages, IModule module);
        public abstract void ProfBelief_G4b_ValidValues(IMessages messages, IModule module);

        public abstract void ChangeInADLStatus_G5_ValidValues(IMessages messages, IModule module);

        /// <summary>
        /// The four H members here are joined by Ostomy_H4_0079 further down.
        /// </summary>
        public abstract void BladderContinence_H1_ValidValues(IMessages messages, IModule module);
        public abstract void UrinaryCollectionDevice_H2_ValidValues(IMessages messages, IModule module);
        public abstract void BowelContinence_H3_ValidValues(IMessages messages, IModule module);
        public abstract void Ostomy_H4_ValidValues(IMessages messages, IModule module);

        /// <summary>
        /// HipFracture has both an I1a and an I1b member. The I1 run continues through I1u,
        /// twenty-one members in all.
        /// </summary>
        public abstract void HipFracture_I1a_ValidValues(IMessages messages, IModule module);
        public abstract void HipFracture_I1b_ValidValues(IMessages messages, IModule module);
        public abstract void Alzheimers_I1c_ValidValues(IMessages messages, IModule module);
        public abstract void OtherDementia_I1d_ValidValues(IMessages messages, IModule module);
        public abstract void Hemiplegia_I1e_ValidValues(IMessages messages, IModule module);
        public abstract void MultipleSclerosis_I1f_ValidValues(IMessages messages, IModule module);
        public abstract void Paraplegia_I1g_ValidValues(IMessages messages, IModule module);
        public abstract void Parkinsons_I1h_ValidValues(IMessages messages, IModule module);
        public abstract void Quadriplegia_I1i_ValidValues(IMessages messages, IModule module);
        public abstract void StrokeCVA_I1j_ValidValues(IMessages messages, IModule module);
        public abstract void CoronaryHeartDisease_I1k_ValidValues(IMessages messages, IModule module);

        public abstract void ChronicObstructivePulmonaryDisease_I1l_ValidValues(IMessages messages,
            IModule module);

        public abstract void CongestiveHeartFailure_I1m_ValidValues(IMessages messages, IModule module);
        public abstract void Anxiety_I1n_ValidValues(IMessages messages, IModule module);
        public abstract void Bipolar_I1o_ValidValues(IMessages messages, IModule module);
        public abstract void Depression_I1p_ValidValues(IMessages messages, IModule module);
        public abstract void Schizophrenia_I1q_ValidValues(IMessages messages, IModule module);
        public abstract void Pneumonia_I1r_ValidValues(IMessages messages, IModule module);
        public abstract void UrinaryTractInfection_I1s_ValidValues(IMessages messages, IModule module);
        public abstract void Cancer_I1t_ValidValues(IMessages messages, IModule module);
        public abstract void DiabetesMellitus_I1u_ValidValues(IMessages messages, IModule module);

        /// <summary>
        /// This is one of the few members with an occurrenceNumber parameter, so the caller names
        /// which repeat of a multi-valued field to check. Check_ValidValue_0_1 and its ASKU variant
        /// accept that number as occurrence, but Check_MaximumLength and Check_IRRS_0405 always
        /// read occurrence 1.
        /// </summary>
        public abstract void DiseaseDx_ICD10CA_i2abb_ValidValues(IMessages messages, IModule module,
            int occurrenceNumber);

        /// <summary>
        /// Falls_Last30, Falls_31_90 and Falls_91_180 are three separate J1 members.
        /// </summary>
        public abstract void Falls_Last30_J1a_ValidValues(IMessages messages, IModule module);
        public abstract void Falls_31_90_J1b_ValidValues(IMessages messages, IModule module);
        public abstract void Falls_91_180_J1c_ValidValues(IMessages messages, IModule module);

        /// <summary>
        /// J2a to J2u are twenty-one members with identical signatures.
        /// </summary>
        public abstract void Difficulty_Standing_J2a_ValidValues(IMessages messages, IModule module);
        public abstract void Difficulty_TurningAround_J2b_ValidValues(IMessages messages, IModule module);
        public abstract void Dizziness_J2c_ValidValues(IMessages messages, IModule module);
        public abstract void UnsteadyGait_J2d_ValidValues(IMessages messages, IModule module);
        public abstract void ChestPain_J2e_ValidValues(IMessages messages, IModule module);
        public abstract void Difficulty_ClearingAirway_J2f_ValidValues(IMessages messages, IModule module);
        public abstract void AbnormalThought_J2g_ValidValues(IMessages messages, IModule module);
        public abstract void Delusions_J2h_ValidValues(IMessages messages, IModule module);
        public abstract void Hallucinations_J2i_ValidValues(IMessages messages, IModule module);
        public abstract void Aphasia_J2j_ValidValues(IMessages messages, IModule module);
        public abstract void AcidReflux_J2k_ValidValues(IMessages messages, IModule module);
        public abstract void Constipation_J2l_ValidValues(IMessages messages, IModule module);
        public abstract void Diarrhea_J2m_ValidValues(IMessages messages, IModule module);
        public abstract void Vomiting_J2n_ValidValues(IMessages messages, IModule module);
        public abstract void Difficulty_Sleep_J2o_ValidValues(IMessages messages, IModule module);
        public abstract void TooMuchSleep_J2p_ValidValues(IMessages messages, IModule module);
        public abstract void Aspiration_J2q_ValidValues(IMessages messages, IModule module);
        public abstract void Fever_J2r_ValidValues(IMessages messages, IModule module);
        public abstract void GI_or_GU_Bleeding_J2s_ValidValues(IMessages messages, IModule module);
        public abstract void PoorHygiene_J2t_ValidValues(IMessages messages, IModule module);
        public abstract void PeripheralEdema_J2u_ValidValues(IMessages messages, IModule module);

        /// <summary>
        /// The J3 to J8 members follow; the J5 pain members also have numbered counterparts near
        /// the end of the abstract list.
        /// </summary>
        public abstract void Dyspnea_J3_ValidValues(IMessages messages, IModule module);
        public abstract void Fatigue_J4_ValidValues(IMessages messages, IModule module);
        public abstract void Pain_Frequency_J5a_ValidValues(IMessages messages, IModule module);
        public abstract void Pain_Intensity_J5b_ValidValues(IMessages messages, IModule module);
        public abstract void Pain_Consistency_J5c_ValidValues(IMessages messages, IModule module);
        public abstract void Pain_Breakthrough_J5d_ValidValues(IMessages messages, IModule module);
        public abstract void Pain_Control_J5e_ValidValues(IMessages messages, IModule module);
        public abstract void Cond_Dx_Unstable_J6a_ValidValues(IMessages messages, IModule module);
        public abstract void AcuteEpisodeOrFlareUp_J6b_ValidValues(IMessages messages, IModule module);
        public abstract void EndStageDisease_J6c_ValidValues(IMessages messages, IModule module);
        public abstract void SelfReportedHealth_J7_ValidValues(IMessages messages, IModule module);
        public abstract void SmokesTobaccoDaily_J8a_ValidValues(IMessages messages, IModule module);
        public abstract void Alcohol_J8b_ValidValues(IMessages messages, IModule module);

        /// <summary>
        /// Height_K1a and Weight_K1b are separate overrides, so anything derived from both fields
        /// needs one of them, or another member, to read the other from module.
        /// </summary>
        public abstract void Height_K1a_ValidValues(IMessages messages, IModule module);
        public abstract void Weight_K1b_ValidValues(IMessages messages, IModule module);

        /// <summary>
        /// DateAssessmentSignedAsComplete_S2_0029 is declared far from the other S2 members.
        /// </summary>
        public abstract void DateAssessmentSignedAsComplete_S2_0029(IMessages messages, IModule module);

        /// <summary>
        /// These use the short prefix AssessRefDate, while other A9 members use
        /// AssessmentReferenceDate.
        /// </summary>
        public abstract void AssessRefDate_A9_0033(IMessages messages, IModule module);
        public abstract void AssessRefDate_A9_0034(IMessages messages, IModule module);
        public abstract void AssessRefDate_A9_0035(IMessages messages, IModule module);

        /// <summary>
        /// GenderId_A2b_0039 shares the GenderId spelling used by the A2b members above.
        /// </summary>
        public abstract void GenderId_A2b_0039(IMessages messages, IModule module);

        public abstract void DateStayBegan_B2_0044(IMessages messages, IModule module);

        /// <summary>
        /// DiseaseDx_ICD10CA_I2ab_0048 and 0049 take no occurrence number, unlike
        /// DiseaseDx_ICD10CA_i2abb_ValidValues above, so any handling of several repeats is left to
        /// the override.
        /// </summary>
        public abstract void DiseaseDx_ICD10CA_I2ab_0048(IMessages messages, IModule module);
        public abstract void DiseaseDx_ICD10CA_I2ab_0049(IMessages messages, IModule module);

        public abstract void LastDayOfStay_R1_0052(IMessages messages, IModule module);

        /// <summary>
        /// AssessmentType_InvalidValue_A8 puts the field tag last, unlike the four numbered A8
        /// members below.
        /// </summary>
        public abstract void AssessmentType_InvalidValue_A8(IMessages messages, IModule module);

        public abstract void AssessmentType_A8_0057(IMessages messages, IModule module);
        public abstract void AssessmentType_A8_0058(IMessages messages, IModule module);
        public abstract void AssessmentType_A8_0062(IMessages messages, IModule module);
        public abstract void AssessmentType_A8_0063(IMessages messages, IModule module);

        /// <summary>
        /// The A9 date members here and the 0071, 0073 and 0260 members are each independent
        /// overrides.
        /// </summary>
        public abstract void AssessmentReferenceDate_A9_InvalidDate(IMessages messages, IModule module);
        public abstract void AssessmentReferenceDate_A9_LORLANIX_Date(IMessages messages, IModule module);

        public abstract void AssessmentReferenceDate_A9_0071(IMessages messages, IModule module);
        public abstract void AssessmentReferenceDate_A9_0073(IMessages messages, IModule module);

        public abstract void Ostomy_H4_0079(IMessages messages, IModule module);

        /// <summary>
        /// These B5b members use the longer AdmittedFromFacilityNumber prefix.
        /// </summary>
        public abstract void AdmittedFromFacilityNumber_B5b_0080(IMessages messages, IModule module);
        public abstract void AdmittedFromFacilityNumber_B5b_0081(IMessages messages, IModule module);

        /// <summary>
        /// K2a to K2f are six members using the singular ValidValue suffix.
        /// </summary>
        public abstract void WeightLoss_K2a_ValidValue(IMessages messages, IModule module);
        public abstract void Dehydrated_K2b_ValidValue(IMessages messages, IModule module);
        public abstract void FluidIntake_K2c_ValidValue(IMessages messages, IModule module);
        public abstract void FluidOutput_K2d_ValidValue(IMessages messages, IModule module);
        public abstract void DecreaseInFoodOrFluid_K2e_ValidValue(IMessages messages, IModule module);
        public abstract void AteOneOrFewerMeals_K2f_ValidValue(IMessages messages, IModule module);

        public abstract void ModeOfNutritionalIntake_K3_ValidValue(IMessages messages, IModule module);

        /// <summary>
        /// ParenteralIntake_K4_0083 is declared before ModeOfNutritionalIntake_K3_0084. Declaration
        /// order does not affect when either runs.
        /// </summary>
        public abstract void ParenteralIntake_K4_ValidValue(IMessages messages, IModule module);
        public abstract void ParenteralIntake_K4_0083(IMessages messages, IModule module);
        public abstract void ModeOfNutritionalIntake_K3_0084(IMessages messages, IModule module);

        /// <summary>
        /// K5a to K5f are six members with identical signatures.
        /// </summary>
        public abstract void WearsDenture_K5a_ValidValues(IMessages messages, IModule module);
        public abstract void BrokenTeeth_K5b_ValidValues(IMessages messages, IModule module);
        public abstract void ReportsMouthFacialPain_K5c_ValidValues(IMessages messages, IModule module);
        public abstract void ReportsDryMouth_K5d_ValidValues(IMessages messages, IModule module);
        public abstract void ReportsDifficultyChewing_K5e_ValidValues(IMessages messages, IModule module);
        public abstract void GumInflammation_K5f_ValidValues(IMessages messages, IModule module);

        /// <summary>
        /// L1 to L7 are seven skin and foot members.
        /// </summary>
        public abstract void MostSeverePressureUlcer_L1_ValidValues(IMessages messages, IModule module);
        public abstract void PriorPressureUlcer_L2_ValidValues(IMessages messages, IModule module);
        public abstract void OtherSkinUlcer_L3_ValidValues(IMessages messages, IModule module);
        public abstract void MajorSkinProblems_L4_ValidValues(IMessages messages, IModule module);
        public abstract void SkinTearsOrCuts_L5_ValidValues(IMessages messages, IModule module);
        public abstract void OtherSkinCondition_L6_ValidValues(IMessages messages, IModule module);
        public abstract void FootProblems_L7_ValidValues(IMessages messages, IModule module);

        public abstract void TimeInvolvedActivities_M1_ValidValues(IMessages messages, IModule module);

        /// <summary>
        /// M2a to M2p are sixteen members with identical signatures.
        /// </summary>
        public abstract void CardsGamesPuzzles_M2a_ValidValues(IMessages messages, IModule module);
        public abstract void ComputerActivity_M2b_ValidValues(IMessages messages, IModule module);
        public abstract void ConversingTalkingOnPhone_M2c_ValidValues(IMessages messages, IModule module);
        public abstract void CraftsOrArts_M2d_ValidValues(IMessages messages, IModule module);
        public abstract void Dancing_M2e_ValidValues(IMessages messages, IModule module);
        public abstract void ReminiscingAboutLife_M2f_ValidValues(IMessages messages, IModule module);
        public abstract void ExerciseOrSports_M2g_ValidValues(IMessages messages, IModule module);
        public abstract void GardeningOrPlants_M2h_ValidValues(IMessages messages, IModule module);
        public abstract void HelpingOthers_M2i_ValidValues(IMessages messages, IModule module);
        public abstract void MusicOrSinging_M2j_ValidValues(IMessages messages, IModule module);
        public abstract void Pets_M2k_ValidValues(IMessages messages, IModule module);
        public abstract void Reading_M2l_ValidValues(IMessages messages, IModule module);
        public abstract void SpiritualActivities_M2m_ValidValues(IMessages messages, IModule module);
        public abstract void TripsOrShopping_M2n_ValidValues(IMessages messages, IModule module);
        public abstract void WalkingOrWheelingOutdoors_M2o_ValidValues(IMessages messages, IModule module);
        public abstract void WatchingTvOrListeningToRadio_M2p_ValidValues(IMessages messages,
            IModule module);

        public abstract void TimeAsleepDuringDay_M3_ValidValues(IMessages messages, IModule module);

        /// <summary>
        /// HomeCareServicesScheduledAtDischarge_R3_0086 uses a different prefix from
        /// HomeCareScheduledAtDischarge_R3_ValidValues and _0323 further down, though all carry the
        /// R3 tag.
        /// </summary>
        public abstract void HomeCareServicesScheduledAtDischarge_R3_0086(IMessages messages,
            IModule module);

        public abstract void DischargeToFacilityNumber_R4_0088(IMessages messages, IModule module);

        public abstract void TimeAsleepDuringDay_M3_0110(IMessages messages, IModule module);

        /// <summary>
        /// ReturnDate_A12_0149 is one more member of the A12 set spread across the class.
        /// </summary>
        public abstract void ReturnDate_A12_0149(IMessages messages, IModule module);

        /// <summary>
        /// The N1 members take occurrenceNumber, so an override can forward it as the occurrence
        /// argument of Check_ValidValue_0_1 or its ASKU variant to check the matching repeat.
        /// </summary>
        public abstract void Dose_N1b1_ValidValues(IMessages messages, IModule module, int occurrenceNumber);

        public abstract void Unit_N1c1_ValidValues(IMessages messages, IModule module, int occurrenceNumber);

        public abstract void RouteOfAdministration_N1d1_ValidValues(IMessages messages, IModule module,
            int occurrenceNumber);

        public abstract void Frequency_N1e1_ValidValues(IMessages messages, IModule module,
            int occurrenceNumber);

        public abstract void PRN_N1f1_ValidValues(IMessages messages, IModule module, int occurrenceNumber);
        public abstract void DrugIdentificationNumber_N1g1_ValidValues(IMessages messages, IModule module, int occurrenceNumber);

        /// <summary>
        /// DrugIdentificationNumber_N1g1_0151 takes occurrenceNumber, while the 0382, 0405 and 0408
        /// members for the same field near the end do not.
        /// </summary>
        public abstract void DrugIdentificationNumber_N1g1_0151(IMessages messages, IModule module,
            int occurrenceNumber);

        /// <summary>
        /// The N2 to N10 members are plain two-argument overrides.
        /// </summary>
        public abstract void DrugAllergy_N2_ValidValues(IMessages messages, IModule module);

        public abstract void NumberOfMedications_N3_ValidValues(IMessages messages, IModule module);
        public abstract void NumOfHerbalNutritionalSup_N4_ValidValues(IMessages messages, IModule module);
        public abstract void RecentlyChangedMeds_N5_ValidValues(IMessages messages, IModule module);
        public abstract void SelfReportMedicationReview_N6_ValidValues(IMessages messages, IModule module);

        public abstract void AntipsychoticLast7Days_N7a_ValidValues(IMessages messages, IModule module);
        public abstract void AnxiolyticLast7Days_N7b_ValidValues(IMessages messages, IModule module);
        public abstract void AntidepressantLast7Days_N7c_ValidValues(IMessages messages, IModule module);
        public abstract void HypnoticLast7Days_N7d_ValidValues(IMessages messages, IModule module);

        public abstract void MedicationByDailyInjection_N8_ValidValues(IMessages messages, IModule module);
        public abstract void CannabisTimeSinceUse_N9_ValidValues(IMessages messages, IModule module);
        public abstract void MedicinalUseOfCannabis_N10_ValidValues(IMessages messages, IModule module);

        /// <summary>
        /// Mammogram_O1g is declared before InfluenzaVaccine_O1f. Mammogram_O1g_0322 near the end
        /// is a separate member for the same field.
        /// </summary>
        public abstract void BloodPressure_O1a_ValidValues(IMessages messages, IModule module);
        public abstract void Colonoscopy_O1b_ValidValues(IMessages messages, IModule module);
        public abstract void DentalExam_O1c_ValidValues(IMessages messages, IModule module);
        public abstract void EyeExam_O1d_ValidValues(IMessages messages, IModule module);
        public abstract void HearingExam_O1e_ValidValues(IMessages messages, IModule module);
        public abstract void Mammogram_O1g_ValidValues(IMessages messages, IModule module);
        public abstract void InfluenzaVaccine_O1f_ValidValues(IMessages messages, IModule module);
        public abstract void PneumovaxVaccine_O1h_ValidValues(IMessages messages, IModule module);

        /// <summary>
        /// O2a to O2n are fourteen members with identical signatures.
        /// </summary>
        public abstract void Chemotherapy_O2a_ValidValues(IMessages messages, IModule module);
        public abstract void Dialysis_O2b_ValidValues(IMessages messages, IModule module);
        public abstract void InfectionControlSegregation_O2c_ValidValues(IMessages messages, IModule module);
        public abstract void IvMedication_O2d_ValidValues(IMessages messages, IModule module);
        public abstract void OxygenTherapy_O2e_ValidValues(IMessages messages, IModule module);
        public abstract void Radiation_O2f_ValidValues(IMessages messages, IModule module);
        public abstract void Suctioning_O2g_ValidValues(IMessages messages, IModule module);
        public abstract void TracheostomyCare_O2h_ValidValues(IMessages messages, IModule module);
        public abstract void Transfusion_O2i_ValidValues(IMessages messages, IModule module);
        public abstract void Ventilator_O2j_ValidValues(IMessages messages, IModule module);
        public abstract void WoundCare_O2k_ValidValues(IMessages messages, IModule module);
        public abstract void SchedToiletingProg_O2l_ValidValues(IMessages messages, IModule module);
        public abstract void PalliativeCare_O2m_ValidValues(IMessages messages, IModule module);
        public abstract void TurningProgram_O2n_ValidValues(IMessages messages, IModule module);

        /// <summary>
        /// O3 has a Sched, Days and Minutes member for each of seven therapies, twenty-one in all.
        /// No signature lets one member see another's result, so a cross-field rule must read the
        /// other fields from module.
        /// </summary>
        public abstract void PhysTherapy_Sched_O3aa_ValidValues(IMessages messages, IModule module);
        public abstract void PhysTherapy_Days_O3ab_ValidValues(IMessages messages, IModule module);
        public abstract void PhysTherapy_Minutes_O3ac_ValidValues(IMessages messages, IModule module);
        public abstract void OccupationalTherapy_Sched_O3ba_ValidValues(IMessages messages, IModule module);
        public abstract void OccupationalTherapy_Days_O3bb_ValidValues(IMessages messages, IModule module);

        public abstract void OccupationalTherapy_Minutes_O3bc_ValidValues(IMessages messages,
            IModule module);

        public abstract void SpeechAudioTherapy_Sched_O3ca_ValidValues(IMessages messages, IModule module);
        public abstract void SpeechAudioTherapy_Days_O3cb_ValidValues(IMessages messages, IModule module);

        public abstract void SpeechAudioTherapy_Minutes_O3cc_ValidValues(IMessages messages,
            IModule module);

        public abstract void RespTherapy_Sched_O3da_ValidValues(IMessages messages, IModule module);
        public abstract void RespTherapy_Days_O3db_ValidValues(IMessages messages, IModule module);
        public abstract void RespTherapy_Minutes_O3dc_ValidValues(IMessages messages, IModule module);

        public abstract void FuncRehab_Sched_O3ea_ValidValues(IMessages messages, IModule module);
        public abstract void FuncRehab_Days_O3eb_ValidValues(IMessages messages, IModule module);
        public abstract void FuncRehab_Minutes_O3ec_ValidValues(IMessages messages, IModule module);

        public abstract void PsychTherapy_Sched_O3fa_ValidValues(IMessages messages, IModule module);
        public abstract void PsychTherapy_Days_O3fb_ValidValues(IMessages messages, IModule module);
        public abstract void PsychTherapy_Minutes_O3fc_ValidValues(IMessages messages, IModule module);

        public abstract void RecTherapy_Sched_O3ga_ValidValues(IMessages messages, IModule module);
        public abstract void RecTherapy_Days_O3gb_ValidValues(IMessages messages, IModule module);
        public abstract void RecTherapy_Minutes_O3gc_ValidValues(IMessages messages, IModule module);

        /// <summary>
        /// The O4 to O7 members follow the same shape.
        /// </summary>
        public abstract void InpatientAcuteCare_Overnight_O4a_ValidValues(IMessages messages,
            IModule module);

        public abstract void EmergencyRoomVisit_O4b_ValidValues(IMessages messages, IModule module);
        public abstract void NumberDaysPhysicianVisits_O5_ValidValues(IMessages messages, IModule module);
        public abstract void NumberDaysPhysicianOrders_O6_ValidValues(IMessages messages, IModule module);

        public abstract void FullBedRails_O7a_ValidValues(IMessages messages, IModule module);
        public abstract void TrunkRestraint_O7b_ValidValues(IMessages messages, IModule module);
        public abstract void ChairPreventsRising_O7c_ValidValues(IMessages messages, IModule module);

        /// <summary>
        /// The P1 and P2 members cover decision makers and advance directives.
        /// </summary>
        public abstract void DecisionMaker_Care_P1a_ValidValues(IMessages messages, IModule module);
        public abstract void DecisionMaker_Property_P1b_ValidValues(IMessages messages, IModule module);

        public abstract void AdvanceDir_DoNotResuscitate_P2a_ValidValues(IMessages messages,
            IModule module);

        public abstract void AdvanceDir_DoNotHospitalize_P2b_ValidValues(IMessages messages, IModule module);

        /// <summary>
        /// The Q1 trio and Q2 precede the R3 and R5 members below.
        /// </summary>
        public abstract void Pref_ReturnToCommunity_Q1a_ValidValues(IMessages messages, IModule module);

        public abstract void SupportPerson_PositiveDischarge_Q1b_ValidValues(IMessages messages,
            IModule module);

        public abstract void HousingAvailable_Community_Q1c_ValidValues(IMessages messages, IModule module);
        public abstract void ExpectedLengthOfStay_Q2_ValidValues(IMessages messages, IModule module);
        public abstract void HomeCareScheduledAtDischarge_R3_ValidValues(IMessages messages, IModule module);
        /// <summary>
        /// Covid_19Status_R5 also has a 0409 member near the end of the abstract list.
        /// </summary>
        public abstract void Covid_19Status_R5_ValidValues(IMessages messages, IModule module);

        public abstract void Birthdate_A3_0176(IMessages messages, IModule module);

        public abstract void HealthcareIdentificationNumber_A5a_0187(IMessages messages,
            IModule module);

        /// <summary>
        /// DiseaseCode_I2aa_ValidValues takes occurrenceNumber, while DiseaseCode_I2aa_0206 below
        /// does not.
        /// </summary>
        public abstract void DiseaseCode_I2aa_ValidValues(IMessages messages, IModule module,
            int occurrenceNumber);

        public abstract void DiseaseCode_I2aa_0206(IMessages messages, IModule module);

        public abstract void DiseaseDiagnosesICD10CA_I2ab_0216(IMessages messages, IModule module);

        public abstract void ProgramType_AD4a_0226(IMessages messages, IModule module);

        /// <summary>
        /// The PainIntensity, PainConsistency, PainBreakthrough and PainControl prefixes differ
        /// from the Pain_ prefixes used for the same J5 fields earlier, so both spellings need
        /// overrides.
        /// </summary>
        public abstract void PainIntensity_J5b_0227(IMessages messages, IModule module);
        public abstract void PainIntensity_J5b_0232(IMessages messages, IModule module);

        public abstract void PainConsistency_J5c_0235(IMessages messages, IModule module);
        public abstract void PainConsistency_J5c_0236(IMessages messages, IModule module);

        public abstract void PainBreakthrough_J5d_0237(IMessages messages, IModule module);
        public abstract void PainControl_J5e_0238(IMessages messages, IModule module);

        /// <summary>
        /// PrimaryModeOfLocomotion_G2a differs in word order from
        /// PrimaryLocomotionMode_G2a_ValidValues above.
        /// </summary>
        public abstract void PrimaryModeOfLocomotion_G2a_0240(IMessages messages, IModule module);
        public abstract void PrimaryModeOfLocomotion_G2a_0241(IMessages messages, IModule module);

        /// <summary>
        /// ProgramStartDate_AD4b_InvalidDate uses a shorter prefix than the
        /// ProgramTypeStartDate_AD4b members above.
        /// </summary>
        public abstract void ProgramStartDate_AD4b_InvalidDate(IMessages messages, IModule module);
        public abstract void ProgramStartDate_AD4b_0247(IMessages messages, IModule module);
        public abstract void ProgramTypeEndDate_cihiAD4c_LORLANIX_Date(IMessages messages, IModule module);
        public abstract void ProgramTypeEndDate_AD4c_0248(IMessages messages, IModule module);

        /// <summary>
        /// DateStayBegan_B2 gains InvalidDate and LORLANIX_Date members here, plus 0062, 0253, 0069
        /// and 0339 below.
        /// </summary>
        public abstract void DateStayBegan_B2_InvalidDate(IMessages messages, IModule module);
        public abstract void DateStayBegan_B2_LORLANIX_Date(IMessages messages, IModule module);

        public abstract void DateStayBegan_B2_0062(IMessages messages, IModule module);
        public abstract void DateStayBegan_B2_0253(IMessages messages, IModule module);

        public abstract void AssessmentReferenceDate_A9_0260(IMessages messages, IModule module);

        /// <summary>
        /// ResidentialStatusAdmittedFrom_B5a has members numbered 0277 and 0350, and a ValidValues
        /// member further down.
        /// </summary>
        public abstract void ResponsibilityForPayment_A7a_A7k_0276(IMessages messages, IModule module);
        public abstract void ResidentialStatusAdmittedFrom_B5a_0277(IMessages messages, IModule module);
        public abstract void ResidentialStatusUsual_B5c_ValidValue(IMessages messages, IModule module);

        /// <summary>
        /// Residential_LivingStatusAfterDischarge_R2_0279 and PostDischargeLivingStatus_R2_0288
        /// both carry the R2 tag under different prefixes.
        /// </summary>
        public abstract void Residential_LivingStatusAfterDischarge_R2_0279(IMessages messages,
            IModule module);

        public abstract void PostDischargeLivingStatus_R2_0288(IMessages messages, IModule module);

        /// <summary>
        /// The members from here to DateStayBegan_B2_0339 mix fields from several sections, each
        /// with its own override.
        /// </summary>
        public abstract void TimedWalk_G2b_0295(IMessages messages, IModule module);
        public abstract void BreakthroughPain_J5d_0307(IMessages messages, IModule module);
        public abstract void DailyDecisionMaking_C1_0320(IMessages messages, IModule module);
        public abstract void DailyDecisionMaking_C1_0321(IMessages messages, IModule module);
        public abstract void Mammogram_O1g_0322(IMessages messages, IModule module);
        public abstract void HomeCareScheduledAtDischarge_R3_0323(IMessages messages, IModule module);
        public abstract void ResponsibilityForPaymentUnknown_A7k_0328(IMessages messages, IModule module);
        public abstract void DischargeToFacilityNumber_R4_0337(IMessages messages, IModule module);
        public abstract void DateStayBegan_B2_0069(IMessages messages, IModule module);
        public abstract void DateStayBegan_B2_0339(IMessages messages, IModule module);

        /// <summary>
        /// These three A12 members reuse the numbers 0062, 0069 and 0339 that also follow
        /// DateStayBegan_B2 above.
        /// </summary>
        public abstract void ReturnDate_A12_0062(IMessages messages, IModule module);
        public abstract void ReturnDate_A12_0069(IMessages messages, IModule module);
        public abstract void ReturnDate_A12_0339(IMessages messages, IModule module);

        public abstract void DischargeToFacilityNumber_R4_0347(IMessages messages, IModule module);

        /// <summary>
        /// MaritalStatus_A4_0348 sits apart from MaritalStatus_A4_ValidValues near the top.
        /// </summary>
        public abstract void MaritalStatus_A4_0348(IMessages messages, IModule module);

        public abstract void ResidentialStatusAdmittedFrom_B5a_ValidValues(IMessages messages,
            IModule module);

        /// <summary>
        /// ResidentialStatusAdmittedFrom_B5a_0350 and AdmittedFromFacilityNumber_B5b_0350 share the
        /// number 0350 across two fields.
        /// </summary>
        public abstract void ResidentialStatusAdmittedFrom_B5a_0350(IMessages messages, IModule module);
        public abstract void AdmittedFromFacilityNumber_B5b_0350(IMessages messages, IModule module);

        /// <summary>
        /// These use the long prefix ProvinceIssuingHealthcareIdentificationNumber, while the
        /// ValidValues member for A5b uses ProvIssuingHCN.
        /// </summary>
        public abstract void ProvinceIssuingHealthcareIdentificationNumber_A5b_0364(IMessages messages,
            IModule module);

        public abstract void ProvinceIssuingHealthcareIdentificationNumber_A5b_0365(IMessages messages,
            IModule module);

        /// <summary>
        /// CaseRecordNumber_A5c has members numbered 0001, 0368, 0382, 0405 and 0408, besides
        /// CaseRecNum_A5c_Length near the top.
        /// </summary>
        public abstract void CaseRecordNumber_A5c_0368(IMessages messages, IModule module);

        public abstract void LastDayOfStay_R1_0069(IMessages messages, IModule module);
        public abstract void LastDayOfStay_R1_0370(IMessages messages, IModule module);

        public abstract void ProgramType_AD4a_0381(IMessages messages, IModule module);

        /// <summary>
        /// The 0382 group has nine members here, from CaseRecordNumber_A5c to
        /// DrugIdentificationNumber_N1g1, each for a different field. Dose_N1b2_0382 and
        /// DrugIdNumber_N1g1_0382 follow further down.
        /// </summary>
        public abstract void CaseRecordNumber_A5c_0382(IMessages messages, IModule module);
        public abstract void GoalsOfCarePrimary_A10_0382(IMessages messages, IModule module);
        public abstract void ExpressedGoalsOfCare_Text_A10a_0382(IMessages messages, IModule module);
        public abstract void GenderID_Text_A2c_0382(IMessages messages, IModule module);
        /// <summary>
        /// ExternalBusinessIdentifier_EBI_Length sits inside the 0382 run, and EBI also has members
        /// numbered 0405, 0407 and 0408.
        /// </summary>
        public abstract void ExternalBusinessIdentifier_EBI_Length(IMessages messages, IModule module);
        public abstract void ExternalBusinessIdentifier_EBI_0382(IMessages messages, IModule module);
        public abstract void AdmittedFromFacilityNumber_B5b_0382(IMessages messages, IModule module);
        public abstract void DischargeToFacilityNumber_R4_0382(IMessages messages, IModule module);
        public abstract void DrugIdentificationNumber_N1g1_0382(IMessages messages, IModule module);

        /// <summary>
        /// The 0405 group has eight members. Check_IRRS_0405 below builds keys as IRRS_0405_ plus
        /// the CIHI_ID of the field it is given, so each field checked through it records under its
        /// own key.
        /// </summary>
        public abstract void CaseRecordNumber_A5c_0405(IMessages messages, IModule module);
        public abstract void GoalsOfCarePrimary_A10_0405(IMessages messages, IModule module);
        public abstract void ExpressedGoalsOfCare_Text_A10a_0405(IMessages messages, IModule module);
        public abstract void GenderID_Text_A2c_0405(IMessages messages, IModule module);
        public abstract void ExternalBusinessIdentifier_EBI_0405(IMessages messages, IModule module);
        public abstract void AdmittedFromFacilityNumber_B5b_0405(IMessages messages, IModule module);
        public abstract void DischargeToFacilityNumber_R4_0405(IMessages messages, IModule module);
        public abstract void DrugIdentificationNumber_N1g1_0405(IMessages messages, IModule module);

        /// <summary>
        /// ExternalBusinessIdentifier_EBI_0407 is the only member numbered 0407.
        /// </summary>
        public abstract void ExternalBusinessIdentifier_EBI_0407(IMessages messages, IModule module);

        /// <summary>
        /// The 0408 group mirrors the eight fields of the 0405 group.
        /// </summary>
        public abstract void CaseRecordNumber_A5c_0408(IMessages messages, IModule module);
        public abstract void GoalsOfCarePrimary_A10_0408(IMessages messages, IModule module);
        public abstract void ExpressedGoalsOfCare_Text_A10a_0408(IMessages messages, IModule module);
        public abstract void GenderID_Text_A2c_0408(IMessages messages, IModule module);
        public abstract void ExternalBusinessIdentifier_EBI_0408(IMessages messages, IModule module);
        public abstract void AdmittedFromFacilityNumber_B5b_0408(IMessages messages, IModule module);
        public abstract void DischargeToFacilityNumber_R4_0408(IMessages messages, IModule module);
        public abstract void DrugIdentificationNumber_N1g1_0408(IMessages messages, IModule module);

        /// <summary>
        /// Covid_19Status_R5_0409 is the only member numbered 0409.
        /// </summary>
        public abstract void Covid_19Status_R5_0409(IMessages messages, IModule module);

        /// <summary>
        /// Dose_N1b2_0382 takes no occurrence number, unlike the N1b1 Dose member above.
        /// </summary>
        public abstract void Dose_N1b2_0382(IMessages messages, IModule module);

        /// <summary>
        /// DrugIdNumber_N1g1_0382 and DrugIdentificationNumber_N1g1_0382 are different names and
        /// therefore two separate abstract members, each needing its own override; the same holds
        /// for the 0405 and 0408 pairs.
        /// </summary>
        public abstract void DrugIdNumber_N1g1_0382(IMessages messages, IModule module);

        public abstract void Dose_N1b2_0405(IMessages messages, IModule module);

        public abstract void DrugIdNumber_N1g1_0405(IMessages messages, IModule module);

        public abstract void DrugIdNumber_N1g1_0408(IMessages messages, IModule module);

        /// <summary>
        /// B11a to B11l are twelve ValidValue members, followed by twelve members numbered 0343 for
        /// the same letters.
        /// </summary>
        public abstract void RacializedGroup_B11a_ValidValue(IMessages messages, IModule module);
        public abstract void RacializedGroup_B11b_ValidValue(IMessages messages, IModule module);
        public abstract void RacializedGroup_B11c_ValidValue(IMessages messages, IModule module);
        public abstract void RacializedGroup_B11d_ValidValue(IMessages messages, IModule module);
        public abstract void RacializedGroup_B11e_ValidValue(IMessages messages, IModule module);
        public abstract void RacializedGroup_B11f_ValidValue(IMessages messages, IModule module);
        public abstract void RacializedGroup_B11g_ValidValue(IMessages messages, IModule module);
        public abstract void RacializedGroup_B11h_ValidValue(IMessages messages, IModule module);
        public abstract void RacializedGroup_B11i_ValidValue(IMessages messages, IModule module);
        public abstract void RacializedGroup_B11j_ValidValue(IMessages messages, IModule module);
        public abstract void RacializedGroup_B11k_ValidValue(IMessages messages, IModule module);
        public abstract void RacializedGroup_B11l_ValidValue(IMessages messages, IModule module);
        public abstract void RacializedGroup_B11a_0343(IMessages messages, IModule module);
        public abstract void RacializedGroup_B11b_0343(IMessages messages, IModule module);
        public abstract void RacializedGroup_B11c_0343(IMessages messages, IModule module);
        public abstract void RacializedGroup_B11d_0343(IMessages messages, IModule module);
        public abstract void RacializedGroup_B11e_0343(IMessages messages, IModule module);
        public abstract void RacializedGroup_B11f_0343(IMessages messages, IModule module);
        public abstract void RacializedGroup_B11g_0343(IMessages messages, IModule module);
        public abstract void RacializedGroup_B11h_0343(IMessages messages, IModule module);
        public abstract void RacializedGroup_B11i_0343(IMessages messages, IModule module);
        public abstract void RacializedGroup_B11j_0343(IMessages messages, IModule module);
        public abstract void RacializedGroup_B11k_0343(IMessages messages, IModule module);
        public abstract void RacializedGroup_B11l_0343(IMessages messages, IModule module);

        /// <summary>
        /// These twenty members carry tags such as il1jj and cihil1ddddd in their names, and
        /// overrides must match those names exactly.
        /// </summary>
        public abstract void Arthritis_il1jj_ValidValues(IMessages messages, IModule module);
        public abstract void SeizureDisordersOrEpilepsy_il1ff_ValidValues(IMessages messages, IModule module);
        public abstract void AcquiredBrainInjury_il1z_ValidValues(IMessages messages, IModule module);
        public abstract void MotorNeuronDiseaseALS_il1ttt_ValidValues(IMessages messages, IModule module);
        public abstract void CerebralPalsy_il1cc_ValidValues(IMessages messages, IModule module);
        public abstract void HuntingtonsDisease_il1vv_ValidValues(IMessages messages, IModule module);
        public abstract void DownSyndrome_il1dd_ValidValues(IMessages messages, IModule module);
        public abstract void AutismSpectrumDisorder_il1oe_ValidValues(IMessages messages, IModule module);
        public abstract void OtherIntellectualDisability_il1ee_ValidValues(IMessages messages, IModule module);
        public abstract void AtrialFibrillation_il1pppp_ValidValues(IMessages messages, IModule module);
        public abstract void PeripheralVascularDisease_il1ssss_ValidValues(IMessages messages, IModule module);
        public abstract void PostTraumaticStressDisorder_il1tttt_ValidValues(IMessages messages, IModule module);
        public abstract void SepsisDuringLast30Days_il1uuuu_ValidValues(IMessages messages, IModule module);
        public abstract void ChronicHepatitis_il1vvv_ValidValues(IMessages messages, IModule module);
        public abstract void ClostridiumDifficile_il1nnnn_ValidValues(IMessages messages, IModule module);
        public abstract void Tuberculosis_il1wwww_ValidValues(IMessages messages, IModule module);
        public abstract void MultidrugResistantOrganism_il1xxxx_ValidValues(IMessages messages, IModule module);
        public abstract void HIVAIDS_il1yyyy_ValidValues(IMessages messages, IModule module);
        public abstract void RespiratoryInfectionDuringLast90Days_cihil1ddddd_ValidValues(IMessages messages, IModule module);
        public abstract void ChronicKidneyDisease_il1bbbbb_ValidValues(IMessages messages, IModule module);

        /// <summary>
        /// These four Fhir members differ in case between PER and Per, so the names must be matched
        /// exactly by overrides.
        /// </summary>
        public abstract void Fhir_PER_001_DateStayBegan_iB2(IMessages messages, IModule module);
        public abstract void Fhir_PER_002_ReturnDate_cihiB2(IMessages messages, IModule module);
        public abstract void Fhir_Per_003_ProgramStartDate_cihiAD4b(IMessages messages, IModule module);
        public abstract void Fhir_Per_004_ProgramEndDate_cihiAD4c(IMessages messages, IModule module);

        /// <summary>
        /// The body is empty, so the base keeps no reference to cachedLookUps. A derived class that
        /// needs the lookups must keep its own reference.
        /// </summary>
        internal IRRS_LTC_EditMethodsBase(CachedLookUps cachedLookUps) { }

        /// <summary>
        /// Reports a value longer than maxLength on occurrence 1 of fieldKey. With maxLength 10, a
        /// 12-character value creates an InvalidMaxLength message, while a value of exactly 10
        /// characters, or an empty one, only records the key as not applicable. It returns nothing,
        /// so callers cannot tell which branch ran.
        /// </summary>
        protected virtual void Check_MaximumLength(IMessages messages, IModule module, string fieldKey,
            int maxLength)
        {
            // When the field is absent, neither Create nor AddNotApplicableMessageKey runs, so no
            // key is recorded. The test comes before GetFieldElement, so that call is never made
            // for an absent key.
            if (!module.Fields.FieldExists(fieldKey))
            {
                // DONT BOTHER, FIELD MUST BE ADDED FIRST
                return;
            }

            // Only occurrence 1 is read, so later repeats of a field are not checked by this
            // helper.
            var fieldElement = module.GetFieldElement(fieldKey, 1);
            // The key embeds CIHI_ID, so a field whose CIHI_ID is X1 gives InvalidMaxLength_X1.
            // Both branches below use this same key, so one field maps to one key whatever the
            // outcome.
            var messageKey = "InvalidMaxLength_" + fieldElement.FieldDetail.CIHI_ID;

            // ValidateValue must be non-null, since its Length is read directly. Because of the
            // Length > 0 test, an empty value is never reported, even with maxLength 0; with
            // maxLength 0, a one-character value is reported.
            if (fieldElement.ValidateValue.Length > 0 && fieldElement.ValidateValue.Length > maxLength)
            {
                // The message type is the bare InvalidMaxLength, the key is field-specific, the
                // text is the field's CIHI_Header, and the field element is passed along.
                messages.Create("InvalidMaxLength", messageKey, fieldElement.FieldDetail.CIHI_Header,
                    0, fieldElement);
            }
            else
            {
                // Reached for empty values and for values within the limit, so the field's key is
                // still recorded, as not applicable.
                messages.AddNotApplicableMessageKey(messageKey);
            }
        }

        /// <summary>
        /// Compares the value of fieldKey with the value of field FK700252. It reports IRRS_0405
        /// when Validators.ContainsNumericBirthdate returns true for that pair; otherwise it marks
        /// the key not applicable. Like Check_MaximumLength, it returns nothing and reads
        /// occurrence 1 only.
        /// </summary>
        protected virtual void Check_IRRS_0405(IMessages messages, IModule module, string fieldKey)
        {
            // Only fieldKey is tested for presence; the FK700252 lookups below rely on that field
            // being available in module.
            if (!module.Fields.FieldExists(fieldKey))
            {
                // DONT BOTHER, FIELD MUST BE ADDED FIRST
                return;
            }

            // fieldElement holds the FK700252 element and fieldElement2 the checked field. The
            // message key and text are built from fieldElement2.
            var fieldElement = module.GetFieldElement("FK700252", 1);
            var fieldElement2 = module.GetFieldElement(fieldKey, 1);

            // A checked field with CIHI_ID X1 gives the key IRRS_0405_X1.
            var messageKey = "IRRS_0405_" + fieldElement2.FieldDetail.CIHI_ID;
            // The text is the header followed by the id in parentheses, so header Name and id X1
            // give Name (X1).
            var message = fieldElement2.FieldDetail.CIHI_Header + " (" + fieldElement2.FieldDetail.CIHI_ID +
                          ")";

            // v1 is FK700252's value and v2 the checked field's value, and they are passed to
            // ContainsNumericBirthdate in that order.
            var v1 = module.GetFieldElement("FK700252", 1).ValidateValue;
            var v2 = module.GetFieldElement(fieldKey, 1).ValidateValue;

            if (Validators.ContainsNumericBirthdate(v1, v2))
            {
                // Both elements are passed with the message, the checked field first and FK700252
                // second.
                messages.Create("IRRS_0405", messageKey, message, 0, fieldElement2, fieldElement);
            }
            else
            {
                // Recorded whenever the validator returns false, so every call that gets past the
                // presence test records exactly one of the two outcomes under this key.
                messages.AddNotApplicableMessageKey(messageKey);
            }
        }

        /// <summary>
        /// Checks the given occurrence of fieldKey, default 1, with Validators.ZeroOrOneValidator.
        /// It returns false only when it creates an IRRS_0_1 message; an absent field, an empty
        /// value and an accepted value all return true. The bool lets an override branch on whether
        /// a message was created.
        /// </summary>
        protected virtual bool Check_ValidValue_0_1(IMessages messages, IModule module, string fieldKey,
            int occurrence = 1)
        {
            // Returning true here means a caller cannot tell an absent field from a passing value,
            // and no key is recorded in this case.
            if (!module.Fields.FieldExists(fieldKey))
            {
                // DONT BOTHER, FIELD MUST BE ADDED FIRST
                return true;
            }

            // Unlike the two helpers above, this one uses the occurrence argument, so an override
            // with an occurrenceNumber can check repeat 2, 3 and so on.
            var fieldElement = module.GetFieldElement(fieldKey, occurrence);
            // The key does not include the occurrence, so checks of several repeats of one field
            // all record under the same key, for example IRRS_0_1_X1 for both repeat 1 and repeat
            // 2.
            var messageKey = "IRRS_0_1_" + fieldElement.FieldDetail.CIHI_ID;

            // Empty values skip the validator and count as passing; the validator is consulted
            // only on non-empty input.
            if (fieldElement.ValidateValue.Length > 0 && !Validators.ZeroOrOneValidator(fieldElement.ValidateValue))
            {
                // The text appends a colon and space to CIHI_Header, so header Name gives "Name:
                // ".
                messages.Create("IRRS_0_1", messageKey, fieldElement.FieldDetail.CIHI_Header + ": ",
                    0, fieldElement);
                // The false result is tied to message creation, so a caller's false branch runs
                // exactly when an IRRS_0_1 message was added.
                return false;
            }
            else
            {
                // Marks the key not applicable for empty or accepted values before falling through
                // to return true.
                messages.AddNotApplicableMessageKey(messageKey);
            }

            // Both the empty and the accepted paths end here with true.
            return true;
        }

        /// <summary>
        /// Follows the same flow as Check_ValidValue_0_1, but accepts values using
        /// Validators.Zero_1_ASKU_ASKD_UNK_Validator and uses the type IRRS_0_1_ASKU_ASKD_UNK and
        /// keys with that prefix. Because the prefixes differ, running both helpers on one field
        /// records two separate keys.
        /// </summary>
        protected virtual bool Check_ValidValue_0_1_ASKU_ASKD_UNK(IMessages messages, IModule module,
            string fieldKey, int occurrence = 1)
        {
            // As in the 0_1 helper, an absent field returns true and records nothing.
            if (!module.Fields.FieldExists(fieldKey))
            {
                // DONT BOTHER, FIELD MUST BE ADDED FIRST
                return true;
            }

            // The occurrence argument is used here too, defaulting to 1.
            var fieldElement = module.GetFieldElement(fieldKey, occurrence);
            // A field with CIHI_ID X1 gives the key IRRS_0_1_ASKU_ASKD_UNK_X1, shared by every
            // occurrence of that field.
            var messageKey = "IRRS_0_1_ASKU_ASKD_UNK_" + fieldElement.FieldDetail.CIHI_ID;

            // The empty-value shortcut applies here as well: an empty ValidateValue passes without
            // calling the validator.
            if (fieldElement.ValidateValue.Length > 0 &&
                !Validators.Zero_1_ASKU_ASKD_UNK_Validator(fieldElement.ValidateValue))
            {
                // The text here is the bare CIHI_Header with no trailing colon, unlike
                // Check_ValidValue_0_1.
                messages.Create("IRRS_0_1_ASKU_ASKD_UNK", messageKey, fieldElement.FieldDetail.CIHI_Header, 0, fieldElement);
                // False is returned only on this path, right after the message is created.
                return false;
            }
            else
            {
                // Reached for empty or accepted values, which are recorded as not applicable under
                // the same key.
                messages.AddNotApplicableMessageKey(messageKey);
            }

            // The absent-field, empty and accepted paths all yield true.
            return true;
        }
    }
}
