/*
 * Maps a field key string to a newly built states group of validation rules and passes the module
 * held since construction into that group. Every Create call constructs a fresh group; nothing is
 * cached between calls. Many keys share one group class, so several fields can produce the same
 * rule set. A key that is not listed, including null, produces null, so callers must check the
 * result before using it.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// This class creates a strongly typed <see cref="IStates"/> instance based on the data element being validated.
    /// </summary>
    public class VALREFEN_StatesFactory : IStatesFactory

    {
        /// <summary>
        /// Held for the factory's lifetime and handed unchanged to every group Create builds.
        /// Nothing here checks it for null, so a null module reaches each rule constructor as is.
        /// </summary>
        private IModule Module { get; set; }

        /// <summary>
        /// Only stores the module; no group is built until Create is called with a key.
        /// </summary>
        public VALREFEN_StatesFactory(IModule module)
        {
            Module = module;
        }

        /// <summary>
        /// Selects a group by exact, case-sensitive string match on the key. For example,
        /// "FK100921" builds a VALREFEN_DaysInHospital_States holding two rules. By contrast,
        /// "fk100921", or "FK100921 " with a trailing space, matches nothing and returns null.
        /// </summary>
        public IStates Create(string fieldKey)
        {
            // Starts as null and stays null when no case matches, because the switch has no
            // default branch; that null is the only not-found signal Create gives.
            IStates states = null;

            // A switch on a string compares with ordinal equality and sends a null key to no case,
            // so a null key also ends in the null return. Case labels must be unique constants, so
            // adding a key that is already listed fails to compile instead of shadowing the
            // earlier entry. The order of the cases never affects which one is chosen.
            switch (fieldKey)
            {
                // Each case with a body builds exactly one group and breaks; stacked labels
                // without a body all share the group built by the next body below them.
                case "FK100104":
                    states = new VALREFEN_InstitutionNumber_States(Module); break;
                case "FK100105":
                    states = new VALREFEN_AssessmentType_States(Module); break;
                case "FK100106":
                    states = new VALREFEN_ProgramType_States(Module); break;
                case "FK100107":
                    states = new VALREFEN_ChartNumber_States(Module); break;
                case "FK100110":
                    states = new VALREFEN_HealthCareNumber_States(Module); break;
                case "FK100112":
                    states = new VALREFEN_HCNProvince_States(Module); break;
                case "FK100207":
                    states = new VALREFEN_Gender_States(Module); break;
                case "FK100208":
                    states = new VALREFEN_BirthDate_States(Module); break;
                case "FK100209":
                    states = new VALREFEN_BirthDateEstimated_States(Module); break;
                case "FK100211":
                    states = new VALREFEN_ResidenceCountry_States(Module); break;
                case "FK100212":
                    states = new VALREFEN_PostalCode_States(Module); break;
                case "FK100213":
                    states = new VALREFEN_Province_States(Module); break;
                case "FK100902":                    
                    states = new VALREFEN_AdmissionClass_States(Module); break;
                case "FK100903":
                    states = new VALREFEN_ReAdmit_States(Module); break;
                case "FK100906":
                    states = new VALREFEN_ReadyAdmitKnown_States(Module); break;
                case "FK100907":
                    states = new VALREFEN_ReadyAdmitDate_States(Module); break;
                // FK100906 and FK100907 are listed ahead of FK100904 and FK100908 follows them;
                // the listing order is only cosmetic, and FK100904 still maps to the PlanReAdmit
                // group.
                case "FK100904":
                    states = new VALREFEN_PlanReAdmit_States(Module); break;
                case "FK100908":
                    states = new VALREFEN_AdmissionDate_States(Module); break;
                case "FK100905":
                    states = new VALREFEN_DischargeDate_States(Module); break;
                case "FK100926":
                    states = new VALREFEN_InterimDate_States(Module); break;
                case "FK100919":
                    states = new VALREFEN_FollowUpDate_States(Module); break;
                case "FK100915":
                    states = new VALREFEN_DischReason_States(Module); break;
                case "FK100909":
                    states = new VALREFEN_ReferredFrom_States(Module); break;
                case "FK100910":
                    states = new VALREFEN_ReferralProvince_States(Module); break;
                case "FK100911":
                    states = new VALREFEN_ReferralSourceFacilityNumber_States(Module); break;
                // Ten consecutive keys, FK101021 through FK101030, share one group class; each
                // request builds a separate instance of the same ResponsibilityForPayment group.
                case "FK101021":
                case "FK101022":
                case "FK101023":
                case "FK101024":
                case "FK101025":
                case "FK101026":
                case "FK101027":
                case "FK101028":
                case "FK101029":
                case "FK101030":
                    states = new VALREFEN_ResponsibilityForPayment_States(Module); break;
                case "FK100912":
                    states = new VALREFEN_DateReadyDischarge_States(Module); break;
                case "FK100916":
                    states = new VALREFEN_ReferredTo_States(Module); break;
                case "FK100917":
                    states = new VALREFEN_ReferredProvince_States(Module); break;
                case "FK100918":
                    states = new VALREFEN_ReferredToFacilityNumber_States(Module); break;
                case "FK101402":
                    states = new VALREFEN_ClientGroup_States(Module); break;
                case "FK101403":
                    states = new VALREFEN_ASIAScale_States(Module); break;
                // The keys from FK101811 to FK101843 each map to one group. Numbers between them
                // that are not listed, such as FK101817, return null.
                case "FK101811":
                    states = new VALREFEN_Eating_States(Module); break;
                case "FK101812":
                    states = new VALREFEN_Grooming_States(Module); break;
                case "FK101813":
                    states = new VALREFEN_Bathing_States(Module); break;
                case "FK101814":
                    states = new VALREFEN_DressUpper_States(Module); break;
                case "FK101815":
                    states = new VALREFEN_DressLower_States(Module); break;
                case "FK101816":
                    states = new VALREFEN_Toileting_States(Module); break;
                case "FK101821":
                    states = new VALREFEN_Bladder_States(Module); break;
                case "FK101822":
                    states = new VALREFEN_Bowel_States(Module); break;
                case "FK101826":
                    states = new VALREFEN_BedTransfer_States(Module); break;
                case "FK101827":
                    states = new VALREFEN_ToiletTransfer_States(Module); break;
                case "FK101828":
                    states = new VALREFEN_ShowerTransfer_States(Module); break;
                // FK101832 is listed before FK101831, and the mode keys below are swapped the same
                // way; this order has no effect on the result.
                case "FK101832":
                    states = new VALREFEN_WalkMode_States(Module); break;
                case "FK101831":
                    states = new VALREFEN_Walk_States(Module); break;
                case "FK101833":
                    states = new VALREFEN_Stairs_States(Module); break;
                case "FK101837":
                    states = new VALREFEN_ComprehensionMode_States(Module); break;
                case "FK101836":
                    states = new VALREFEN_Comprehension_States(Module); break;
                case "FK101839":
                    states = new VALREFEN_ExpressionMode_States(Module); break;
                case "FK101838":
                    states = new VALREFEN_Expression_States(Module); break;
                case "FK101841":
                    states = new VALREFEN_SocialInteract_States(Module); break;
                case "FK101842":
                    states = new VALREFEN_ProblemSolve_States(Module); break;
                case "FK101843":
                    states = new VALREFEN_Memory_States(Module); break;
                // FK101846 yields the pain-presence group, which already carries the intensity and
                // impact rules. FK101847 and FK101848 get their own group classes.
                case "FK101846":
                    states = new VALREFEN_PainPresence_States(Module); break;
                case "FK101847":
                    states = new VALREFEN_PainIntensity_States(Module); break;
                case "FK101848":
                    states = new VALREFEN_PainImpact_States(Module); break;
                // These three keys each return a group that also includes the DischReason rule, so
                // a new DischReason rule is built for every such request.
                case "FK101851":
                    states = new VALREFEN_MealPreparation_States(Module); break;
                case "FK101852":
                    states = new VALREFEN_HouseWorkLight_States(Module); break;
                case "FK101853":
                    states = new VALREFEN_HouseWorkHeavy_States(Module); break;
                case "FK101854":
                    states = new VALREFEN_ImpairmentPresence_States(Module); break;
                // Keys FK101856 to FK101861 map to six distinct classes whose rule lists hold the
                // same six rules, so each yields a matching set. FK101855, further down, returns
                // that set plus the GlassHear rule.
                case "FK101856":
                    states = new VALREFEN_VerbalCom_States(Module); break;
                case "FK101857":
                    states = new VALREFEN_WrittenCom_States(Module); break;
                case "FK101858":
                    states = new VALREFEN_AuditoryCom_States(Module); break;
                case "FK101859":
                    states = new VALREFEN_ReadingCom_States(Module); break;
                case "FK101860":
                    states = new VALREFEN_FinanceManage_States(Module); break;
                case "FK101861":
                    states = new VALREFEN_Orientation_States(Module); break;
                case "FK101862":
                    states = new VALREFEN_HealthStatRespondent_States(Module); break;
                case "FK100923":
                    states = new VALREFEN_TherapyStartDate_States(Module); break;
                case "FK100924":
                    states = new VALREFEN_TherapyEndDate_States(Module); break;
                case "FK100925":
                    states = new VALREFEN_LOSDays_States(Module); break;
                // FK101206 yields the ProviderType rule alone, while FK101205 yields
                // ProviderNumber plus ProviderType.
                case "FK101206":
                    states = new VALREFEN_ProviderType_States(Module); break;
                case "FK101205":
                    states = new VALREFEN_ProviderNumber_States(Module); break;
                // Eleven keys, FK101902 to FK101912, all build the one reintegration group holding
                // eleven rules. Every such request gets all eleven rules, not just the rule for
                // that key.
                case "FK101902":
                case "FK101903":
                case "FK101904":
                case "FK101905":
                case "FK101906":
                case "FK101907":
                case "FK101908":
                case "FK101909":
                case "FK101910":
                case "FK101911":
                case "FK101912":
                    states = new VALREFEN_ReintegrationToNormalLivingIndex_States(Module); break;
                case "FK101855":
                    states = new VALREFEN_GlassHear_States(Module); break;
                case "FK101504":
                    states = new VALREFEN_DiagnosticCode_States(Module); break;
                case "FK101505":
                    states = new VALREFEN_DiagnosticType_States(Module); break;
                case "FK101610":
                    states = new VALREFEN_InterventionCode_States(Module); break;
                // The four service-interruption keys FK101104 to FK101107 each get a group of the
                // same four rules in a different order, while FK101108 gets only the
                // ServiceInterruptionReasonOld rule.
                case "FK101104":
                    states = new VALREFEN_ServInterStartDate_States(Module); break;
                case "FK101105":
                    states = new VALREFEN_ServInterReturnDate_States(Module); break;
                case "FK101108":
                    states = new VALREFEN_ServiceInterruptionReasonOld_States(Module); break;
                case "FK101106":
                    states = new VALREFEN_ServiceInterruptionReasonICD10_States(Module); break;
                case "FK101107":
                    states = new VALREFEN_ServiceInterruptionTransferStatus_States(Module); break;
                case "FK100219":
                    states = new VALREFEN_InformalSupport_States(Module); break;
                // From here to the vocation-none case, keys come in threes: FK1006xx, FK1007xx and
                // FK1008xx keys with the same last two digits share a group. For example,
                // FK100611, FK100711 and FK100811 all build VALREFEN_PaidFullTime_States.
                case "FK100611":
                case "FK100711":
                case "FK100811":
                    states = new VALREFEN_PaidFullTime_States(Module); break;
                case "FK100612":
                case "FK100712":
                case "FK100812":
                    states = new VALREFEN_PaidPartTime_States(Module); break;
                case "FK100613":
                case "FK100713":
                case "FK100813":
                    states = new VALREFEN_PaidAdjusted_States(Module); break;
                case "FK100614":
                case "FK100714":
                case "FK100814":
                    states = new VALREFEN_UnPaidFullTime_States(Module); break;
                case "FK100615":
                case "FK100715":
                case "FK100815":
                    states = new VALREFEN_UnPaidPartTime_States(Module); break;
                case "FK100616":
                case "FK100716":
                case "FK100816":
                    states = new VALREFEN_UnPaidAdjusted_States(Module); break;
                case "FK100617":
                case "FK100717":
                case "FK100817":
                    states = new VALREFEN_StudentFullTime_States(Module); break;
                case "FK100618":
                case "FK100718":
                case "FK100818":
                    states = new VALREFEN_StudentPartTime_States(Module); break;
                case "FK100619":
                case "FK100719":
                case "FK100819":
                    states = new VALREFEN_StudentAdjusted_States(Module); break;
                case "FK100620":
                case "FK100720":
                case "FK100820":
                    states = new VALREFEN_UnEmployed_States(Module); break;
                case "FK100621":
                case "FK100721":
                case "FK100821":
                    states = new VALREFEN_RetiredAge_States(Module); break;
                case "FK100622":
                case "FK100722":
                case "FK100822":
                    states = new VALREFEN_RetiredDisable_States(Module); break;
                // Keys ending in 23 get the vocation-none group, which bundles all thirteen
                // vocation rules, unlike the single-rule groups above it.
                case "FK100623":
                case "FK100723":
                case "FK100823":
                    states = new VALREFEN_VocationNone_States(Module); break;
                // Three keys, FK100215 to FK100217, share the ten-rule living-setting group.
                // FK100219, above, returns only the InformalSupport rule, which that group also
                // contains.
                case "FK100215":
                case "FK100216":
                case "FK100217":
                    states = new VALREFEN_LivingSetting_States(Module); break;
                // FK100920 and FK100921 return groups with the same two rules in opposite order.
                // FK100913 and FK100914 return groups with the same two rules in the same order.
                case "FK100920":
                    states = new VALREFEN_HospitalizationSinceDischarge_States(Module); break;
                case "FK100921":
                    states = new VALREFEN_DaysInHospital_States(Module); break;
                case "FK100922":
                    states = new VALREFEN_RespondentType_States(Module); break;
                case "FK100913":
                    states = new VALREFEN_PrimaryReasonWaiting_States(Module); break;
                case "FK100914":
                    states = new VALREFEN_SecondaryReasonWaiting_States(Module); break;
                // Each of the six therapy-time keys returns its own therapy-time rule paired with
                // the ClientGroup rule.
                case "FK101302":
                    states = new VALREFEN_TherapyTimeOT_States(Module); break;
                case "FK101303":
                    states = new VALREFEN_TherapyTimePT_States(Module); break;
                case "FK101304":
                    states = new VALREFEN_TherapyTimeSLP_States(Module); break;
                case "FK101305":
                    states = new VALREFEN_TherapyTimeOTA_States(Module); break;
                case "FK101306":
                    states = new VALREFEN_TherapyTimePTA_States(Module); break;
                case "FK101307":
                    states = new VALREFEN_TherapyTimeCDA_States(Module); break;
                // FK102004 gets the twenty-four question rules but not the ProjectNumber rule;
                // that rule comes with the nineteen project data field keys below.
                case "FK102004":
                    states = new VALREFEN_ProjectNumber_States(Module); break;
                // Nineteen keys in three runs share the ProjectDataField1 group: FK102006 to
                // FK102016, FK102019 to FK102022 and FK102026 to FK102029. Skipped numbers such as
                // FK102017 or FK102023 return null.
                case "FK102006":
                case "FK102007":
                case "FK102008":
                case "FK102009":
                case "FK102010":
                case "FK102011":
                case "FK102012":
                case "FK102013":
                case "FK102014":
                case "FK102015":
                case "FK102016":
                case "FK102019":
                case "FK102020":
                case "FK102021":
                case "FK102022":
                case "FK102026":
                case "FK102027":
                case "FK102028":
                case "FK102029":
                    states=new VALREFEN_ProjectDataField1_States(Module);break;
            }

            // Returns the built group, or null for an unknown or null key; nothing here keeps a
            // reference to the returned instance.
            return states;
        }
    }
}
