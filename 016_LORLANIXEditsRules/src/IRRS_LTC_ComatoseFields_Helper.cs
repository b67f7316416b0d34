/*
 * Adds fifty-four state objects to a caller's cStates collection in one call. They cover memory,
 * cognition, communication, hearing, vision, mood, behaviour and social fields. Both discharge
 * collections call it, so one edit to the list reaches both of them. Each call creates new
 * instances for the given module, in array order, and the helper itself keeps nothing between
 * calls.
 */
using System;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// A static class with no fields. Its output depends only on the type array and the module
    /// argument, so repeated calls add duplicate instances to the same collection.
    /// </summary>
    public static class IRRS_LTC_ComatoseFields_Helper
    {
        /// <summary>
        /// Includes all the comatose field states.
        /// </summary>
        /// <param name="state"></param>
        /// <param name="module"></param>
        public static void IncludeAllComotoseFieldStates(cStates state, IModule module)
        {
            // Each entry must be a concrete type with a public (IModule, bool) constructor that
            // implements IState. The compiler does not check this, because the types only appear
            // inside typeof. A wrong entry shows up as an exception when a collection that uses
            // this helper is built.
            foreach (var fName in new[] { typeof(IRRS_LTC_ShortTermMemory),
                                          typeof(IRRS_LTC_LongTermMemory),
                                          typeof(IRRS_LTC_ProceduralMemory),
                                          typeof(IRRS_LTC_SituationalMemory),
                                          typeof(IRRS_LTC_EasilyDistracted),
                                          typeof(IRRS_LTC_DisorgSpeechEpisodes),
                                          typeof(IRRS_LTC_MentalFuncVaries),
                                          typeof(IRRS_LTC_AcuteMentalStatusChange),
                                          typeof(IRRS_LTC_ChangeInDecisionMaking),
                                          typeof(IRRS_LTC_MakingSelfUnderstood),
                                          typeof(IRRS_LTC_AbilityToUnderstandOthers),
                                          typeof(IRRS_LTC_Hearing),
                                          typeof(IRRS_LTC_HearingAidUsed),
                                          typeof(IRRS_LTC_Vision_AdequateLight),
                                          typeof(IRRS_LTC_Vision_ApplianceUsed),
                                          typeof(IRRS_LTC_MadeNegativeStatements),
                                          typeof(IRRS_LTC_PersistentAngerSelfOrOthers),
                                          typeof(IRRS_LTC_UnrealisticFears),
                                          typeof(IRRS_LTC_RepetitiveHealthComplaints),
                                          typeof(IRRS_LTC_RepetitiveAnxiousComplaints),
                                          typeof(IRRS_LTC_SadPainedOrWorriedFacialExpr),
                                          typeof(IRRS_LTC_CryingTearfulness),
                                          typeof(IRRS_LTC_RecurrentStatementsTerrible),
                                          typeof(IRRS_LTC_WithdrawalFromActivities),
                                          typeof(IRRS_LTC_ReducedSocialInteractions),
                                          typeof(IRRS_LTC_LackPleasureExpr),
                                          typeof(IRRS_LTC_SelfRep_LittleInterest),
                                          typeof(IRRS_LTC_SelfRep_Anxious),
                                          typeof(IRRS_LTC_SelfRep_SadDepressed),
                                          typeof(IRRS_LTC_Wandering),
                                          typeof(IRRS_LTC_VerbalAbuse),
                                          typeof(IRRS_LTC_PhysicalAbuse),
                                          typeof(IRRS_LTC_SociallyInappropriate),
                                          typeof(IRRS_LTC_InappropriateSexualBehav),
                                          typeof(IRRS_LTC_ResistsCare),
                                          typeof(IRRS_LTC_SocRel_ParticipateLongstandingAct),
                                          typeof(IRRS_LTC_SocRel_VisitFromFamily),
                                          typeof(IRRS_LTC_SocRel_OtherInteractionFamily),
                                          typeof(IRRS_LTC_AtEase_Interacting),
                                          typeof(IRRS_LTC_AtEase_PlannedActivities),
                                          typeof(IRRS_LTC_AcceptsInvitations),
                                          typeof(IRRS_LTC_Involvement_FacilityComm),
                                          typeof(IRRS_LTC_InitiatesInteractionsWithOthers),
                                          typeof(IRRS_LTC_PositiveInteractionsInitiatedByOthers),
                                          typeof(IRRS_LTC_AdjustsEasilyChangeInRoutine),
                                          typeof(IRRS_LTC_Conflict_OtherRecipients),
                                          typeof(IRRS_LTC_Conflict_WithStaff),
                                          typeof(IRRS_LTC_StaffFrustration),
                                          typeof(IRRS_LTC_FamilyOrFriendsOverwhelmed),
                                          typeof(IRRS_LTC_Lonely),
                                          typeof(IRRS_LTC_MajorLifeStressors),
                                          typeof(IRRS_LTC_PositiveOutlook),
                                          typeof(IRRS_LTC_FindsMeaningInDailyLife),
                                          typeof(IRRS_LTC_SupportiveFamilyRel) })
            {
                // The reflected constructor call gets the module and false. The cast to IState is
                // what lets Include accept the result, and a type that fails it stops the loop
                // partway, leaving the earlier states already added.
                state.Include((IState)Activator.CreateInstance(fName, module, false));
            }
        }
    }
}
