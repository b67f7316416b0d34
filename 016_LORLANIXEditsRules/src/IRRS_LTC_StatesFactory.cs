/*
 * Maps a field key string to a new states object for that field, bound to the IModule given to the
 * factory. The constructor stores that module in a private property, and each call to Create
 * passes that same value to the constructor of whichever class the key selects. Matching is an
 * exact, case-sensitive comparison against the literal keys in the switch. A key with no case,
 * including null, makes Create return null instead of throwing. Each call builds a fresh instance,
 * so two calls with the same key give two distinct objects.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Holds a single IModule and has one public operation, Create. There is no other state, no
    /// cache of states objects already built and no way to register keys at run time. The set of
    /// recognised keys is therefore fixed by the case labels in Create and changes only when they
    /// are edited.
    /// </summary>
    public class IRRS_LTC_StatesFactory : IStatesFactory
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="IRRS_LTC_StatesFactory"/> class.
        /// </summary>
        /// <param name="module">The module.</param>
        public IRRS_LTC_StatesFactory(IModule module)
        {
            // The argument is stored as given, with no null check, so a null module is accepted
            // here and later handed unchanged to every states constructor that Create calls.
            // Module is private and assigned only here, so every call to Create sees the value
            // supplied at construction for the factory's whole lifetime.
            Module = module;
        }

        /// <summary>
        /// Gets or sets the module.
        /// </summary>
        /// <value>The module.</value>
        IModule Module { get; set; }

        /// <summary>
        /// Creates the states for the specified field key.
        /// </summary>
        /// <param name="fieldKey">The field identifier.</param>
        /// <returns>IStates.</returns>
        public IStates Create(string fieldKey)
        {
            // Starting at null is what makes unknown keys yield null. The switch has no default
            // branch, so when no label matches, nothing assigns states and this initial value
            // reaches the return. Callers must check the result: for example, Create("FK700106")
            // matches no label and returns null.
            IStates states = null;

            // A C# switch on a string compares the value with each case label by exact ordinal
            // equality, so matching is sensitive to case and whitespace: "fk700104" or " FK700104"
            // match nothing. A null fieldKey is allowed here and also matches no label. Duplicate
            // labels fail to compile, so each key maps to exactly one class, and the order of the
            // cases in the text has no effect on which one is chosen.
            switch (fieldKey)
            {
                // Trace: Create("FK700104") matches this label, constructs
                // IRRS_LTC_RegionID_States with the factory's Module, and break jumps to the
                // return with that new instance. Every case has the same shape, so adding a field
                // means adding one label, one constructor call and one break. Leaving out the
                // break would not compile, because C# forbids falling through from a non-empty
                // case.
                case "FK700104":
                    states = new IRRS_LTC_RegionID_States(Module);
                    break;
                case "FK700105":
                    states = new IRRS_LTC_HospitalLink_States(Module);
                    break; 
                // Keys in this opening group are not in numeric order: FK700110 follows FK700105,
                // FK700305 comes before FK700111, and FK700113 appears only further down. Position
                // is irrelevant to lookup, so search for the literal key rather than relying on
                // where it sits. The numbers between FK700105 and FK700110, FK700106 through
                // FK700109, have no case and return null.
                case "FK700110":
                    states = new IRRS_LTC_AssessmentType_States(Module);
                    break;
                case "FK700114":
                    states = new IRRS_LTC_DischAssessType_States(Module);
                    break;
                case "FK700115":
                    states = new IRRS_LTC_DischTrackType_States(Module);
                    break;
                case "FK700305":
                    states = new IRRS_LTC_CaseRecordNum_States(Module);
                    break;
                case "FK700111":
                    states = new IRRS_LTC_InstitutionNumber_States(Module);
                    break;
                case "FK700112":
                    states = new IRRS_LTC_SiteIdentifier_States(Module);
                    break;
                // FK700202, FK700203 and FK700204 are three adjacent keys, each mapped to its own
                // class. The GenderId and GenderID_Text class names differ in the case of their
                // letters, and C# identifiers are case-sensitive, so any new reference must copy
                // the exact spelling.
                case "FK700202":
                    states = new IRRS_LTC_Sex_States(Module);
                    break;
                case "FK700203":
                    states = new IRRS_LTC_GenderId_States(Module);
                    break;
                case "FK700204":
                    states = new IRRS_LTC_GenderID_Text_States(Module);
                    break;
                case "FK700252":
                    states = new IRRS_LTC_BirthDate_States(Module);
                    break;
                case "FK700254":
                    states = new IRRS_LTC_MaritalStatus_States(Module);
                    break;
                case "FK700302":
                    states = new IRRS_LTC_HealthCareNumber_States(Module);
                    break;
                case "FK700304":
                    states = new IRRS_LTC_ProvIssuingHCN_States(Module);
                    break;
                // FK700113 is listed here, after FK700304, although its number falls between
                // FK700112 and FK700114 above. Its placement does not change what Create returns
                // for it.
                case "FK700113":
                    states = new IRRS_LTC_AssessRefDate_States(Module);
                    break;
                // FK700352 through FK700362 form an unbroken run of eleven keys, each reaching a
                // distinct constructor. FK700363 has no label, so Create returns null for it.
                case "FK700352":
                    states = new IRRS_LTC_RFP_Prov_This_States(Module);
                    break;
                case "FK700353":
                    states = new IRRS_LTC_RFP_Prov_OTH_States(Module);
                    break;
                case "FK700354":
                    states = new IRRS_LTC_RFP_Fed_VAC_States(Module);
                    break;
                case "FK700355":
                    states = new IRRS_LTC_RFP_Fed_FNIHB_States(Module);
                    break;
                case "FK700356":
                    states = new IRRS_LTC_RFP_Fed_OTH_States(Module);
                    break;
                case "FK700357":
                    states = new IRRS_LTC_RFP_WCBWSIB_States(Module);
                    break;
                case "FK700358":
                    states = new IRRS_LTC_RFP_CanRes_InsurPay_States(Module);
                    break;
                case "FK700359":
                    states = new IRRS_LTC_RFP_CanRes_PublicTrustee_States(Module);
                    break;
                case "FK700360":
                    states = new IRRS_LTC_RFP_CanRes_SelfPay_States(Module);
                    break;
                case "FK700361":
                    states = new IRRS_LTC_RFP_OthCntry_SelfPay_States(Module);
                    break;
                case "FK700362":
                    states = new IRRS_LTC_RFP_Unknown_States(Module);
                    break;
                // FK700404 comes before FK700402 and FK700403 in the text. These three and
                // FK700405 are separate labels, so the order has no effect on lookup.
                case "FK700404":
                    states = new IRRS_LTC_TimeSinceHospStay_States(Module);
                    break;
                case "FK700402":
                    states = new IRRS_LTC_GoalsOfCarePrimary_States(Module);
                    break;
                case "FK700403":
                    states = new IRRS_LTC_ExpressedGoalsOfCare_Text_States(Module);
                    break;
                case "FK700405":
                    states = new IRRS_LTC_ReturnDate_States(Module);
                    break;
                // FK700502 through FK700507 are six consecutive keys. The Unit_MisFuncCentreCode
                // class at FK700504 is a different class from IRRS_LTC_Unit_States, which FK702807
                // selects, so editing one of these labels does not affect the other key.
                case "FK700502":
                    states = new IRRS_LTC_PrivatePayFlag_States(Module);
                    break;
                case "FK700503":
                    states = new IRRS_LTC_BedType_States(Module);
                    break;
                case "FK700504":
                    states = new IRRS_LTC_Unit_MisFuncCentreCode_States(Module);
                    break;
                case "FK700505":
                    states = new IRRS_LTC_ProgramType_States(Module);
                    break;
                case "FK700506":
                    states = new IRRS_LTC_ProgramStartDate_States(Module);
                    break;
                case "FK700507":
                    states = new IRRS_LTC_ProgramEndDate_States(Module);
                    break;
                // FK700604 is placed after FK700652 to FK700654 rather than next to FK700602 and
                // FK700603. The numbers FK700605 through FK700651 have no label and return null.
                case "FK700602":
                    states = new IRRS_LTC_ControlOverMoveToLTC_States(Module);
                    break;
                case "FK700603":
                    states = new IRRS_LTC_DateStayBegan_States(Module);
                    break;
                case "FK700652":
                    states = new IRRS_LTC_FirstNations_States(Module);
                    break;
                // This class name contains the non-ASCII letter é, which C# permits in
                // identifiers. The source file's encoding has to preserve that character for the
                // reference to resolve to the declared class.
                case "FK700653":
                    states = new IRRS_LTC_Métis_States(Module);
                    break;
                case "FK700654":
                    states = new IRRS_LTC_Inuit_States(Module);
                    break;
                case "FK700604":
                    states = new IRRS_LTC_PrimaryLanguage_States(Module);
                    break;
                // FK700702, FK700704 and FK700703 are listed out of numeric order. The FK700752
                // and FK700754 pair below skips FK700753, which has no case and returns null.
                case "FK700702":
                    states = new IRRS_LTC_ResStatusAdmittedFrom_States(Module);
                    break;
                case "FK700704":
                    states = new IRRS_LTC_ResStatusUsual_States(Module);
                    break;
                case "FK700703":
                    states = new IRRS_LTC_AdmittedFromFacilityNum_States(Module);
                    break;
                case "FK700752":
                    states = new IRRS_LTC_PostalCode_States(Module);
                    break;
                case "FK700754":
                    states = new IRRS_LTC_PriorLivingArr_States(Module);
                    break;
                // The six keys FK700802 to FK700807 map to classes prefixed IRRS_LTC_RH_, with
                // FK700804 placed after FK700806. Each label still selects only its own
                // constructor.
                case "FK700802":
                    states = new IRRS_LTC_RH_ResCare_LTC_NursHome_States(Module);
                    break;
                case "FK700803":
                    states = new IRRS_LTC_RH_BrdCareHome_AsstLiv_States(Module);
                    break;
                case "FK700805":
                    states = new IRRS_LTC_RH_PsychHospitalUnit_States(Module);
                    break;
                case "FK700806":
                    states = new IRRS_LTC_RH_Setting_IntellectualDisab_States(Module);
                    break;
                case "FK700804":
                    states = new IRRS_LTC_RH_MentalHealthRes_PsychGroupHome_States(Module);
                    break;
                case "FK700807":
                    states = new IRRS_LTC_RH_ContCareHospitalUnit_States(Module);
                    break;
                case "FK700852":
                    states = new IRRS_LTC_HistoryMentalIllness_States(Module);
                    break;
                case "FK700853":
                    states = new IRRS_LTC_InterpreterNeeded_PrimLang_States(Module);
                    break;
                // FK700862 through FK700873 are twelve consecutive keys. Each maps to its own
                // IRRS_LTC_RG_B11 class, and the letter suffix runs a to l in the same order as
                // the keys: FK700862 gives B11a and FK700873 gives B11l. FK700854 through
                // FK700861, which fall between FK700853 and this run, have no label and return
                // null.
                case "FK700862":
                    states = new IRRS_LTC_RG_B11a_Black_States(Module);
                    break;
                case "FK700863":
                    states = new IRRS_LTC_RG_B11b_EastAsian_States(Module);
                    break;
                case "FK700864":
                    states = new IRRS_LTC_RG_B11c_Indigenous_States(Module);
                    break;
                case "FK700865":
                    states = new IRRS_LTC_RG_B11d_LatinAmerican_States(Module);
                    break;
                case "FK700866":
                    states = new IRRS_LTC_RG_B11e_MiddleEastern_States(Module);
                    break;
                case "FK700867":
                    states = new IRRS_LTC_RG_B11f_SouthAsian_States(Module);
                    break;
                case "FK700868":
                    states = new IRRS_LTC_RG_B11g_SoutheastAsian_States(Module);
                    break;
                case "FK700869":
                    states = new IRRS_LTC_RG_B11h_White_States(Module);
                    break;
                case "FK700870":
                    states = new IRRS_LTC_RG_B11i_AnotherRaceCategory_States(Module);
                    break;
                case "FK700871":
                    states = new IRRS_LTC_RG_B11j_PreferNotToAnswer_States(Module);
                    break;
                case "FK700872":
                    states = new IRRS_LTC_RG_B11k_AskedButUnknown_States(Module);
                    break;
                case "FK700873":
                    states = new IRRS_LTC_RG_B11l_Unknown_States(Module);
                    break;
                // FK700902 is a single key, and FK700903 through FK700951 have no case. The four
                // keys FK700952 to FK700955 that follow each map to a separate memory-named class.
                case "FK700902":
                    states = new IRRS_LTC_DailyDecisionMaking_States(Module);
                    break;
                case "FK700952":
                    states = new IRRS_LTC_ShortTermMemory_States(Module);
                    break;
                case "FK700953":
                    states = new IRRS_LTC_LongTermMemory_States(Module);
                    break;
                case "FK700954":
                    states = new IRRS_LTC_ProceduralMemory_States(Module);
                    break;
                case "FK700955":
                    states = new IRRS_LTC_SituationalMemory_States(Module);
                    break;
                // FK701002 to FK701004 are followed by the FK701052 and FK701053 pair. Keys in the
                // gaps, such as FK701005 or FK701054, match nothing and produce null.
                case "FK701002":
                    states = new IRRS_LTC_EasilyDistracted_States(Module);
                    break;
                case "FK701003":
                    states = new IRRS_LTC_DisorgSpeechEpisodes_States(Module);
                    break;
                case "FK701004":
                    states = new IRRS_LTC_MentalFuncVaries_States(Module);
                    break;
                case "FK701052":
                    states = new IRRS_LTC_AcuteMentalStatusChange_States(Module);
                    break;
                case "FK701053":
                    states = new IRRS_LTC_ChangeInDecisionMaking_States(Module);
                    break;
                case "FK701102":
                    states = new IRRS_LTC_MakingSelfUnderstood_States(Module);
                    break;
                case "FK701103":
                    states = new IRRS_LTC_AbilityToUnderstandOthers_States(Module);
                    break;
                // FK701152/FK701153 and FK701202/FK701203 are two pairs, and each key has its own
                // constructor call even where the class names share a prefix.
                case "FK701152":
                    states = new IRRS_LTC_Hearing_States(Module);
                    break;
                case "FK701153":
                    states = new IRRS_LTC_HearingAidUsed_States(Module);
                    break;
                case "FK701202":
                    states = new IRRS_LTC_Vision_AdequateLight_States(Module);
                    break;
                case "FK701203":
                    states = new IRRS_LTC_Vision_ApplianceUsed_States(Module);
                    break;
                   
                // The blank line before this group has no effect on matching. FK701302 through
                // FK701312 are eleven consecutive keys. No key from FK701204 to FK701301 has a
                // case, so all of those return null.
                case "FK701302":
                    states = new IRRS_LTC_MadeNegativeStatements_States(Module);
                    break;
                case "FK701303":
                    states = new IRRS_LTC_PersistentAngerSelfOrOthers_States(Module);
                    break;
                case "FK701304":
                    states = new IRRS_LTC_UnrealisticFears_States(Module);
                    break;
                case "FK701305":
                    states = new IRRS_LTC_RepetitiveHealthComplaints_States(Module);
                    break;
                case "FK701306":
                    states = new IRRS_LTC_RepetitiveAnxiousComplaints_States(Module);
                    break;
                case "FK701307":
                    states = new IRRS_LTC_SadPainedOrWorriedFacialExpr_States(Module);
                    break;
                case "FK701308":
                    states = new IRRS_LTC_CryingTearfulness_States(Module);
                    break;
                case "FK701309":
                    states = new IRRS_LTC_RecurrentStatementsTerrible_States(Module);
                    break;
                case "FK701310":
                    states = new IRRS_LTC_WithdrawalFromActivities_States(Module);
                    break;
                case "FK701311":
                    states = new IRRS_LTC_ReducedSocialInteractions_States(Module);
                    break;
                case "FK701312":
                    states = new IRRS_LTC_LackPleasureExpr_States(Module);
                    break;
                // FK701352 to FK701354 are three keys mapped to SelfRep-prefixed classes. FK701355
                // has no case.
                case "FK701352":
                    states = new IRRS_LTC_SelfRep_LittleInterest_States(Module);
                    break;
                case "FK701353":
                    states = new IRRS_LTC_SelfRep_Anxious_States(Module);
                    break;
                case "FK701354":
                    states = new IRRS_LTC_SelfRep_SadDepressed_States(Module);
                    break;
                // FK701402 through FK701407 are six consecutive keys, one class each.
                case "FK701402":
                    states = new IRRS_LTC_Wandering_States(Module);
                    break;
                case "FK701403":
                    states = new IRRS_LTC_VerbalAbuse_States(Module);
                    break;
                case "FK701404":
                    states = new IRRS_LTC_PhysicalAbuse_States(Module);
                    break;
                case "FK701405":
                    states = new IRRS_LTC_SociallyInappropriate_States(Module);
                    break;
                case "FK701406":
                    states = new IRRS_LTC_InappropriateSexualBehav_States(Module);
                    break;
                case "FK701407":
                    states = new IRRS_LTC_ResistsCare_States(Module);
                    break;
                // FK701502 to FK701504 map to SocRel-prefixed classes, and FK701552 to FK701558
                // map to seven further classes. FK701505 through FK701551 return null.
                case "FK701502":
                    states = new IRRS_LTC_SocRel_ParticipateLongstandingAct_States(Module);
                    break;
                case "FK701503":
                    states = new IRRS_LTC_SocRel_VisitFromFamily_States(Module);
                    break;
                case "FK701504":
                    states = new IRRS_LTC_SocRel_OtherInteractionFamily_States(Module);
                    break;
                case "FK701552":
                    states = new IRRS_LTC_AtEase_Interacting_States(Module);
                    break;
                case "FK701553":
                    states = new IRRS_LTC_AtEase_PlannedActivities_States(Module);
                    break;
                case "FK701554":
                    states = new IRRS_LTC_AcceptsInvitations_States(Module);
                    break;
                case "FK701555":
                    states = new IRRS_LTC_Involvement_FacilityComm_States(Module);
                    break;
                case "FK701556":
                    states = new IRRS_LTC_InitiatesInteractionsWithOthers_States(Module);
                    break;
                case "FK701557":
                    states = new IRRS_LTC_PositiveInteractionsInitiatedByOthers_States(Module);
                    break;
                case "FK701558":
                    states = new IRRS_LTC_AdjustsEasilyChangeInRoutine_States(Module);
                    break;
                // FK701602 through FK701606 are five keys, followed by the single FK701652 and the
                // FK701702 to FK701704 triple. For example, Create("FK701653") matches none of
                // them and returns null.
                case "FK701602":
                    states = new IRRS_LTC_Conflict_OtherRecipients_States(Module);
                    break;
                case "FK701603":
                    states = new IRRS_LTC_Conflict_WithStaff_States(Module);
                    break;
                case "FK701604":
                    states = new IRRS_LTC_StaffFrustration_States(Module);
                    break;
                case "FK701605":
                    states = new IRRS_LTC_FamilyOrFriendsOverwhelmed_States(Module);
                    break;
                case "FK701606":
                    states = new IRRS_LTC_Lonely_States(Module);
                    break;
                case "FK701652":
                    states = new IRRS_LTC_MajorLifeStressors_States(Module);
                    break;
                case "FK701702":
                    states = new IRRS_LTC_PositiveOutlook_States(Module);
                    break;
                case "FK701703":
                    states = new IRRS_LTC_FindsMeaningInDailyLife_States(Module);
                    break;
                case "FK701704":
                    states = new IRRS_LTC_SupportiveFamilyRel_States(Module);
                    break;
                // FK701802 through FK701811 are ten consecutive keys, each bound to its own class.
                case "FK701802":
                    states = new IRRS_LTC_Bathing_States(Module);
                    break;
                case "FK701803":
                    states = new IRRS_LTC_PersonalHygiene_States(Module);
                    break;
                case "FK701804":
                    states = new IRRS_LTC_DressingUpperBody_States(Module);
                    break;
                case "FK701805":
                    states = new IRRS_LTC_DressingLowerBody_States(Module);
                    break;
                case "FK701806":
                    states = new IRRS_LTC_Walking_States(Module);
                    break;
                case "FK701807":
                    states = new IRRS_LTC_Locomotion_States(Module);
                    break;
                case "FK701808":
                    states = new IRRS_LTC_TransferToilet_States(Module);
                    break;
                case "FK701809":
                    states = new IRRS_LTC_ToiletUse_States(Module);
                    break;
                case "FK701810":
                    states = new IRRS_LTC_BedMobility_States(Module);
                    break;
                case "FK701811":
                    states = new IRRS_LTC_Eating_States(Module);
                    break;
                // FK701852 to FK701855 are four keys. FK701854 and FK701855 map to two separate
                // Dist_ classes, so each needs its own label.
                case "FK701852":
                    states = new IRRS_LTC_PrimaryLocomotionMode_States(Module);
                    break;
                case "FK701853":
                    states = new IRRS_LTC_TimedWalk_States(Module);
                    break;
                case "FK701854":
                    states = new IRRS_LTC_Dist_Walked_States(Module);
                    break;
                case "FK701855":
                    states = new IRRS_LTC_Dist_WheeledSelf_States(Module);
                    break;
                // FK701902/FK701903 and FK701952/FK701953 are two pairs, followed by the single
                // FK702002 below. Numbers between them, such as FK701904, return null.
                case "FK701902":
                    states = new IRRS_LTC_TotalHours_Exercise_States(Module);
                    break;
                case "FK701903":
                    states = new IRRS_LTC_ActivityLevel_OutDays_States(Module);
                    break;
                case "FK701952":
                    states = new IRRS_LTC_SelfBelief_States(Module);
                    break;
                case "FK701953":
                    states = new IRRS_LTC_ProfBelief_States(Module);
                    break;
                case "FK702002":
                    states = new IRRS_LTC_ChangeInADLStatus_States(Module);
                    break;
                // FK702052 through FK702055 are four consecutive keys. FK702056 through FK702101
                // have no case.
                case "FK702052":
                    states = new IRRS_LTC_BladderContinence_States(Module);
                    break;
                case "FK702053":
                    states = new IRRS_LTC_UrinaryCollectionDevice_States(Module);
                    break;
                case "FK702054":
                    states = new IRRS_LTC_BowelContinence_States(Module);
                    break;
                case "FK702055":
                    states = new IRRS_LTC_Ostomy_States(Module);
                    break;
                // FK702102 through FK702142 form the longest unbroken run in this switch:
                // forty-one keys, each with its own constructor call. After FK702142 the next
                // label is FK702154, so FK702143 through FK702153 return null.
                case "FK702102":
                    states = new IRRS_LTC_HipFracture_States(Module);
                    break;
                case "FK702103":
                    states = new IRRS_LTC_OtherFracture_States(Module);
                    break;
                case "FK702104":
                    states = new IRRS_LTC_Alzheimers_States(Module);
                    break;
                case "FK702105":
                    states = new IRRS_LTC_OtherDementia_States(Module);
                    break;
                case "FK702106":
                    states = new IRRS_LTC_Hemiplegia_States(Module);
                    break;
                case "FK702107":
                    states = new IRRS_LTC_MultipleSclerosis_States(Module);
                    break;
                case "FK702108":
                    states = new IRRS_LTC_Paraplegia_States(Module);
                    break;
                case "FK702109":
                    states = new IRRS_LTC_Parkinsons_States(Module);
                    break;
                case "FK702110":
                    states = new IRRS_LTC_Quadriplegia_States(Module);
                    break;
                case "FK702111":
                    states = new IRRS_LTC_StrokeCVA_States(Module);
                    break;
                case "FK702112":
                    states = new IRRS_LTC_CHD_States(Module);
                    break;
                case "FK702113":
                    states = new IRRS_LTC_COPD_States(Module);
                    break;
                case "FK702114":
                    states = new IRRS_LTC_CHF_States(Module);
                    break;
                case "FK702115":
                    states = new IRRS_LTC_Anxiety_States(Module);
                    break;
                case "FK702116":
                    states = new IRRS_LTC_Bipolar_States(Module);
                    break;
                case "FK702117":
                    states = new IRRS_LTC_Depression_States(Module);
                    break;
                case "FK702118":
                    states = new IRRS_LTC_Schizophrenia_States(Module);
                    break;
                case "FK702119":
                    states = new IRRS_LTC_Pneumonia_States(Module);
                    break;
                case "FK702120":
                    states = new IRRS_LTC_UTI_States(Module);
                    break;
                case "FK702121":
                    states = new IRRS_LTC_Cancer_States(Module);
                    break;
                case "FK702122":
                    states = new IRRS_LTC_DiabetesMellitus_States(Module);
                    break;
                case "FK702123":
                    states = new IRRS_LTC_Arthritis_States(Module);
                    break;
                case "FK702124":
                    states = new IRRS_LTC_SeizureDisordersOrEpilepsy_States(Module);
                    break;
                case "FK702125":
                    states = new IRRS_LTC_AcquiredBrainInjury_States(Module);
                    break;
                case "FK702126":
                    states = new IRRS_LTC_MotorNeuronDiseaseALS_States(Module);
                    break;
                case "FK702127":
                    states = new IRRS_LTC_CerebralPalsy_States(Module);
                    break;
                case "FK702128":
                    states = new IRRS_LTC_HuntingtonsDisease_States(Module);
                    break;
                case "FK702129":
                    states = new IRRS_LTC_DownSyndrome_States(Module);
                    break;
                case "FK702130":
                    states = new IRRS_LTC_AutismSpectrumDisorder_States(Module);
                    break;
                case "FK702131":
                    states = new IRRS_LTC_OtherIntellectualDisability_States(Module);
                    break;
                case "FK702132":
                    states = new IRRS_LTC_AtrialFibrillation_States(Module);
                    break;
                case "FK702133":
                    states = new IRRS_LTC_PeripheralVascularDisease_States(Module);
                    break;
                case "FK702134":
                    states = new IRRS_LTC_PostTraumaticStressDisorder_States(Module);
                    break;
                case "FK702135":
                    states = new IRRS_LTC_SepsisDuringLast30Days_States(Module);
                    break;
                case "FK702136":
                    states = new IRRS_LTC_ChronicHepatitis_States(Module);
                    break;
                case "FK702137":
                    states = new IRRS_LTC_ClostridiumDifficile_States(Module);
                    break;
                case "FK702138":
                    states = new IRRS_LTC_Tuberculosis_States(Module);
                    break;
                case "FK702139":
                    states = new IRRS_LTC_MultidrugResistantOrganism_States(Module);
                    break;
                case "FK702140":
                    states = new IRRS_LTC_HIV_AIDS_States(Module);
                    break;
                case "FK702141":
                    states = new IRRS_LTC_RespiratoryInfectionDuringLast90Days_States(Module);
                    break;
                case "FK702142":
                    states = new IRRS_LTC_ChronicKidneyDisease_States(Module);
                    break;
                // FK702154 and FK702155 are the only keys between FK702142 and FK702302, so
                // FK702156 through FK702301 are not recognised.
                case "FK702154":
                    states = new IRRS_LTC_DiseaseCode_States(Module);
                    break;
                case "FK702155":
                    states = new IRRS_LTC_DiseaseDx_ICD10CA_States(Module);
                    break;
                // The three Falls keys FK702302 to FK702304 map to separate classes. FK702305
                // through FK702311 have no case.
                case "FK702302":
                    states = new IRRS_LTC_Falls_Last30_States(Module);
                    break;
                case "FK702303":
                    states = new IRRS_LTC_Falls_31_90_States(Module);
                    break;
                case "FK702304":
                    states = new IRRS_LTC_Falls_91_180_States(Module);
                    break;
                // The groups FK702312 to FK702315, FK702322/FK702323, FK702332 to FK702334 and the
                // single FK702342 start ten apart. Numbers inside the spacing, such as FK702316 or
                // FK702324, return null.
                case "FK702312":
                    states = new IRRS_LTC_Difficulty_Standing_States(Module);
                    break;
                case "FK702313":
                    states = new IRRS_LTC_Difficulty_TurningAround_States(Module);
                    break;
                case "FK702314":
                    states = new IRRS_LTC_Dizziness_States(Module);
                    break;
                case "FK702315":
                    states = new IRRS_LTC_UnsteadyGait_States(Module);
                    break;
                case "FK702322":
                    states = new IRRS_LTC_ChestPain_States(Module);
                    break;
                case "FK702323":
                    states = new IRRS_LTC_Difficulty_ClearingAirway_States(Module);
                    break;
                case "FK702332":
                    states = new IRRS_LTC_AbnormalThought_States(Module);
                    break;
                case "FK702333":
                    states = new IRRS_LTC_Delusions_States(Module);
                    break;
                case "FK702334":
                    states = new IRRS_LTC_Hallucinations_States(Module);
                    break;
                case "FK702342":
                    states = new IRRS_LTC_Aphasia_States(Module);
                    break;
                // FK702352 to FK702355, FK702362/FK702363 and FK702372 to FK702376 keep the same
                // ten-step spacing. For example, FK702356 has no case.
                case "FK702352":
                    states = new IRRS_LTC_AcidReflux_States(Module);
                    break;
                case "FK702353":
                    states = new IRRS_LTC_Constipation_States(Module);
                    break;
                case "FK702354":
                    states = new IRRS_LTC_Diarrhea_States(Module);
                    break;
                case "FK702355":
                    states = new IRRS_LTC_Vomiting_States(Module);
                    break;
                case "FK702362":
                    states = new IRRS_LTC_Difficulty_Sleep_States(Module);
                    break;
                case "FK702363":
                    states = new IRRS_LTC_TooMuchSleep_States(Module);
                    break;
                case "FK702372":
                    states = new IRRS_LTC_Aspiration_States(Module);
                    break;
                case "FK702373":
                    states = new IRRS_LTC_Fever_States(Module);
                    break;
                case "FK702374":
                    states = new IRRS_LTC_GI_or_GU_Bleeding_States(Module);
                    break;
                case "FK702375":
                    states = new IRRS_LTC_PoorHygiene_States(Module);
                    break;
                case "FK702376":
                    states = new IRRS_LTC_PeripheralEdema_States(Module);
                    break;
                // FK702402 and FK702403 are followed by the five Pain_ keys FK702412 to FK702416.
                // FK702404 through FK702411 return null.
                case "FK702402":
                    states = new IRRS_LTC_Dyspnea_States(Module);
                    break;
                case "FK702403":
                    states = new IRRS_LTC_Fatigue_States(Module);
                    break;
                case "FK702412":
                    states = new IRRS_LTC_Pain_Frequency_States(Module);
                    break;
                case "FK702413":
                    states = new IRRS_LTC_Pain_Intensity_States(Module);
                    break;
                case "FK702414":
                    states = new IRRS_LTC_Pain_Consistency_States(Module);
                    break;
                case "FK702415":
                    states = new IRRS_LTC_Pain_Breakthrough_States(Module);
                    break;
                case "FK702416":
                    states = new IRRS_LTC_Pain_Control_States(Module);
                    break;
                // FK702422 to FK702424, the single FK702432 and the pair FK702452/FK702453 come
                // next. Keys such as FK702425 or FK702433 fall in gaps.
                case "FK702422":
                    states = new IRRS_LTC_Cond_Dx_Unstable_States(Module);
                    break;
                case "FK702423":
                    states = new IRRS_LTC_AcuteEpisodeOrFlareUp_States(Module);
                    break;
                case "FK702424":
                    states = new IRRS_LTC_EndStageDisease_States(Module);
                    break;
                case "FK702432":
                    states = new IRRS_LTC_SelfReportedHealth_States(Module);
                    break;
                case "FK702452":
                    states = new IRRS_LTC_SmokesTobaccoDaily_States(Module);
                    break;
                case "FK702453":
                    states = new IRRS_LTC_Alcohol_States(Module);
                    break;
                // FK702502/FK702503 are a pair, followed by the six consecutive keys FK702512 to
                // FK702517.
                case "FK702502":
                    states = new IRRS_LTC_Height_Cm_States(Module);
                    break;
                case "FK702503":
                    states = new IRRS_LTC_Weight_Kg_States(Module);
                    break;
                case "FK702512":
                    states = new IRRS_LTC_WeightLoss_States(Module);
                    break;
                case "FK702513":
                    states = new IRRS_LTC_Dehydrated_States(Module);
                    break;
                case "FK702514":
                    states = new IRRS_LTC_FluidIntake_States(Module);
                    break;
                case "FK702515":
                    states = new IRRS_LTC_FluidOutput_States(Module);
                    break;
                case "FK702516":
                    states = new IRRS_LTC_DecreaseInFoodOrFluid_States(Module);
                    break;
                case "FK702517":
                    states = new IRRS_LTC_AteOneOrFewerMeals_States(Module);
                    break;
                // FK702532/FK702533 are a pair, followed by the six keys FK702542 to FK702547.
                // FK702534 through FK702541 have no case.
                case "FK702532":
                    states = new IRRS_LTC_ModeOfNutritionalIntake_States(Module);
                    break;
                case "FK702533":
                    states = new IRRS_LTC_ParenteralIntake_States(Module);
                    break;
                case "FK702542":
                    states = new IRRS_LTC_WearsDenture_States(Module);
                    break;
                case "FK702543":
                    states = new IRRS_LTC_BrokenTeeth_States(Module);
                    break;
                case "FK702544":
                    states = new IRRS_LTC_ReportsMouthFacialPain_States(Module);
                    break;
                case "FK702545":
                    states = new IRRS_LTC_ReportsDryMouth_States(Module);
                    break;
                case "FK702546":
                    states = new IRRS_LTC_ReportsDifficultyChewing_States(Module);
                    break;
                case "FK702547":
                    states = new IRRS_LTC_GumInflammation_States(Module);
                    break;
                // FK702602 through FK702608 are seven consecutive keys, one class each.
                case "FK702602":
                    states = new IRRS_LTC_MostSeverePressureUlcer_States(Module);
                    break;
                case "FK702603":
                    states = new IRRS_LTC_PriorPressureUlcer_States(Module);
                    break;
                case "FK702604":
                    states = new IRRS_LTC_OtherSkinUlcer_States(Module);
                    break;
                case "FK702605":
                    states = new IRRS_LTC_MajorSkinProblems_States(Module);
                    break;
                case "FK702606":
                    states = new IRRS_LTC_SkinTearsOrCuts_States(Module);
                    break;
                case "FK702607":
                    states = new IRRS_LTC_OtherSkinCondition_States(Module);
                    break;
                case "FK702608":
                    states = new IRRS_LTC_FootProblems_States(Module);
                    break;
                // FK702702 stands alone, then FK702712 through FK702727 are sixteen consecutive
                // keys. FK702703 to FK702711 return null.
                case "FK702702":
                    states = new IRRS_LTC_TimeInvolvedActivities_States(Module);
                    break;
                case "FK702712":
                    states = new IRRS_LTC_CardsGamesPuzzles_States(Module);
                    break;
                case "FK702713":
                    states = new IRRS_LTC_ComputerActivity_States(Module);
                    break;
                case "FK702714":
                    states = new IRRS_LTC_ConversingTalkingOnPhone_States(Module);
                    break;
                case "FK702715":
                    states = new IRRS_LTC_CraftsOrArts_States(Module);
                    break;
                case "FK702716":
                    states = new IRRS_LTC_Dancing_States(Module);
                    break;
                case "FK702717":
                    states = new IRRS_LTC_ReminiscingAboutLife_States(Module);
                    break;
                case "FK702718":
                    states = new IRRS_LTC_ExerciseOrSports_States(Module);
                    break;
                case "FK702719":
                    states = new IRRS_LTC_GardeningOrPlants_States(Module);
                    break;
                case "FK702720":
                    states = new IRRS_LTC_HelpingOthers_States(Module);
                    break;
                case "FK702721":
                    states = new IRRS_LTC_MusicOrSinging_States(Module);
                    break;
                case "FK702722":
                    states = new IRRS_LTC_Pets_States(Module);
                    break;
                case "FK702723":
                    states = new IRRS_LTC_Reading_States(Module);
                    break;
                case "FK702724":
                    states = new IRRS_LTC_SpiritualActivities_States(Module);
                    break;
                case "FK702725":
                    states = new IRRS_LTC_TripsOrShopping_States(Module);
                    break;
                case "FK702726":
                    states = new IRRS_LTC_WalkingOrWheelingOutdoors_States(Module);
                    break;
                case "FK702727":
                    states = new IRRS_LTC_WatchingTvOrListeningToRadio_States(Module);
                    break;
                case "FK702752":
                    states = new IRRS_LTC_TimeAsleepDuringDay_States(Module);
                    break;
                // One number is skipped within FK702804 to FK702811: FK702806 has no label. So
                // Create("FK702806") returns null, while its neighbours FK702805 and FK702807 each
                // produce an instance.
                case "FK702804":
                    states = new IRRS_LTC_MedicationName_States(Module);
                    break;
                case "FK702805":
                    states = new IRRS_LTC_Dose_iM1b1_States(Module);
                    break;
                case "FK702807":
                    states = new IRRS_LTC_Unit_States(Module);
                    break;
                case "FK702808":
                    states = new IRRS_LTC_RouteOfAdministration_States(Module);
                    break;
                case "FK702809":
                    states = new IRRS_LTC_Frequency_States(Module);
                    break;
                case "FK702810":
                    states = new IRRS_LTC_Prn_States(Module);
                    break;
                case "FK702811":
                    states = new IRRS_LTC_DrugIdNumber_States(Module);
                    break;
                // FK702902 to FK702906 are five keys, then FK702932 to FK702935 map to four
                // Last7Days classes and FK702952 to FK702954 to three more classes.
                case "FK702902":
                    states = new IRRS_LTC_DrugAllergy_States(Module);
                    break;
                case "FK702903":
                    states = new IRRS_LTC_NumOfMedications_States(Module);
                    break;
                case "FK702904":
                    states = new IRRS_LTC_NumOfHerbalNutritionalSup_States(Module);
                    break;
                case "FK702905":
                    states = new IRRS_LTC_RecentlyChangedMeds_States(Module);
                    break;
                case "FK702906":
                    states = new IRRS_LTC_SelfReportMedicationReview_States(Module);
                    break;
                case "FK702932":
                    states = new IRRS_LTC_AntipsychoticLast7Days_States(Module);
                    break;
                case "FK702933":
                    states = new IRRS_LTC_AnxiolyticLast7Days_States(Module);
                    break;
                case "FK702934":
                    states = new IRRS_LTC_AntidepressantLast7Days_States(Module);
                    break;
                case "FK702935":
                    states = new IRRS_LTC_HypnoticLast7Days_States(Module);
                    break;
                case "FK702952":
                    states = new IRRS_LTC_MedicationByDailyInjection_States(Module);
                    break;
                case "FK702953":
                    states = new IRRS_LTC_CannabisTimeSinceUse_States(Module);
                    break;
                case "FK702954":
                    states = new IRRS_LTC_MedicinalUseOfCannabis_States(Module);
                    break;
                // FK703002 through FK703009 are eight consecutive keys, followed by FK703032
                // through FK703042 (eleven keys) and FK703052 to FK703054 (three keys). FK703010
                // through FK703031 have no case.
                case "FK703002":
                    states = new IRRS_LTC_BloodPressure_States(Module);
                    break;
                case "FK703003":
                    states = new IRRS_LTC_Colonoscopy_States(Module);
                    break;
                case "FK703004":
                    states = new IRRS_LTC_DentalExam_States(Module);
                    break;
                case "FK703005":
                    states = new IRRS_LTC_EyeExam_States(Module);
                    break;
                case "FK703006":
                    states = new IRRS_LTC_HearingExam_States(Module);
                    break;
                case "FK703007":
                    states = new IRRS_LTC_InfluenzaVaccine_States(Module);
                    break;
                case "FK703008":
                    states = new IRRS_LTC_Mammogram_States(Module);
                    break;
                case "FK703009":
                    states = new IRRS_LTC_PneumovaxVaccine_States(Module);
                    break;
                case "FK703032":
                    states = new IRRS_LTC_Chemotherapy_States(Module);
                    break;
                case "FK703033":
                    states = new IRRS_LTC_Dialysis_States(Module);
                    break;
                case "FK703034":
                    states = new IRRS_LTC_InfectionControlSegregation_States(Module);
                    break;
                case "FK703035":
                    states = new IRRS_LTC_IvMedication_States(Module);
                    break;
                case "FK703036":
                    states = new IRRS_LTC_OxygenTherapy_States(Module);
                    break;
                case "FK703037":
                    states = new IRRS_LTC_Radiation_States(Module);
                    break;
                case "FK703038":
                    states = new IRRS_LTC_Suctioning_States(Module);
                    break;
                case "FK703039":
                    states = new IRRS_LTC_TracheostomyCare_States(Module);
                    break;
                case "FK703040":
                    states = new IRRS_LTC_Transfusion_States(Module);
                    break;
                case "FK703041":
                    states = new IRRS_LTC_Ventilator_States(Module);
                    break;
                case "FK703042":
                    states = new IRRS_LTC_WoundCare_States(Module);
                    break;
                case "FK703052":
                    states = new IRRS_LTC_SchedToiletingProg_States(Module);
                    break;
                case "FK703053":
                    states = new IRRS_LTC_PalliativeCare_States(Module);
                    break;
                case "FK703054":
                    states = new IRRS_LTC_TurningProgram_States(Module);
                    break;

                // In each therapy trio from here on, the key one lower than the Days key selects a
                // Sched or Scheduled class, such as FK703102 here, and is listed after the Days
                // and Minutes keys. Lookup is by value, so this order has no effect. Seven trios
                // cover FK703102 through FK703122 with no gaps.
                case "FK703103":
                    states = new IRRS_LTC_PhysTherapy_Days_States(Module);
                    break;
                case "FK703104":
                    states = new IRRS_LTC_PhysTherapy_Minutes_States(Module);
                    break;
                case "FK703102":
                    states = new IRRS_LTC_PhysTherapy_Sched_States(Module);
                    break;
                case "FK703106":
                    states = new IRRS_LTC_OT_Days_States(Module);
                    break;
                case "FK703107":
                    states = new IRRS_LTC_OT_Minutes_States(Module);
                    break;
                case "FK703105":
                    states = new IRRS_LTC_OT_Scheduled_States(Module);
                    break;
                case "FK703109":
                    states = new IRRS_LTC_SpeechAudioTherapy_Days_States(Module);
                    break;
                case "FK703110":
                    states = new IRRS_LTC_SpeechAudioTherapy_Minutes_States(Module);
                    break;
                case "FK703108":
                    states = new IRRS_LTC_SpeechAudioTherapy_Sched_States(Module);
                    break;

                // FK703152 is placed before the respiratory therapy trio, and FK703153 appears
                // only after the recreation trio. Both are ordinary labels whose position does not
                // matter. FK703123 through FK703151 return null.
                case "FK703152":
                    states = new IRRS_LTC_InpatientAcuteCare_Overnight_States(Module);
                    break;
                case "FK703112":
                    states = new IRRS_LTC_RespTherapy_Days_States(Module);
                    break;
                case "FK703113":
                    states = new IRRS_LTC_RespTherapy_Minutes_States(Module);
                    break;
                case "FK703111":
                    states = new IRRS_LTC_RespTherapy_Sched_States(Module);
                    break;
                case "FK703115":
                    states = new IRRS_LTC_FuncRehab_Days_States(Module);
                    break;
                case "FK703116":
                    states = new IRRS_LTC_FuncRehab_Minutes_States(Module);
                    break;
                case "FK703114":
                    states = new IRRS_LTC_FuncRehab_Sched_States(Module);
                    break;
                case "FK703118":
                    states = new IRRS_LTC_PsychTherapy_Days_States(Module);
                    break;
                case "FK703119":
                    states = new IRRS_LTC_PsychTherapy_Minutes_States(Module);
                    break;
                case "FK703117":
                    states = new IRRS_LTC_PsychTherapy_Sched_States(Module);
                    break;
                case "FK703121":
                    states = new IRRS_LTC_RecTherapy_Days_States(Module);
                    break; 
                case "FK703122":
                    states = new IRRS_LTC_RecTherapy_Minutes_States(Module);
                    break;
                case "FK703120":
                    states = new IRRS_LTC_RecTherapy_Sched_States(Module);
                    break;
                case "FK703153":
                    states = new IRRS_LTC_ER_Visit_States(Module);
                    break;
                // FK703182 to FK703184 come before FK703172 and FK703173 in the text. FK703174
                // through FK703181 have no case.
                case "FK703182":
                    states = new IRRS_LTC_FullBedRails_States(Module);
                    break;
                case "FK703183":
                    states = new IRRS_LTC_TrunkRestraint_States(Module);
                    break;
                case "FK703184":
                    states = new IRRS_LTC_ChairPreventsRising_States(Module);
                    break;
                case "FK703172":
                    states = new IRRS_LTC_NumberDaysPhysicianVisits_States(Module); 
                    break;
                case "FK703173":
                    states = new IRRS_LTC_NumberDaysPhysicianOrders_States(Module);
                    break;
                // FK703202/FK703203 and FK703232/FK703233 are pairs, and FK703302 to FK703304 is a
                // triple. Numbers between them, such as FK703204 or FK703234, match nothing.
                case "FK703202":
                    states = new IRRS_LTC_DecisionMaker_Care_States(Module);
                    break;
                case "FK703203":
                    states = new IRRS_LTC_DecisionMaker_Property_States(Module);
                    break;
                case "FK703232":
                    states = new IRRS_LTC_AdvanceDir_DoNotResuscitate_States(Module);
                    break;
                case "FK703233":
                    states = new IRRS_LTC_AdvanceDir_DoNotHospitalize_States(Module);
                    break;
                case "FK703302":
                    states = new IRRS_LTC_Pref_ReturnToCommunity_States(Module);
                    break;
                case "FK703303":
                    states = new IRRS_LTC_SupportPerson_PositiveDischarge_States(Module);
                    break;
                case "FK703304":
                    states = new IRRS_LTC_HousingAvailable_Community_States(Module);
                    break;
                // FK703332 is a single key. FK703333 through FK703401 have no label and return
                // null.
                case "FK703332":
                    states = new IRRS_LTC_ExpectedLengthOfStay_States(Module);
                    break; 
                // FK703402 through FK703406 are five consecutive keys, with FK703405 listed before
                // FK703404. All five are recognised.
                case "FK703402":
                    states = new IRRS_LTC_LastDayOfStay_States(Module);
                    break;
                case "FK703403":
                    states = new IRRS_LTC_Residential_LivingStatusAfterDischarge_States(Module);
                    break;
                case "FK703405":
                    states = new IRRS_LTC_DischargeToFacilityNumber_States(Module);
                    break;
                case "FK703404":
                    states = new IRRS_LTC_HomeCareScheduledAtDischarge_States(Module);
                    break;
                case "FK703406":
                    states = new IRRS_LTC_Covid_19Status_States(Module);
                    break;
                // FK703502 is the last label. Any key not matched by this case or an earlier one,
                // including a string in a different format, leaves states as null.
                case "FK703502":
                    states = new IRRS_LTC_DateAssessmentSignedAsComplete_States(Module);
                    break;
            }
            // When not null, the returned object was constructed on this call and is not kept by
            // the factory, so the caller alone holds it. Repeated calls never share an instance.
            return states;
        }
    }
}
