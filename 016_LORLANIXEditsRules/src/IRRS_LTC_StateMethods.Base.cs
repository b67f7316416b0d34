using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess.Cache.LookUps;
using System;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Abstract base for the per-item field state rules of the long-term-care assessment. A derived
    /// class supplies one method for each assessment item. Single-valued items return one
    /// IStateResult. Repeating rows (diagnoses, medications) write into a shared IStateResults for
    /// a given occurrence instead. The protected DisableFieldByValue overloads are the shared way
    /// for a rule to make one field depend on another field's value.
    /// </summary>
    public abstract class IRRS_LTC_StateMethodsBase
    {
        /// <summary>
        /// This is set once in the constructor and never reassigned, because it is readonly. All
        /// protected helpers below forward to it, so it decides what "disable" means for every rule
        /// in derived classes.
        /// </summary>
        protected readonly IFieldStateHelper FieldStateHelper;
        #region abstract methods
        /// <summary>
        /// Each single-valued item check takes only the module and returns one state result for
        /// that item. The module is the only input, so any other field a rule depends on has to be
        /// read from it.
        /// </summary>
        public abstract IStateResult IRRS_LTC_DischAssessType(IModule module);
        public abstract IStateResult IRRS_LTC_DischTrackType(IModule module);
        public abstract IStateResult IRRS_LTC_RegionalID(IModule module);
        public abstract IStateResult IRRS_LTC_HospitalID(IModule module);
        public abstract IStateResult IRRS_LTC_iA5d_CaseRecordNum(IModule module);
        public abstract IStateResult IRRS_LTC_iA6a_InstitutionNumber(IModule module);
        public abstract IStateResult IRRS_LTC_iA9_AssessRefDate(IModule module);
        public abstract IStateResult IRRS_LTC_iB2_DateStayBegan(IModule module);
        public abstract IStateResult IRRS_LTC_iA3_Birthdate(IModule module);
        public abstract IStateResult IRRS_LTC_iA5a_HealthIDNum(IModule module);
        public abstract IStateResult IRRS_LTC_iA6d_ProvIssuingHCN(IModule module);
        public abstract IStateResult IRRS_LTC_cihiA2a_Sex(IModule module);
        public abstract IStateResult IRRS_LTC_iA2_GenderIdentity(IModule module);
        public abstract IStateResult IRRS_LTC_cihiA2c_GenderID_Text(IModule module);
        public abstract IStateResult IRRS_LTC_iA4_MaritalStatus(IModule module);
        public abstract IStateResult IRRS_LTC_cihiA6b_SiteIdentifier(IModule module);
        public abstract IStateResult IRRS_LTC_iA7a_RFP_Prov_This(IModule module);
        public abstract IStateResult IRRS_LTC_iA7b_RFP_Prov_OTH(IModule module);
        public abstract IStateResult IRRS_LTC_iA7j_RFP_Fed_VAC(IModule module);
        public abstract IStateResult IRRS_LTC_iA7d_RFP_Fed_FNIHB(IModule module);
        public abstract IStateResult IRRS_LTC_iA7i_RFP_Fed_OTH(IModule module);
        public abstract IStateResult IRRS_LTC_iA7k_RFP_WCBWSIB(IModule module);
        public abstract IStateResult IRRS_LTC_iA7e_RFP_CanRes_InsurPay(IModule module);
        public abstract IStateResult IRRS_LTC_iA7l_RFP_CanRes_PublicTrustee(IModule module);
        public abstract IStateResult IRRS_LTC_iA7f_RFP_CanRes_SelfPay(IModule module);
        public abstract IStateResult IRRS_LTC_iA7n_RFP_OthCntry_SelfPay(IModule module);
        public abstract IStateResult IRRS_LTC_iA7m_RFP_Unknown(IModule module);
        public abstract IStateResult IRRS_LTC_iA8_ReasonForAssessment(IModule module);
        public abstract IStateResult IRRS_LTC_iA12a_PriorLivingArr(IModule module);
        public abstract IStateResult IRRS_LTC_iA13_TimeSinceHospStay(IModule module);
        public abstract IStateResult IRRS_LTC_iB1_GoalsOfCarePrimary(IModule module);
        public abstract IStateResult IRRS_LTC_iB1a_ExpressedGoalsOfCare_Text(IModule module);
        public abstract IStateResult IRRS_LTC_cihiB2_ReturnDate(IModule module);
        public abstract IStateResult IRRS_LTC_cihiAD1_PrivatePayFlag(IModule module);
        public abstract IStateResult IRRS_LTC_cihiAD2_BedType(IModule module);
        public abstract IStateResult IRRS_LTC_cihiAD3_Unit_MisFuncCentreCode(IModule module);
        public abstract IStateResult IRRS_LTC_cihiAD4a_ProgramType(IModule module);
        public abstract IStateResult IRRS_LTC_cihiAD4b_ProgramStartDate(IModule module);
        public abstract IStateResult IRRS_LTC_cihiAD4c_ProgramEndDate(IModule module);
        public abstract IStateResult IRRS_LTC_iB6_ControlOverMoveToLTC(IModule module);
        public abstract IStateResult IRRS_LTC_iB3h_FirstNations(IModule module);
        public abstract IStateResult IRRS_LTC_iB3i_Métis(IModule module);
        public abstract IStateResult IRRS_LTC_iB3j_Inuit(IModule module);
        public abstract IStateResult IRRS_LTC_iB4_PrimaryLanguage(IModule module);
        public abstract IStateResult IRRS_LTC_iA11a_ResStatusAdmittedFrom(IModule module);
        public abstract IStateResult IRRS_LTC_iA11b_ResStatusUsual(IModule module);
        public abstract IStateResult IRRS_LTC_caA11c_AdmittedFromFacilityNum(IModule module);
        public abstract IStateResult IRRS_LTC_iA10_PostalCode(IModule module);
        public abstract IStateResult IRRS_LTC_iB5a_RH_ResCare_LTC_NursHome(IModule module);
        public abstract IStateResult IRRS_LTC_iB5b_RH_BrdCareHome_AsstLiv(IModule module);
        public abstract IStateResult IRRS_LTC_iB5c_RH_PsychHospitalUnit(IModule module);
        public abstract IStateResult IRRS_LTC_iB5d_RH_Setting_IntellectualDisab(IModule module);
        public abstract IStateResult IRRS_LTC_iB5e_RH_MentalHealthRes_PsychGroupHome(IModule module);
        public abstract IStateResult IRRS_LTC_caB5h_RH_ContCareHospitalUnit(IModule module);
        public abstract IStateResult IRRS_LTC_iB7_HistoryMentalIllness(IModule module);
        public abstract IStateResult IRRS_LTC_iB11_InterpreterNeeded_PrimLang(IModule module);
        public abstract IStateResult IRRS_LTC_RG_B11a_Black(IModule module);
        public abstract IStateResult IRRS_LTC_RG_B11b_EastAsian(IModule module);
        public abstract IStateResult IRRS_LTC_RG_B11c_Indigenous(IModule module);
        public abstract IStateResult IRRS_LTC_RG_B11d_LatinAmerican(IModule module);
        public abstract IStateResult IRRS_LTC_RG_B11e_MiddleEastern(IModule module);
        public abstract IStateResult IRRS_LTC_RG_B11f_SouthAsian(IModule module);
        public abstract IStateResult IRRS_LTC_RG_B11g_SoutheastAsian(IModule module);
        public abstract IStateResult IRRS_LTC_RG_B11h_White(IModule module);
        public abstract IStateResult IRRS_LTC_RG_B11i_AnotherRaceCategory(IModule module);
        public abstract IStateResult IRRS_LTC_RG_B11j_PreferNotToAnswer(IModule module);
        public abstract IStateResult IRRS_LTC_RG_B11k_AskedButUnknown(IModule module);
        public abstract IStateResult IRRS_LTC_RG_B11l_Unknown(IModule module);
        public abstract IStateResult IRRS_LTC_iC1_DailyDecisionMaking(IModule module);
        public abstract IStateResult IRRS_LTC_iC2a_ShortTermMemory(IModule module);
        public abstract IStateResult IRRS_LTC_iC2d_LongTermMemory(IModule module);
        public abstract IStateResult IRRS_LTC_iC2b_ProceduralMemory(IModule module);
        public abstract IStateResult IRRS_LTC_iC2c_SituationalMemory(IModule module);
        public abstract IStateResult IRRS_LTC_iC3a_EasilyDistracted(IModule module);
        public abstract IStateResult IRRS_LTC_iC3b_DisorgSpeechEpisodes(IModule module);
        public abstract IStateResult IRRS_LTC_iC3c_MentalFuncVaries(IModule module);
        public abstract IStateResult IRRS_LTC_iC4_AcuteMentalStatusChange(IModule module);
        public abstract IStateResult IRRS_LTC_iC5_ChangeInDecisionMaking(IModule module);
        public abstract IStateResult IRRS_LTC_iD1_MakingSelfUnderstood(IModule module);
        public abstract IStateResult IRRS_LTC_iD2_AbilityToUnderstandOthers(IModule module);
        public abstract IStateResult IRRS_LTC_iD3a_Hearing(IModule module);
        public abstract IStateResult IRRS_LTC_iD3b_HearingAidUsed(IModule module);
        public abstract IStateResult IRRS_LTC_iD4a_Vision_AdequateLight(IModule module);
        public abstract IStateResult IRRS_LTC_iD4b_Vision_ApplianceUsed(IModule module);
        public abstract IStateResult IRRS_LTC_iE1a_MadeNegativeStatements(IModule module);
        public abstract IStateResult IRRS_LTC_iE1b_PersistentAngerSelfOrOthers(IModule module);
        public abstract IStateResult IRRS_LTC_iE1c_UnrealisticFears(IModule module);
        public abstract IStateResult IRRS_LTC_iE1d_RepetitiveHealthComplaints(IModule module);
        public abstract IStateResult IRRS_LTC_iE1e_RepetitiveAnxiousComplaints(IModule module);
        public abstract IStateResult IRRS_LTC_iE1f_SadPainedOrWorriedFacialExpr(IModule module);
        public abstract IStateResult IRRS_LTC_iE1g_CryingTearfulness(IModule module);
        public abstract IStateResult IRRS_LTC_iE1h_RecurrentStatementsTerrible(IModule module);
        public abstract IStateResult IRRS_LTC_iE1i_WithdrawalFromActivities(IModule module);
        public abstract IStateResult IRRS_LTC_iE1j_ReducedSocialInteractions(IModule module);
        public abstract IStateResult IRRS_LTC_iE1k_LackPleasureExpr(IModule module);
        public abstract IStateResult IRRS_LTC_iE2a_SelfRep_LittleInterest(IModule module);
        public abstract IStateResult IRRS_LTC_iE2b_SelfRep_Anxious(IModule module);
        public abstract IStateResult IRRS_LTC_iE2c_SelfRep_SadDepressed(IModule module);
        public abstract IStateResult IRRS_LTC_iE3a_Wandering(IModule module);
        public abstract IStateResult IRRS_LTC_iE3b_VerbalAbuse(IModule module);
        public abstract IStateResult IRRS_LTC_iE3c_PhysicalAbuse(IModule module);
        public abstract IStateResult IRRS_LTC_iE3d_SociallyInappropriate(IModule module);
        public abstract IStateResult IRRS_LTC_iE3e_ResistsCare(IModule module);
        public abstract IStateResult IRRS_LTC_iE3f_InappropriateSexualBehav(IModule module);
        public abstract IStateResult IRRS_LTC_iF1a_SocRel_ParticipateLongstandingAct(IModule module);
        public abstract IStateResult IRRS_LTC_iF1b_SocRel_VisitFromFamily(IModule module);
        public abstract IStateResult IRRS_LTC_iF1c_SocRel_OtherInteractionFamily(IModule module);
        public abstract IStateResult IRRS_LTC_iF1d_Lonely(IModule module);
        public abstract IStateResult IRRS_LTC_iF4_MajorLifeStressors(IModule module);
        public abstract IStateResult IRRS_LTC_iF5a_AtEase_Interacting(IModule module);
        public abstract IStateResult IRRS_LTC_iF5b_AtEase_PlannedActivities(IModule module);
        public abstract IStateResult IRRS_LTC_iF5c_AcceptsInvitations(IModule module);
        public abstract IStateResult IRRS_LTC_iF5d_Involvement_FacilityComm(IModule module);
        public abstract IStateResult IRRS_LTC_iF5e_InitiatesInteractionsWithOthers(IModule module);
        public abstract IStateResult IRRS_LTC_iF5f_PositiveInteractionsInitiatedByOthers(IModule module);
        public abstract IStateResult IRRS_LTC_iF5g_AdjustsEasilyChangeInRoutine(IModule module);
        public abstract IStateResult IRRS_LTC_iF7a_Conflict_OtherRecipients(IModule module);
        public abstract IStateResult IRRS_LTC_iF7b_Conflict_WithStaff(IModule module);
        public abstract IStateResult IRRS_LTC_iF7c_StaffFrustration(IModule module);
        public abstract IStateResult IRRS_LTC_iF7d_FamilyOrFriendsOverwhelmed(IModule module);
        public abstract IStateResult IRRS_LTC_iF8a_SupportiveFamilyRel(IModule module);
        public abstract IStateResult IRRS_LTC_iF8b_PositiveOutlook(IModule module);
        public abstract IStateResult IRRS_LTC_iF8c_FindsMeaningInDailyLife(IModule module);
        public abstract IStateResult IRRS_LTC_iG2a_Bathing(IModule module);
        public abstract IStateResult IRRS_LTC_iG2b_PersonalHygiene(IModule module);
        public abstract IStateResult IRRS_LTC_iG2c_DressingUpperBody(IModule module);
        public abstract IStateResult IRRS_LTC_iG2d_DressingLowerBody(IModule module);
        public abstract IStateResult IRRS_LTC_iG2e_Walking(IModule module);
        public abstract IStateResult IRRS_LTC_iG2f_Locomotion(IModule module);
        public abstract IStateResult IRRS_LTC_iG2g_TransferToilet(IModule module);
        public abstract IStateResult IRRS_LTC_iG2h_ToiletUse(IModule module);
        public abstract IStateResult IRRS_LTC_iG2i_BedMobility(IModule module);
        public abstract IStateResult IRRS_LTC_iG2j_Eating(IModule module);
        public abstract IStateResult IRRS_LTC_iG3_PrimaryLocomotionMode(IModule module);
        public abstract IStateResult IRRS_LTC_iG12_TimedWalk(IModule module);
        public abstract IStateResult IRRS_LTC_iG4_Dist_Walked(IModule module);
        public abstract IStateResult IRRS_LTC_iG5_Dist_WheeledSelf(IModule module);
        public abstract IStateResult IRRS_LTC_iG6a_TotalHours_Exercise(IModule module);
        public abstract IStateResult IRRS_LTC_iG6b_ActivityLevel_OutDays(IModule module);
        public abstract IStateResult IRRS_LTC_iG7a_SelfBelief(IModule module);
        public abstract IStateResult IRRS_LTC_iG7b_ProfBelief(IModule module);
        public abstract IStateResult IRRS_LTC_iG8a2_ChangeInADLStatus(IModule module);
        public abstract IStateResult IRRS_LTC_iH1_BladderContinence(IModule module);
        public abstract IStateResult IRRS_LTC_iH2_UrinaryCollectionDevice(IModule module);
        public abstract IStateResult IRRS_LTC_iH3_BowelContinence(IModule module);
        public abstract IStateResult IRRS_LTC_iH5_Ostomy(IModule module);
        public abstract IStateResult IRRS_LTC_iI1a_HipFracture(IModule module);
        public abstract IStateResult IRRS_LTC_iI1b_OtherFracture(IModule module);
        public abstract IStateResult IRRS_LTC_iI1c_Alzheimers(IModule module);
        public abstract IStateResult IRRS_LTC_iI1d_OtherDementia(IModule module);
        public abstract IStateResult IRRS_LTC_iI1e_Hemiplegia(IModule module);
        public abstract IStateResult IRRS_LTC_iI1f_MultipleSclerosis(IModule module);
        public abstract IStateResult IRRS_LTC_iI1g_Paraplegia(IModule module);
        public abstract IStateResult IRRS_LTC_iI1h_Parkinsons(IModule module);
        public abstract IStateResult IRRS_LTC_iI1i_Quadriplegia(IModule module);
        public abstract IStateResult IRRS_LTC_iI1j_StrokeCVA(IModule module);
        public abstract IStateResult IRRS_LTC_iI1k_CHD(IModule module);
        public abstract IStateResult IRRS_LTC_iI1l_CHF(IModule module);
        public abstract IStateResult IRRS_LTC_iI1m_COPD(IModule module);
        public abstract IStateResult IRRS_LTC_iI1n_Anxiety(IModule module);
        public abstract IStateResult IRRS_LTC_iI1o_Depression(IModule module);
        public abstract IStateResult IRRS_LTC_iI1p_Schizophrenia(IModule module);
        public abstract IStateResult IRRS_LTC_iI1q_Pneumonia(IModule module);
        public abstract IStateResult IRRS_LTC_iI1r_UTI(IModule module);
        public abstract IStateResult IRRS_LTC_iI1s_Cancer(IModule module);
        public abstract IStateResult IRRS_LTC_iI1t_DiabetesMellitus(IModule module);
        public abstract IStateResult IRRS_LTC_iI1w_Bipolar(IModule module);
        public abstract IStateResult IRRS_LTC_iI1jj_Arthritis(IModule module);
        public abstract IStateResult IRRS_LTC_iI1ff_SeizureDisordersOrEpilepsy(IModule module);
        public abstract IStateResult IRRS_LTC_iI1z_AcquiredBrainInjury(IModule module);
        public abstract IStateResult IRRS_LTC_iI1ttt_MotorNeuronDiseaseALS(IModule module);
        public abstract IStateResult IRRS_LTC_iI1cc_CerebralPalsy(IModule module);
        public abstract IStateResult IRRS_LTC_iI1vvv_HuntingtonsDisease(IModule module);
        public abstract IStateResult IRRS_LTC_iI1dd_DownSyndrome(IModule module);
        public abstract IStateResult IRRS_LTC_iI1oe_AutismSpectrumDisorder(IModule module);
        public abstract IStateResult IRRS_LTC_iI1ee_OtherIntellectualDisability(IModule module);
        public abstract IStateResult IRRS_LTC_iI1pppp_AtrialFibrillation(IModule module);
        public abstract IStateResult IRRS_LTC_iI1ssss_PeripheralVascularDisease(IModule module);
        public abstract IStateResult IRRS_LTC_iI1tttt_PostTraumaticStressDisorder(IModule module);
        public abstract IStateResult IRRS_LTC_iI1uuuu_SepsisDuringLast30Days(IModule module);
        public abstract IStateResult IRRS_LTC_iI1vvvv_ChronicHepatitis(IModule module);
        public abstract IStateResult IRRS_LTC_iI1nnnn_ClostridiumDifficile(IModule module);
        public abstract IStateResult IRRS_LTC_iI1wwww_Tuberculosis(IModule module);
        public abstract IStateResult IRRS_LTC_iI1xxxx_MultidrugResistantOrganism(IModule module);
        public abstract IStateResult IRRS_LTC_iI1yyyy_HIV_AIDS(IModule module);
        public abstract IStateResult IRRS_LTC_cihiI1ddddd_RespiratoryInfectionDuringLast90Days(IModule module);
        public abstract IStateResult IRRS_LTC_iI1bbbbb_ChronicKidneyDisease(IModule module);
        /// <summary>
        /// Repeating-row checks return nothing. They add their results to the stateResults
        /// collection passed in, for the row given by occurrenceNumber. A derived class must write
        /// into that collection, because no value is returned to carry a result back.
        /// </summary>
        public abstract void IRRS_LTC_iI2aa_DiseaseCode(IStateResults stateResults, IModule module, int occurrenceNumber);
        /// <summary>
        /// This uses the same occurrence-based form as the disease code row above it. Both are
        /// called with the same occurrenceNumber when they set state for one diagnosis row.
        /// </summary>
        public abstract void IRRS_LTC_iI2abb_DiseaseDx_ICD10CA(IStateResults stateResults, IModule module, int occurrenceNumber);
        public abstract IStateResult IRRS_LTC_iJ1g_Falls_Last30(IModule module);
        public abstract IStateResult IRRS_LTC_iJ1h_Falls_31_90(IModule module);
        public abstract IStateResult IRRS_LTC_iJ1i_Falls_91_180(IModule module);
        public abstract IStateResult IRRS_LTC_iJ2a_Difficulty_Standing(IModule module);
        public abstract IStateResult IRRS_LTC_iJ2b_Difficulty_TurningAround(IModule module);
        public abstract IStateResult IRRS_LTC_iJ2c_Dizziness(IModule module);
        public abstract IStateResult IRRS_LTC_iJ2d_UnsteadyGait(IModule module);
        public abstract IStateResult IRRS_LTC_iJ2e_ChestPain(IModule module);
        public abstract IStateResult IRRS_LTC_iJ2f_Difficulty_ClearingAirway(IModule module);
        public abstract IStateResult IRRS_LTC_iJ2g_AbnormalThought(IModule module);
        public abstract IStateResult IRRS_LTC_iJ2h_Delusions(IModule module);
        public abstract IStateResult IRRS_LTC_iJ2i_Hallucinations(IModule module);
        public abstract IStateResult IRRS_LTC_iJ2j_Aphasia(IModule module);
        public abstract IStateResult IRRS_LTC_iJ2m_AcidReflux(IModule module);
        public abstract IStateResult IRRS_LTC_iJ2k_Constipation(IModule module);
        public abstract IStateResult IRRS_LTC_iJ2l_Diarrhea(IModule module);
        public abstract IStateResult IRRS_LTC_iJ2n_Vomiting(IModule module);
        public abstract IStateResult IRRS_LTC_iJ2o_Difficulty_Sleep(IModule module);
        public abstract IStateResult IRRS_LTC_iJ2p_TooMuchSleep(IModule module);
        public abstract IStateResult IRRS_LTC_iJ2t_Aspiration(IModule module);
        public abstract IStateResult IRRS_LTC_iJ2q_Fever(IModule module);
        public abstract IStateResult IRRS_LTC_iJ2r_GI_or_GU_Bleeding(IModule module);
        public abstract IStateResult IRRS_LTC_iJ2mm_PoorHygiene(IModule module);
        public abstract IStateResult IRRS_LTC_iJ2s_PeripheralEdema(IModule module);
        public abstract IStateResult IRRS_LTC_iJ3_Dyspnea(IModule module);
        public abstract IStateResult IRRS_LTC_iJ4_Fatigue(IModule module);
        public abstract IStateResult IRRS_LTC_iJ5a_Pain_Frequency(IModule module);
        public abstract IStateResult IRRS_LTC_iJ5b_Pain_Intensity(IModule module);
        public abstract IStateResult IRRS_LTC_iJ5c_Pain_Consistency(IModule module);
        public abstract IStateResult IRRS_LTC_iJ5d_Pain_Breakthrough(IModule module);
        public abstract IStateResult IRRS_LTC_iJ5e_Pain_Control(IModule module);
        public abstract IStateResult IRRS_LTC_iJ6a_Cond_Dx_Unstable(IModule module);
        public abstract IStateResult IRRS_LTC_iJ6b_AcuteEpisodeOrFlareUp(IModule module);
        public abstract IStateResult IRRS_LTC_iJ6c_EndStageDisease(IModule module);
        public abstract IStateResult IRRS_LTC_iJ7_SelfReportedHealth(IModule module);
        public abstract IStateResult IRRS_LTC_iJ8a_SmokesTobaccoDaily(IModule module);
        public abstract IStateResult IRRS_LTC_iJ8b_Alcohol(IModule module);
        public abstract IStateResult IRRS_LTC_iK1ab_Height_Cm(IModule module);
        public abstract IStateResult IRRS_LTC_iK1bb_Weight_Kg(IModule module);
        public abstract IStateResult IRRS_LTC_iK2a_WeightLoss(IModule module);
        public abstract IStateResult IRRS_LTC_iK2c_Dehydrated(IModule module);
        public abstract IStateResult IRRS_LTC_iK2b_FluidIntake(IModule module);
        public abstract IStateResult IRRS_LTC_iK2h_FluidOutput(IModule module);
        public abstract IStateResult IRRS_LTC_iK2g_DecreaseInFoodOrFluid(IModule module);
        public abstract IStateResult IRRS_LTC_iK2e_AteOneOrFewerMeals(IModule module);
        public abstract IStateResult IRRS_LTC_iK3_ModeOfNutritionalIntake(IModule module);
        public abstract IStateResult IRRS_LTC_iK5_ParenteralIntake(IModule module);
        public abstract IStateResult IRRS_LTC_iK4a_WearsDenture(IModule module);
        public abstract IStateResult IRRS_LTC_iK4b_BrokenTeeth(IModule module);
        public abstract IStateResult IRRS_LTC_iK4e_ReportsMouthFacialPain(IModule module);
        public abstract IStateResult IRRS_LTC_iK4d_ReportsDryMouth(IModule module);
        public abstract IStateResult IRRS_LTC_iK4c_ReportsDifficultyChewing(IModule module);
        public abstract IStateResult IRRS_LTC_iK4f_GumInflammation(IModule module);
        public abstract IStateResult IRRS_LTC_iL1_MostSeverePressureUlcer(IModule module);
        public abstract IStateResult IRRS_LTC_iL2_PriorPressureUlcer(IModule module);
        public abstract IStateResult IRRS_LTC_iL3_OtherSkinUlcer(IModule module);
        public abstract IStateResult IRRS_LTC_iL4_MajorSkinProblems(IModule module);
        public abstract IStateResult IRRS_LTC_iL5_SkinTearsOrCuts(IModule module);
        public abstract IStateResult IRRS_LTC_iL6_OtherSkinCondition(IModule module);
        public abstract IStateResult IRRS_LTC_iL7_FootProblems(IModule module);
        public abstract IStateResult IRRS_LTC_iS1b_TimeInvolvedActivities(IModule module);
        public abstract IStateResult IRRS_LTC_iS2a_CardsGamesPuzzles(IModule module);
        public abstract IStateResult IRRS_LTC_iS2b_ComputerActivity(IModule module);
        public abstract IStateResult IRRS_LTC_iS2c_ConversingTalkingOnPhone(IModule module);
        public abstract IStateResult IRRS_LTC_iS2d_CraftsOrArts(IModule module);
        public abstract IStateResult IRRS_LTC_iS2e_Dancing(IModule module);
        public abstract IStateResult IRRS_LTC_iS2r_ReminiscingAboutLife(IModule module);
        public abstract IStateResult IRRS_LTC_iS2f_ExerciseOrSports(IModule module);
        public abstract IStateResult IRRS_LTC_iS2g_GardeningOrPlants(IModule module);
        public abstract IStateResult IRRS_LTC_iS2h_HelpingOthers(IModule module);
        public abstract IStateResult IRRS_LTC_iS2i_MusicOrSinging(IModule module);
        public abstract IStateResult IRRS_LTC_iS2j_Pets(IModule module);
        public abstract IStateResult IRRS_LTC_iS2k_Reading(IModule module);
        public abstract IStateResult IRRS_LTC_iS2l_SpiritualActivities(IModule module);
        public abstract IStateResult IRRS_LTC_iS2m_TripsOrShopping(IModule module);
        public abstract IStateResult IRRS_LTC_iS2n_WalkingOrWheelingOutdoors(IModule module);
        public abstract IStateResult IRRS_LTC_iS2o_WatchingTvOrListeningToRadio(IModule module);
        public abstract IStateResult IRRS_LTC_iS3_TimeAsleepDuringDay(IModule module);
        /// <summary>
        /// The medication row checks, from name through drug identification number, all share the
        /// repeating-row form. Each is called per occurrence and adds to the shared stateResults
        /// rather than returning a result.
        /// </summary>
        public abstract void IRRS_LTC_iM1a1_MedicationName(IStateResults stateResults, IModule module, int occurrenceNumber);
        public abstract void IRRS_LTC_iM1b1_Dose(IStateResults stateResults, IModule module, int occurrenceNumber);
        public abstract void IRRS_LTC_iM1c1_Unit(IStateResults stateResults, IModule module, int occurrenceNumber);
        public abstract void IRRS_LTC_iM1d1_RouteOfAdministration(IStateResults stateResults, IModule module, int occurrenceNumber);
        public abstract void IRRS_LTC_iM1e1_Frequency(IStateResults stateResults, IModule module, int occurrenceNumber);
        public abstract void IRRS_LTC_iM1f1_Prn(IStateResults stateResults, IModule module, int occurrenceNumber);
        public abstract void IRRS_LTC_iM1gc1_DrugIdNumber(IStateResults stateResults, IModule module, int occurrenceNumber);
        /// <summary>
        /// This one takes an occurrenceNumber yet still returns a single IStateResult. Unlike the
        /// medication rows above, the caller gets exactly one result per occurrence instead of
        /// adding results to a shared collection.
        /// </summary>
        public abstract IStateResult IRRS_LTC_iM2_DrugAllergy(IModule module, int occurrenceNumber);
        /// <summary>
        /// From here the medication section goes back to single-valued checks that take only the
        /// module.
        /// </summary>
        public abstract IStateResult IRRS_LTC_iM14_NumOfMedications(IModule module);
        public abstract IStateResult IRRS_LTC_iM15_NumOfHerbalNutritionalSup(IModule module);
        public abstract IStateResult IRRS_LTC_iM16_RecentlyChangedMeds(IModule module);
        public abstract IStateResult IRRS_LTC_iM17_SelfReportMedicationReview(IModule module);
        public abstract IStateResult IRRS_LTC_iM19a_AntipsychoticLast7Days(IModule module);
        public abstract IStateResult IRRS_LTC_iM19b_AnxiolyticLast7Days(IModule module);
        public abstract IStateResult IRRS_LTC_iM19c_AntidepressantLast7Days(IModule module);
        public abstract IStateResult IRRS_LTC_iM19d_HypnoticLast7Days(IModule module);
        public abstract IStateResult IRRS_LTC_iZENROZO_MedicationByDailyInjection(IModule module);
        public abstract IStateResult IRRS_LTC_iM22_CannabisTimeSinceUse(IModule module);
        public abstract IStateResult IRRS_LTC_iM23_MedicinalUseOfCannabis(IModule module);
        public abstract IStateResult IRRS_LTC_iN1d_BloodPressure(IModule module);
        public abstract IStateResult IRRS_LTC_iN1h_Colonoscopy(IModule module);
        public abstract IStateResult IRRS_LTC_iN1e_DentalExam(IModule module);
        public abstract IStateResult IRRS_LTC_iN1g_EyeExam(IModule module);
        public abstract IStateResult IRRS_LTC_iN1f_HearingExam(IModule module);
        public abstract IStateResult IRRS_LTC_iN1a_InfluenzaVaccine(IModule module);
        public abstract IStateResult IRRS_LTC_iN1c_Mammogram(IModule module);
        public abstract IStateResult IRRS_LTC_iN1b_PneumovaxVaccine(IModule module);
        public abstract IStateResult IRRS_LTC_iN2a_Chemotherapy(IModule module);
        public abstract IStateResult IRRS_LTC_iN2b_Dialysis(IModule module);
        public abstract IStateResult IRRS_LTC_iN2c_InfectionControlSegregation(IModule module);
        public abstract IStateResult IRRS_LTC_iN2d_IvMedication(IModule module);
        public abstract IStateResult IRRS_LTC_iN2e_OxygenTherapy(IModule module);
        public abstract IStateResult IRRS_LTC_iN2f_Radiation(IModule module);
        public abstract IStateResult IRRS_LTC_iN2g_Suctioning(IModule module);
        public abstract IStateResult IRRS_LTC_iN2h_TracheostomyCare(IModule module);
        public abstract IStateResult IRRS_LTC_iN2i_Transfusion(IModule module);
        public abstract IStateResult IRRS_LTC_iN2j_Ventilator(IModule module);
        public abstract IStateResult IRRS_LTC_iN2k_WoundCare(IModule module);
        public abstract IStateResult IRRS_LTC_iN2l_SchedToiletingProg(IModule module);
        public abstract IStateResult IRRS_LTC_iN2m_PalliativeCare(IModule module);
        public abstract IStateResult IRRS_LTC_iN2n_TurningProgram(IModule module);
        public abstract IStateResult IRRS_LTC_iN3ea_PhysTherapy_Days(IModule module);
        public abstract IStateResult IRRS_LTC_iN3eb_PhysTherapy_Minutes(IModule module);
        public abstract IStateResult IRRS_LTC_iN3ec_PhysTherapy_Sched(IModule module);
        public abstract IStateResult IRRS_LTC_iN3fa_OT_Days(IModule module);
        public abstract IStateResult IRRS_LTC_iN3fb_OT_Minutes(IModule module);
        public abstract IStateResult IRRS_LTC_iN3fc_OT_Scheduled(IModule module);
        public abstract IStateResult IRRS_LTC_iN3ga_SpeechAudioTherapy_Days(IModule module);
        public abstract IStateResult IRRS_LTC_iN3gb_SpeechAudioTherapy_Minutes(IModule module);
        public abstract IStateResult IRRS_LTC_iN3gc_SpeechAudioTherapy_Sched(IModule module);
        public abstract IStateResult IRRS_LTC_iN3ia_RespTherapy_Days(IModule module);
        public abstract IStateResult IRRS_LTC_iN3ib_RespTherapy_Minutes(IModule module);
        public abstract IStateResult IRRS_LTC_iN3ic_RespTherapy_Sched(IModule module);
        public abstract IStateResult IRRS_LTC_iN3ja_FuncRehab_Days(IModule module);
        public abstract IStateResult IRRS_LTC_iN3jb_FuncRehab_Minutes(IModule module);
        public abstract IStateResult IRRS_LTC_iN3jc_FuncRehab_Sched(IModule module);
        public abstract IStateResult IRRS_LTC_iN3ha_PyschTherapy_Days(IModule module);
        public abstract IStateResult IRRS_LTC_iN3hb_PyschTherapy_Minutes(IModule module);
        public abstract IStateResult IRRS_LTC_iN3hc_PyschTherapy_Sched(IModule module);
        public abstract IStateResult IRRS_LTC_iN3la_RecTherapy_Days(IModule module);
        public abstract IStateResult IRRS_LTC_caN3lb_RecTherapy_Minutes(IModule module);
        public abstract IStateResult IRRS_LTC_caN3lc_RecTherapy_Scheduled(IModule module);
        public abstract IStateResult IRRS_LTC_iN5a_InpatientAcuteCare_Overnight(IModule module);
        public abstract IStateResult IRRS_LTC_iN5b_ER_Visit(IModule module);
        public abstract IStateResult IRRS_LTC_iN6a_FullBedRails(IModule module);
        public abstract IStateResult IRRS_LTC_iN6b_TrunkRestraint(IModule module);
        public abstract IStateResult IRRS_LTC_iN6c_ChairPreventsRising(IModule module);
        public abstract IStateResult IRRS_LTC_iN7_NumberDaysPhysicianVisits(IModule module);
        public abstract IStateResult IRRS_LTC_iN8_NumberDaysPhysicianOrders(IModule module);
        public abstract IStateResult IRRS_LTC_caO1i_DecisionMaker_Care(IModule module);
        public abstract IStateResult IRRS_LTC_caO1j_DecisionMaker_Property(IModule module);
        public abstract IStateResult IRRS_LTC_iO2a_AdvanceDir_DoNotResuscitate(IModule module);
        public abstract IStateResult IRRS_LTC_iO2c_AdvanceDir_DoNotHospitalize(IModule module);
        public abstract IStateResult IRRS_LTC_iR6a_Pref_ReturnToCommunity(IModule module);
        public abstract IStateResult IRRS_LTC_iR6b_SupportPerson_PositiveDischarge(IModule module);
        public abstract IStateResult IRRS_LTC_iR6c_HousingAvailable_Community(IModule module);
        public abstract IStateResult IRRS_LTC_iR7_ExpectedLengthOfStay(IModule module);
        public abstract IStateResult IRRS_LTC_iT1_LastDayOfStay(IModule module);
        public abstract IStateResult IRRS_LTC_iT2_PostDischargeLivingStatus(IModule module);
        public abstract IStateResult IRRS_LTC_caT16_DischargeToFacilityNumber(IModule module);
        public abstract IStateResult IRRS_LTC_iT4_HomeCareScheduledAtDischarge(IModule module);
        public abstract IStateResult IRRS_LTC_cihiR5_Covid_19Status(IModule module);
        public abstract IStateResult IRRS_LTC_iU2_DateAssessmentSignedAsComplete(IModule module);
        #endregion

        /// <summary>
        /// This is a get-only auto-property, so it can only be given a value inside a constructor
        /// of this class. Derived classes can read it but not set it.
        /// </summary>
        protected CachedLookUps CachedLookUps
        {
            get;
        }
        /// <summary>
        /// The constructor is internal, so only classes in this assembly can derive from this base,
        /// even though the class itself is public. Every concrete rule set must pass its field
        /// state helper through here.
        /// </summary>
        internal IRRS_LTC_StateMethodsBase(IFieldStateHelper fieldStateHelper)
        {
            // Rejecting a null helper here means the helper is never null afterwards. Every
            // DisableFieldByValue overload calls through it without a check, so a missing helper
            // fails when the rule set is built, not later when a field is first evaluated.
            FieldStateHelper = fieldStateHelper ?? throw new ArgumentNullException(nameof(fieldStateHelper));
        }

            #region Protected methods

        /// <summary>
        /// Forwards to the helper with only the field key, the reference field and the trigger
        /// value. The helper alone decides which statuses to apply when the reference field does or
        /// does not hold that value.
        /// </summary>
        protected IStateResult DisableFieldByValue(string fieldKey, IFieldEdit refField, string value)
            => FieldStateHelper.DisableFieldByValue(fieldKey, refField, value);

        /// <summary>
        /// Same as above, but the caller chooses one status. The helper decides how that status is
        /// used against the value match.
        /// </summary>
        protected IStateResult DisableFieldByValue(string fieldKey, IFieldEdit refField, string value, eFieldStatus status)
            => FieldStateHelper.DisableFieldByValue(fieldKey, refField, value, status);

        /// <summary>
        /// Most explicit form: the caller supplies both the status to use when the field stays
        /// enabled and the status to use when it is disabled. This lets a rule pick, for example, a
        /// required state rather than the default. All three overloads keep no state of their own
        /// and return exactly what the helper returns.
        /// </summary>
        protected IStateResult DisableFieldByValue(string fieldKey, IFieldEdit refField, string value, eFieldStatus enableStatus, eFieldStatus disableStatus)
            => FieldStateHelper.DisableFieldByValue(fieldKey, refField, value, enableStatus, disableStatus);
        
        #endregion
    }


}
