/*
 * Supplies the base for a family of per-field state methods. Each public virtual member either
 * returns a single IStateResult or, for the occurrence-based members, is handed an IStateResults
 * collection to work with. None of them does anything until a subclass overrides it: unoverridden
 * members return the type's default or do nothing. The only constructor is internal, so subclasses
 * must live in the same assembly. Construction requires an IFieldStateHelper, and the protected
 * DisableFieldByValue overloads forward straight to that helper. Overridden members can therefore
 * build their results through one shared helper instance fixed at construction.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess.Cache.LookUps;
using System;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Abstract, yet it declares no abstract members. It cannot be instantiated on its own, but a
    /// subclass compiles without overriding anything, and every member it leaves alone keeps the
    /// inert base body declared here.
    /// </summary>
    public abstract class IRRS_LTC_StateMethodsBase
    {
        /// <summary>
        /// Readonly, so it is assigned only in the constructor, and the constructor's null check
        /// guarantees it is never null afterwards. The DisableFieldByValue wrappers rely on that
        /// guarantee and call through it without their own guard. Subclasses may also use it
        /// directly because it is protected.
        /// </summary>
        protected readonly IFieldStateHelper FieldStateHelper;
        #region abstract methods
        /// <summary>
        /// The region holds no abstract members. Every member is virtual with an expression body
        /// returning default, which is null when IStateResult is an interface or class. A caller
        /// that invokes a member the subclass has not overridden must be ready for that value
        /// rather than a populated result.
        /// </summary>
        public virtual IStateResult IRRS_LTC_DischAssessType(IModule module) => default;
        /// <summary>
        /// Calls to a virtual member dispatch on the runtime type. Once a subclass overrides this
        /// member, every caller holding a base-typed reference reaches the override, not this
        /// default body.
        /// </summary>
        public virtual IStateResult IRRS_LTC_DischTrackType(IModule module) => default;
        // Called by IRRS state rules, declared nowhere: no-ops like the rules above (lead decision, session 2).
        public virtual IStateResult IRRS_LTC_AssessmentType(IModule module) => default;
        /// <summary>
        /// The module argument is never read by the base body. Passing null here therefore does not
        /// throw, and an override that reads the module needs its own null check.
        /// </summary>
        public virtual IStateResult IRRS_LTC_DiseaseName(IModule module) => default;
        /// <summary>
        /// The name-related members are separate slots with identical signatures. Overriding one
        /// leaves its neighbours returning default, so a subclass must override each one it wants
        /// active.
        /// </summary>
        public virtual IStateResult IRRS_LTC_iA1a_FirstName(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iA1a_MiddleName(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iA1a_LastName(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iA1a_MaidenName(IModule module) => default;
        /// <summary>
        /// Takes only the module, while IRRS_LTC_iM1b1_Dose further down takes a result collection
        /// and an occurrence number. The two are unrelated virtual slots, so overriding one has no
        /// effect on calls to the other.
        /// </summary>
        public virtual IStateResult IRRS_LTC_iM1b2_Dose(IModule module) => default;
        /// <summary>
        /// These two identifier members are independent. The base never relates one to the other,
        /// so any rule combining them has to read both values from the module inside an override.
        /// </summary>
        public virtual IStateResult IRRS_LTC_RegionalID(IModule module) => default;
        public virtual IStateResult IRRS_LTC_HospitalID(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iA5d_CaseRecordNum(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iA6a_InstitutionNumber(IModule module) => default;
        /// <summary>
        /// Nothing here validates or parses any value. Whatever rule an override applies, its input
        /// comes only from the module parameter, because no other argument reaches these members.
        /// </summary>
        public virtual IStateResult IRRS_LTC_iA9_AssessRefDate(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iB2_DateStayBegan(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iA3_Birthdate(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iA5a_HealthIDNum(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iA6d_ProvIssuingHCN(IModule module) => default;
        /// <summary>
        /// An override that calls base.IRRS_LTC_cihiA2c_GenderID_Text or any other base member here
        /// simply gets default back. Chaining to base adds nothing and cannot fail.
        /// </summary>
        public virtual IStateResult IRRS_LTC_cihiA2a_Sex(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iA2_GenderIdentity(IModule module) => default;
        public virtual IStateResult IRRS_LTC_cihiA2c_GenderID_Text(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iA4_MaritalStatus(IModule module) => default;
        /// <summary>
        /// Members whose names begin with cihi or ca sit beside the i-prefixed ones with the same
        /// signature, and the base treats every prefix alike. Use each name exactly as declared.
        /// </summary>
        public virtual IStateResult IRRS_LTC_cihiA6b_SiteIdentifier(IModule module) => default;
        /// <summary>
        /// An override must match this name exactly, including case and underscores, and be marked
        /// override. A same-named method declared with new, or without override, hides the base
        /// slot instead of replacing it. Calls through an IRRS_LTC_StateMethodsBase reference would
        /// then still run the default body.
        /// </summary>
        public virtual IStateResult IRRS_LTC_iA7a_RFP_Prov_This(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iA7b_RFP_Prov_OTH(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iA7j_RFP_Fed_VAC(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iA7d_RFP_Fed_FNIHB(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iA7i_RFP_Fed_OTH(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iA7k_RFP_WCBWSIB(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iA7e_RFP_CanRes_InsurPay(IModule module) => default;
        /// <summary>
        /// The RFP run covers several members that share one shape. The base keeps no link between
        /// them, so a rule that depends on more than one of them has to be written inside an
        /// override that reads the module.
        /// </summary>
        public virtual IStateResult IRRS_LTC_iA7l_RFP_CanRes_PublicTrustee(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iA7f_RFP_CanRes_SelfPay(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iA7n_RFP_OthCntry_SelfPay(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iA7m_RFP_Unknown(IModule module) => default;
        /// <summary>
        /// Returning default is the only behaviour here, whatever the module holds. An empty
        /// module, a module missing this field and a fully filled module all produce the same
        /// result from the base.
        /// </summary>
        public virtual IStateResult IRRS_LTC_iA8_ReasonForAssessment(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iA12a_PriorLivingArr(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iA13_TimeSinceHospStay(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iB1_GoalsOfCarePrimary(IModule module) => default;
        /// <summary>
        /// The _Text members have the same signature as the coded ones. The base draws no
        /// distinction, so any length or content rule for free text must come from an override.
        /// </summary>
        public virtual IStateResult IRRS_LTC_iB1a_ExpressedGoalsOfCare_Text(IModule module) => default;
        public virtual IStateResult IRRS_LTC_cihiB2_ReturnDate(IModule module) => default;
        public virtual IStateResult IRRS_LTC_cihiAD1_PrivatePayFlag(IModule module) => default;
        public virtual IStateResult IRRS_LTC_cihiAD2_BedType(IModule module) => default;
        public virtual IStateResult IRRS_LTC_cihiAD3_Unit_MisFuncCentreCode(IModule module) => default;
        public virtual IStateResult IRRS_LTC_cihiAD4a_ProgramType(IModule module) => default;
        public virtual IStateResult IRRS_LTC_cihiAD4b_ProgramStartDate(IModule module) => default;
        public virtual IStateResult IRRS_LTC_cihiAD4c_ProgramEndDate(IModule module) => default;
        /// <summary>
        /// Declaration order in this region has no effect at run time. Calls are bound by name and
        /// signature, so members may be listed out of alphabetical order without changing which
        /// body runs.
        /// </summary>
        public virtual IStateResult IRRS_LTC_iB6_ControlOverMoveToLTC(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iB3h_FirstNations(IModule module) => default;
        /// <summary>
        /// The identifier contains a non-ASCII letter, which C# accepts. Any override or caller
        /// that spells the name must reproduce that character exactly, since a plain letter in its
        /// place yields a different, unrelated identifier.
        /// </summary>
        public virtual IStateResult IRRS_LTC_iB3i_Métis(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iB3j_Inuit(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iB4_PrimaryLanguage(IModule module) => default;
        /// <summary>
        /// The admitted-from and usual members form a pair of separate slots. Neither base body
        /// consults the other, and the base fixes no calling order between them.
        /// </summary>
        public virtual IStateResult IRRS_LTC_iA11a_ResStatusAdmittedFrom(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iA11b_ResStatusUsual(IModule module) => default;
        public virtual IStateResult IRRS_LTC_caA11c_AdmittedFromFacilityNum(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iA10_PostalCode(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iB5a_RH_ResCare_LTC_NursHome(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iB5b_RH_BrdCareHome_AsstLiv(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iB5c_RH_PsychHospitalUnit(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iB5d_RH_Setting_IntellectualDisab(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iB5e_RH_MentalHealthRes_PsychGroupHome(IModule module) => default;
        public virtual IStateResult IRRS_LTC_caB5h_RH_ContCareHospitalUnit(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iB7_HistoryMentalIllness(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iB11_InterpreterNeeded_PrimLang(IModule module) => default;
        /// <summary>
        /// The RG_B11 run goes from B11a to B11l, one slot per letter. The base enforces nothing
        /// between them, so a rule such as one selection excluding others would belong in overrides
        /// that read the module.
        /// </summary>
        public virtual IStateResult IRRS_LTC_RG_B11a_Black(IModule module) => default;
        public virtual IStateResult IRRS_LTC_RG_B11b_EastAsian(IModule module) => default;
        public virtual IStateResult IRRS_LTC_RG_B11c_Indigenous(IModule module) => default;
        public virtual IStateResult IRRS_LTC_RG_B11d_LatinAmerican(IModule module) => default;
        public virtual IStateResult IRRS_LTC_RG_B11e_MiddleEastern(IModule module) => default;
        public virtual IStateResult IRRS_LTC_RG_B11f_SouthAsian(IModule module) => default;
        public virtual IStateResult IRRS_LTC_RG_B11g_SoutheastAsian(IModule module) => default;
        public virtual IStateResult IRRS_LTC_RG_B11h_White(IModule module) => default;
        public virtual IStateResult IRRS_LTC_RG_B11i_AnotherRaceCategory(IModule module) => default;
        public virtual IStateResult IRRS_LTC_RG_B11j_PreferNotToAnswer(IModule module) => default;
        public virtual IStateResult IRRS_LTC_RG_B11k_AskedButUnknown(IModule module) => default;
        public virtual IStateResult IRRS_LTC_RG_B11l_Unknown(IModule module) => default;
        /// <summary>
        /// The C-section members appear as iC1, iC2a, iC2d, iC2b, iC2c. Because binding is by name,
        /// that order is harmless, and an override list need not follow it.
        /// </summary>
        public virtual IStateResult IRRS_LTC_iC1_DailyDecisionMaking(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iC2a_ShortTermMemory(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iC2d_LongTermMemory(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iC2b_ProceduralMemory(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iC2c_SituationalMemory(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iC3a_EasilyDistracted(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iC3b_DisorgSpeechEpisodes(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iC3c_MentalFuncVaries(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iC4_AcuteMentalStatusChange(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iC5_ChangeInDecisionMaking(IModule module) => default;
        /// <summary>
        /// Each member returns default on every call. The base holds no per-call state, so calling
        /// the same member repeatedly, or in any interleaving with others, always gives the same
        /// answer.
        /// </summary>
        public virtual IStateResult IRRS_LTC_iD1_MakingSelfUnderstood(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iD2_AbilityToUnderstandOthers(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iD3a_Hearing(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iD3b_HearingAidUsed(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iD4a_Vision_AdequateLight(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iD4b_Vision_ApplianceUsed(IModule module) => default;
        /// <summary>
        /// The iE1 run spans iE1a to iE1k. Like every single-module member above, a subclass
        /// decides per member whether to supply a real result.
        /// </summary>
        public virtual IStateResult IRRS_LTC_iE1a_MadeNegativeStatements(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iE1b_PersistentAngerSelfOrOthers(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iE1c_UnrealisticFears(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iE1d_RepetitiveHealthComplaints(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iE1e_RepetitiveAnxiousComplaints(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iE1f_SadPainedOrWorriedFacialExpr(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iE1g_CryingTearfulness(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iE1h_RecurrentStatementsTerrible(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iE1i_WithdrawalFromActivities(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iE1j_ReducedSocialInteractions(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iE1k_LackPleasureExpr(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iE2a_SelfRep_LittleInterest(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iE2b_SelfRep_Anxious(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iE2c_SelfRep_SadDepressed(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iE3a_Wandering(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iE3b_VerbalAbuse(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iE3c_PhysicalAbuse(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iE3d_SociallyInappropriate(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iE3e_ResistsCare(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iE3f_InappropriateSexualBehav(IModule module) => default;
        /// <summary>
        /// Overriding a member does not require overriding its neighbours. A subclass can activate
        /// a single item of this run and leave the rest inert.
        /// </summary>
        public virtual IStateResult IRRS_LTC_iF1a_SocRel_ParticipateLongstandingAct(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iF1b_SocRel_VisitFromFamily(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iF1c_SocRel_OtherInteractionFamily(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iF1d_Lonely(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iF4_MajorLifeStressors(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iF5a_AtEase_Interacting(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iF5b_AtEase_PlannedActivities(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iF5c_AcceptsInvitations(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iF5d_Involvement_FacilityComm(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iF5e_InitiatesInteractionsWithOthers(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iF5f_PositiveInteractionsInitiatedByOthers(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iF5g_AdjustsEasilyChangeInRoutine(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iF7a_Conflict_OtherRecipients(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iF7b_Conflict_WithStaff(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iF7c_StaffFrustration(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iF7d_FamilyOrFriendsOverwhelmed(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iF8a_SupportiveFamilyRel(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iF8b_PositiveOutlook(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iF8c_FindsMeaningInDailyLife(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iG2a_Bathing(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iG2b_PersonalHygiene(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iG2c_DressingUpperBody(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iG2d_DressingLowerBody(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iG2e_Walking(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iG2f_Locomotion(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iG2g_TransferToilet(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iG2h_ToiletUse(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iG2i_BedMobility(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iG2j_Eating(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iG3_PrimaryLocomotionMode(IModule module) => default;
        /// <summary>
        /// iG12 is declared between iG3 and iG4. Since nothing here depends on position, the
        /// placement changes no behaviour.
        /// </summary>
        public virtual IStateResult IRRS_LTC_iG12_TimedWalk(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iG4_Dist_Walked(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iG5_Dist_WheeledSelf(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iG6a_TotalHours_Exercise(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iG6b_ActivityLevel_OutDays(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iG7a_SelfBelief(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iG7b_ProfBelief(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iG8a2_ChangeInADLStatus(IModule module) => default;
        /// <summary>
        /// The base sets no field state for any item. Every enable, disable or status decision
        /// comes from an override, usually through the DisableFieldByValue wrappers below.
        /// </summary>
        public virtual IStateResult IRRS_LTC_iH1_BladderContinence(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iH2_UrinaryCollectionDevice(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iH3_BowelContinence(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iH5_Ostomy(IModule module) => default;
        /// <summary>
        /// The iI1 run stretches from iI1a to iI1bbbbb, and every member of it takes only the
        /// module and returns the default.
        /// </summary>
        public virtual IStateResult IRRS_LTC_iI1a_HipFracture(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iI1b_OtherFracture(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iI1c_Alzheimers(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iI1d_OtherDementia(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iI1e_Hemiplegia(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iI1f_MultipleSclerosis(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iI1g_Paraplegia(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iI1h_Parkinsons(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iI1i_Quadriplegia(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iI1j_StrokeCVA(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iI1k_CHD(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iI1l_CHF(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iI1m_COPD(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iI1n_Anxiety(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iI1o_Depression(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iI1p_Schizophrenia(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iI1q_Pneumonia(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iI1r_UTI(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iI1s_Cancer(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iI1t_DiabetesMellitus(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iI1w_Bipolar(IModule module) => default;
        /// <summary>
        /// The letter suffixes grow in length (jj, ff, ttt, pppp, ddddd), and each distinct
        /// spelling is a distinct member. A suffix typed with one letter too many or too few names
        /// a different member or none, so check spellings when adding overrides.
        /// </summary>
        public virtual IStateResult IRRS_LTC_iI1jj_Arthritis(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iI1ff_SeizureDisordersOrEpilepsy(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iI1z_AcquiredBrainInjury(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iI1ttt_MotorNeuronDiseaseALS(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iI1cc_CerebralPalsy(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iI1vvv_HuntingtonsDisease(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iI1dd_DownSyndrome(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iI1oe_AutismSpectrumDisorder(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iI1ee_OtherIntellectualDisability(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iI1pppp_AtrialFibrillation(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iI1ssss_PeripheralVascularDisease(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iI1tttt_PostTraumaticStressDisorder(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iI1uuuu_SepsisDuringLast30Days(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iI1vvvv_ChronicHepatitis(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iI1nnnn_ClostridiumDifficile(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iI1wwww_Tuberculosis(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iI1xxxx_MultidrugResistantOrganism(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iI1yyyy_HIV_AIDS(IModule module) => default;
        public virtual IStateResult IRRS_LTC_cihiI1ddddd_RespiratoryInfectionDuringLast90Days(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iI1bbbbb_ChronicKidneyDisease(IModule module) => default;
        /// <summary>
        /// First of the members that return nothing and instead receive an IStateResults collection
        /// plus an occurrenceNumber. Because the return type is void, an override can only report
        /// through stateResults or other shared state. The base body is empty: it leaves the
        /// collection exactly as passed and never inspects the occurrence number.
        /// </summary>
        public virtual void IRRS_LTC_iI2aa_DiseaseCode(IStateResults stateResults, IModule module, int occurrenceNumber) { }
        /// <summary>
        /// Same shape as the member above, and independent of it. Nothing in the base orders the
        /// two calls, so an override must not assume the other has already run for the same
        /// occurrence.
        /// </summary>
        public virtual void IRRS_LTC_iI2abb_DiseaseDx_ICD10CA(IStateResults stateResults, IModule module, int occurrenceNumber) { }
        /// <summary>
        /// Back to the single-module shape. The J1g, J1h and J1i members are separate slots, and
        /// the base keeps no combined count across them.
        /// </summary>
        public virtual IStateResult IRRS_LTC_iJ1g_Falls_Last30(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iJ1h_Falls_31_90(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iJ1i_Falls_91_180(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iJ2a_Difficulty_Standing(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iJ2b_Difficulty_TurningAround(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iJ2c_Dizziness(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iJ2d_UnsteadyGait(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iJ2e_ChestPain(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iJ2f_Difficulty_ClearingAirway(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iJ2g_AbnormalThought(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iJ2h_Delusions(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iJ2i_Hallucinations(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iJ2j_Aphasia(IModule module) => default;
        /// <summary>
        /// iJ2m sits between iJ2j and iJ2k. As elsewhere, binding by name makes the order
        /// irrelevant.
        /// </summary>
        public virtual IStateResult IRRS_LTC_iJ2m_AcidReflux(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iJ2k_Constipation(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iJ2l_Diarrhea(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iJ2n_Vomiting(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iJ2o_Difficulty_Sleep(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iJ2p_TooMuchSleep(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iJ2t_Aspiration(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iJ2q_Fever(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iJ2r_GI_or_GU_Bleeding(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iJ2mm_PoorHygiene(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iJ2s_PeripheralEdema(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iJ3_Dyspnea(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iJ4_Fatigue(IModule module) => default;
        /// <summary>
        /// The pain members are five independent slots. A consistency rule spanning frequency and
        /// intensity would have to read both inside one override.
        /// </summary>
        public virtual IStateResult IRRS_LTC_iJ5a_Pain_Frequency(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iJ5b_Pain_Intensity(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iJ5c_Pain_Consistency(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iJ5d_Pain_Breakthrough(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iJ5e_Pain_Control(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iJ6a_Cond_Dx_Unstable(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iJ6b_AcuteEpisodeOrFlareUp(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iJ6c_EndStageDisease(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iJ7_SelfReportedHealth(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iJ8a_SmokesTobaccoDaily(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iJ8b_Alcohol(IModule module) => default;
        /// <summary>
        /// No range or unit checks exist in the base. A height or weight of zero, a negative value
        /// or an absent value all reach the same default return.
        /// </summary>
        public virtual IStateResult IRRS_LTC_iK1ab_Height_Cm(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iK1bb_Weight_Kg(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iK2a_WeightLoss(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iK2c_Dehydrated(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iK2b_FluidIntake(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iK2h_FluidOutput(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iK2g_DecreaseInFoodOrFluid(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iK2e_AteOneOrFewerMeals(IModule module) => default;
        /// <summary>
        /// The mode and parenteral members are separate slots. A rule that depends on both has to
        /// read the module for both values inside one override.
        /// </summary>
        public virtual IStateResult IRRS_LTC_iK3_ModeOfNutritionalIntake(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iK5_ParenteralIntake(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iK4a_WearsDenture(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iK4b_BrokenTeeth(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iK4e_ReportsMouthFacialPain(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iK4d_ReportsDryMouth(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iK4c_ReportsDifficultyChewing(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iK4f_GumInflammation(IModule module) => default;
        /// <summary>
        /// The skin members return default regardless of input, so the base never flags any
        /// combination of them.
        /// </summary>
        public virtual IStateResult IRRS_LTC_iL1_MostSeverePressureUlcer(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iL2_PriorPressureUlcer(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iL3_OtherSkinUlcer(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iL4_MajorSkinProblems(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iL5_SkinTearsOrCuts(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iL6_OtherSkinCondition(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iL7_FootProblems(IModule module) => default;
        /// <summary>
        /// The iS run mixes one time member, the activity list iS2a to iS2r and iS3, all with the
        /// single-module shape.
        /// </summary>
        public virtual IStateResult IRRS_LTC_iS1b_TimeInvolvedActivities(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iS2a_CardsGamesPuzzles(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iS2b_ComputerActivity(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iS2c_ConversingTalkingOnPhone(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iS2d_CraftsOrArts(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iS2e_Dancing(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iS2r_ReminiscingAboutLife(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iS2f_ExerciseOrSports(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iS2g_GardeningOrPlants(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iS2h_HelpingOthers(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iS2i_MusicOrSinging(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iS2j_Pets(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iS2k_Reading(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iS2l_SpiritualActivities(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iS2m_TripsOrShopping(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iS2n_WalkingOrWheelingOutdoors(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iS2o_WatchingTvOrListeningToRadio(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iS3_TimeAsleepDuringDay(IModule module) => default;
        /// <summary>
        /// The iM1 run repeats the void, occurrence-based shape for seven members, iM1a1 through
        /// iM1gc1. Each call concerns one occurrence, identified by occurrenceNumber. The base
        /// ignores the number, so zero, negative or out-of-range values do not fail here.
        /// </summary>
        public virtual void IRRS_LTC_iM1a1_MedicationName(IStateResults stateResults, IModule module, int occurrenceNumber) { }
        public virtual void IRRS_LTC_iM1b1_Dose(IStateResults stateResults, IModule module, int occurrenceNumber) { }
        public virtual void IRRS_LTC_iM1c1_Unit(IStateResults stateResults, IModule module, int occurrenceNumber) { }
        public virtual void IRRS_LTC_iM1d1_RouteOfAdministration(IStateResults stateResults, IModule module, int occurrenceNumber) { }
        public virtual void IRRS_LTC_iM1e1_Frequency(IStateResults stateResults, IModule module, int occurrenceNumber) { }
        public virtual void IRRS_LTC_iM1f1_Prn(IStateResults stateResults, IModule module, int occurrenceNumber) { }
        public virtual void IRRS_LTC_iM1gc1_DrugIdNumber(IStateResults stateResults, IModule module, int occurrenceNumber) { }
        /// <summary>
        /// The only member that takes an occurrence number yet returns a single IStateResult
        /// instead of working through a collection. An override answers for one occurrence per
        /// call, and the base returns default for every number.
        /// </summary>
        public virtual IStateResult IRRS_LTC_iM2_DrugAllergy(IModule module, int occurrenceNumber) => default;
        /// <summary>
        /// Back to module-only members. The counts that follow are not derived from the iM1
        /// occurrences by the base; any such cross-check belongs in an override.
        /// </summary>
        public virtual IStateResult IRRS_LTC_iM14_NumOfMedications(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iM15_NumOfHerbalNutritionalSup(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iM16_RecentlyChangedMeds(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iM17_SelfReportMedicationReview(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iM19a_AntipsychoticLast7Days(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iM19b_AnxiolyticLast7Days(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iM19c_AntidepressantLast7Days(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iM19d_HypnoticLast7Days(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iZENROZO_MedicationByDailyInjection(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iM22_CannabisTimeSinceUse(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iM23_MedicinalUseOfCannabis(IModule module) => default;
        /// <summary>
        /// The iN1 members are listed out of letter order (d, h, e, g, f, a, c, b), which has no
        /// run-time effect.
        /// </summary>
        public virtual IStateResult IRRS_LTC_iN1d_BloodPressure(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iN1h_Colonoscopy(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iN1e_DentalExam(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iN1g_EyeExam(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iN1f_HearingExam(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iN1a_InfluenzaVaccine(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iN1c_Mammogram(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iN1b_PneumovaxVaccine(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iN2a_Chemotherapy(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iN2b_Dialysis(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iN2c_InfectionControlSegregation(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iN2d_IvMedication(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iN2e_OxygenTherapy(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iN2f_Radiation(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iN2g_Suctioning(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iN2h_TracheostomyCare(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iN2i_Transfusion(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iN2j_Ventilator(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iN2k_WoundCare(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iN2l_SchedToiletingProg(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iN2m_PalliativeCare(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iN2n_TurningProgram(IModule module) => default;
        /// <summary>
        /// The therapy members come in sets of three (Days, Minutes, and Sched or Scheduled). Each
        /// is its own slot, so a check between a days value and a minutes value has to live in an
        /// override that reads both.
        /// </summary>
        public virtual IStateResult IRRS_LTC_iN3ea_PhysTherapy_Days(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iN3eb_PhysTherapy_Minutes(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iN3ec_PhysTherapy_Sched(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iN3fa_OT_Days(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iN3fb_OT_Minutes(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iN3fc_OT_Scheduled(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iN3ga_SpeechAudioTherapy_Days(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iN3gb_SpeechAudioTherapy_Minutes(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iN3gc_SpeechAudioTherapy_Sched(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iN3ia_RespTherapy_Days(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iN3ib_RespTherapy_Minutes(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iN3ic_RespTherapy_Sched(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iN3ja_FuncRehab_Days(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iN3jb_FuncRehab_Minutes(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iN3jc_FuncRehab_Sched(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iN3ha_PyschTherapy_Days(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iN3hb_PyschTherapy_Minutes(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iN3hc_PyschTherapy_Sched(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iN3la_RecTherapy_Days(IModule module) => default;
        /// <summary>
        /// Carries the ca prefix while its Days partner carries i. Overrides must use each spelling
        /// exactly as declared.
        /// </summary>
        public virtual IStateResult IRRS_LTC_caN3lb_RecTherapy_Minutes(IModule module) => default;
        public virtual IStateResult IRRS_LTC_caN3lc_RecTherapy_Scheduled(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iN5a_InpatientAcuteCare_Overnight(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iN5b_ER_Visit(IModule module) => default;
        /// <summary>
        /// Each member here is independent. An override for one does not change what the others
        /// return.
        /// </summary>
        public virtual IStateResult IRRS_LTC_iN6a_FullBedRails(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iN6b_TrunkRestraint(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iN6c_ChairPreventsRising(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iN7_NumberDaysPhysicianVisits(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iN8_NumberDaysPhysicianOrders(IModule module) => default;
        /// <summary>
        /// The ca-prefixed members behave exactly like the i-prefixed ones in the base.
        /// </summary>
        public virtual IStateResult IRRS_LTC_caO1i_DecisionMaker_Care(IModule module) => default;
        public virtual IStateResult IRRS_LTC_caO1j_DecisionMaker_Property(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iO2a_AdvanceDir_DoNotResuscitate(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iO2c_AdvanceDir_DoNotHospitalize(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iR6a_Pref_ReturnToCommunity(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iR6b_SupportPerson_PositiveDischarge(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iR6c_HousingAvailable_Community(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iR7_ExpectedLengthOfStay(IModule module) => default;
        /// <summary>
        /// Like every member in the region, this returns default until overridden, whatever dates
        /// the module holds.
        /// </summary>
        public virtual IStateResult IRRS_LTC_iT1_LastDayOfStay(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iT2_PostDischargeLivingStatus(IModule module) => default;
        public virtual IStateResult IRRS_LTC_caT16_DischargeToFacilityNumber(IModule module) => default;
        public virtual IStateResult IRRS_LTC_iT4_HomeCareScheduledAtDischarge(IModule module) => default;
        public virtual IStateResult IRRS_LTC_cihiR5_Covid_19Status(IModule module) => default;
        /// <summary>
        /// Last member of the region. A subclass that overrides every member above still inherits
        /// the wrappers below unchanged, since they are protected and non-virtual.
        /// </summary>
        public virtual IStateResult IRRS_LTC_iU2_DateAssessmentSignedAsComplete(IModule module) => default;
        #endregion

        protected CachedLookUps CachedLookUps
        {
            get;
        }
        /// <summary>
        /// Internal, so although the class is public, only types in this assembly can derive from
        /// it. A null helper throws ArgumentNullException here, before any state method can run,
        /// which lets the wrappers below call FieldStateHelper unguarded.
        /// </summary>
        internal IRRS_LTC_StateMethodsBase(IFieldStateHelper fieldStateHelper)
        {
            // The throw expression performs the null check and the assignment in one step. nameof
            // keeps the reported parameter name correct if the parameter is renamed.
            FieldStateHelper = fieldStateHelper ?? throw new ArgumentNullException(nameof(fieldStateHelper));
        }

            #region Protected methods

        /// <summary>
        /// Thin wrappers that pass every argument to FieldStateHelper unchanged and return its
        /// result as is. Whatever rule maps fieldKey, refField and value to a result lives entirely
        /// in the helper, so changing that rule means changing the helper, not these methods.
        /// </summary>
        protected IStateResult DisableFieldByValue(string fieldKey, IFieldEdit refField, string value)
            => FieldStateHelper.DisableFieldByValue(fieldKey, refField, value);

        /// <summary>
        /// Adds one eFieldStatus argument. Which helper overload runs is fixed at compile time by
        /// argument count and types, so this wrapper always reaches the helper form taking that
        /// status.
        /// </summary>
        protected IStateResult DisableFieldByValue(string fieldKey, IFieldEdit refField, string value, eFieldStatus status)
            => FieldStateHelper.DisableFieldByValue(fieldKey, refField, value, status);

        /// <summary>
        /// Takes separate enable and disable statuses. Both parameters share the eFieldStatus type,
        /// so swapping them compiles without any warning yet hands the helper the two states
        /// reversed.
        /// </summary>
        protected IStateResult DisableFieldByValue(string fieldKey, IFieldEdit refField, string value, eFieldStatus enableStatus, eFieldStatus disableStatus)
            => FieldStateHelper.DisableFieldByValue(fieldKey, refField, value, enableStatus, disableStatus);
        
        #endregion
    }


}
