/*
 * Registers rule subscriptions for the symptoms, condition, diagnosis, disabilities, psychological
 * distress, safety and alcohol fields: each private method receives the parent IStates and calls
 * Subscribe with a string key and a lambda that reads one property of the states object it is
 * given. Every key in this file is "OCAN_" followed by the name of the property its lambda
 * returns. A main rating field and its HelpFriends, HelpReceiveService and HelpNeedService
 * follow-ups are tied in both directions: the main method subscribes all four keys, and each
 * follow-up method subscribes the main key and its own. The same two-way pairing joins
 * Disability_OTH with DisabilitiesOther and Risk_Other with RisksOther. Symptom and disability
 * methods each defer to one shared helper per group, and every Actions method also calls
 * SumOfActions after its own Subscribe.
 */
using LORLANIX.ClassInterfaces;
using System.Windows.Forms;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public partial class OCAN_StatesFactory : IStatesFactory
    {
        /// <summary>
        /// Registers two keys rather than one: PsychHospitalMentalHealth first, then this method's
        /// own PsychNumberHospital. The two calls pass no result to each other, so their order
        /// carries no data dependency. Dropping the first call would leave the hospital count
        /// registered without the mental-health hospitalisation field beside it.
        /// </summary>
        private void PsychNumberHospital(LORLANIX.ClassInterfaces.IStates parent)
        {
            // The key string and the selector are matched only by convention. Renaming the
            // property does not update the "OCAN_" string, because nothing links them at compile
            // time. A mismatched pair still builds and only misbehaves when it runs.
            Subscribe(parent, "OCAN_PsychHospitalMentalHealth", (states) => states.PsychHospitalMentalHealth);
            Subscribe(parent, "OCAN_PsychNumberHospital", (states) => states.PsychNumberHospital);
        }

        /// <summary>
        /// Single-key methods like this one register only their own field. No other field is tied
        /// to them from this file.
        /// </summary>
        private void PsychNumberVisitED(LORLANIX.ClassInterfaces.IStates parent)
        {
            Subscribe(parent, "OCAN_PsychNumberVisitED", (states) => states.PsychNumberVisitED);
        }

        /// <summary>
        /// Registers only the PsychCommTreatOrder key with its matching selector.
        /// </summary>
        private void PsychCommTreatOrder(LORLANIX.ClassInterfaces.IStates parent)
        {
            Subscribe(parent, "OCAN_PsychCommTreatOrder", (states) => states.PsychCommTreatOrder);
        }

        /// <summary>
        /// Registers only the PsychAddInformation key, with no link to the other Psych fields.
        /// </summary>
        private void PsychAddInformation(LORLANIX.ClassInterfaces.IStates parent)
        {
            Subscribe(parent, "OCAN_PsychAddInformation", (states) => states.PsychAddInformation);
        }

        #region Psychological Symptoms 

        /// <summary>
        /// All sixteen Symptoms_ methods make the same call, SubscribeSymptomsFields(parent), and
        /// add nothing of their own. Whatever that helper registers is therefore shared by every
        /// symptom. A symptom that needs an extra key must add its own Subscribe after the shared
        /// call, as Disability_OTH does in its group, because changing the helper changes all
        /// sixteen at once.
        /// </summary>
        private void Symptoms_Agitation(LORLANIX.ClassInterfaces.IStates parent)
        {
            SubscribeSymptomsFields(parent);
        }
        private void Symptoms_Apathy(LORLANIX.ClassInterfaces.IStates parent)
        {
            SubscribeSymptomsFields(parent);
        }
        private void Symptoms_Delusions(LORLANIX.ClassInterfaces.IStates parent)
        {
            SubscribeSymptomsFields(parent);
        }
        private void Symptoms_DiffThink(LORLANIX.ClassInterfaces.IStates parent)
        {
            SubscribeSymptomsFields(parent);
        }
        private void Symptoms_DisorgThink(LORLANIX.ClassInterfaces.IStates parent)
        {
            SubscribeSymptomsFields(parent);
        }
        private void Symptoms_EmoUnrespon(LORLANIX.ClassInterfaces.IStates parent)
        {
            SubscribeSymptomsFields(parent);
        }
        private void Symptoms_Grandiosity(LORLANIX.ClassInterfaces.IStates parent)
        {
            SubscribeSymptomsFields(parent);
        }
        private void Symptoms_Hallucinations(LORLANIX.ClassInterfaces.IStates parent)
        {
            SubscribeSymptomsFields(parent);
        }
        private void Symptoms_Hostility(LORLANIX.ClassInterfaces.IStates parent)
        {
            SubscribeSymptomsFields(parent);
        }
        private void Symptoms_LackDrive(LORLANIX.ClassInterfaces.IStates parent)
        {
            SubscribeSymptomsFields(parent);
        }
        private void Symptoms_LackSpont(LORLANIX.ClassInterfaces.IStates parent)
        {
            SubscribeSymptomsFields(parent);
        }
        private void Symptoms_Physical(LORLANIX.ClassInterfaces.IStates parent)
        {
            SubscribeSymptomsFields(parent);
        }
        private void Symptoms_PoorCommunication(LORLANIX.ClassInterfaces.IStates parent)
        {
            SubscribeSymptomsFields(parent);
        }
        private void Symptoms_SocWithdrawal(LORLANIX.ClassInterfaces.IStates parent)
        {
            SubscribeSymptomsFields(parent);
        }
        private void Symptoms_StereoThink(LORLANIX.ClassInterfaces.IStates parent)
        {
            SubscribeSymptomsFields(parent);
        }
        private void Symptoms_Suspicious(LORLANIX.ClassInterfaces.IStates parent)
        {
            SubscribeSymptomsFields(parent);
        }
        /// <summary>
        /// SymptomsComments does not go through SubscribeSymptomsFields. It registers only its own
        /// key, so it is not given the group's shared registration from this side.
        /// </summary>
        private void SymptomsComments(LORLANIX.ClassInterfaces.IStates parent)
        {
            Subscribe(parent, "OCAN_SymptomsComments", (states) => states.SymptomsComments);
        }
        #endregion Psychological Symptoms 

        #region How Members are Recovering (Maslow) Fields

        /// <summary>
        /// Main rating for this section: it subscribes itself and all three help follow-ups, in the
        /// order Friends, ReceiveService, NeedService. For example, "OCAN_ConditionHelpFriends" is
        /// registered both here and in ConditionHelpFriends, so the pair is linked from either
        /// method. Adding a fourth help field means adding its Subscribe here and writing a method
        /// for it that also subscribes ConditionTreatment.
        /// </summary>
        private void ConditionTreatment(LORLANIX.ClassInterfaces.IStates parent)
        {
            Subscribe(parent, "OCAN_ConditionTreatment", (states) => states.ConditionTreatment);
            Subscribe(parent, "OCAN_ConditionHelpFriends", (states) => states.ConditionHelpFriends);
            Subscribe(parent, "OCAN_ConditionHelpReceiveService", (states) => states.ConditionHelpReceiveService);
            Subscribe(parent, "OCAN_ConditionHelpNeedService", (states) => states.ConditionHelpNeedService);
        }

        /// <summary>
        /// Follow-up pattern: the main ConditionTreatment key first, then this field's own key. The
        /// sibling help fields are not subscribed, so HelpFriends is not tied to HelpReceiveService
        /// or HelpNeedService.
        /// </summary>
        private void ConditionHelpFriends(LORLANIX.ClassInterfaces.IStates parent)
        {
            Subscribe(parent, "OCAN_ConditionTreatment", (states) => states.ConditionTreatment);
            Subscribe(parent, "OCAN_ConditionHelpFriends", (states) => states.ConditionHelpFriends);
        }

        /// <summary>
        /// Same follow-up pattern: the main key plus ReceiveService only.
        /// </summary>
        private void ConditionHelpReceiveService(LORLANIX.ClassInterfaces.IStates parent)
        {
            Subscribe(parent, "OCAN_ConditionTreatment", (states) => states.ConditionTreatment);
            Subscribe(parent, "OCAN_ConditionHelpReceiveService", (states) => states.ConditionHelpReceiveService);
        }

        /// <summary>
        /// Same follow-up pattern: the main key plus NeedService only.
        /// </summary>
        private void ConditionHelpNeedService(LORLANIX.ClassInterfaces.IStates parent)
        {
            Subscribe(parent, "OCAN_ConditionTreatment", (states) => states.ConditionTreatment);
            Subscribe(parent, "OCAN_ConditionHelpNeedService", (states) => states.ConditionHelpNeedService);
        }

        /// <summary>
        /// Comments registers only its own key and is not tied to the main rating.
        /// </summary>
        private void ConditionComments(LORLANIX.ClassInterfaces.IStates parent)
        {
            Subscribe(parent, "OCAN_ConditionComments", (states) => states.ConditionComments);
        }

        /// <summary>
        /// After registering its own key, this method calls SumOfActions with the same parent. The
        /// same two steps appear in PsychDistressActions, SafetySelfActions, SafetyOthersActions
        /// and AlcoholActions, so all five Actions methods in this file reach that shared call.
        /// Changes to SumOfActions affect each of them.
        /// </summary>
        private void ConditionActions(LORLANIX.ClassInterfaces.IStates parent)
        {
            Subscribe(parent, "OCAN_ConditionActions", (states) => states.ConditionActions);
            SumOfActions(parent);
        }

        /// <summary>
        /// ByWhom registers only its own key. It is not linked to ConditionActions or the main
        /// rating here.
        /// </summary>
        private void ConditionByWhom(LORLANIX.ClassInterfaces.IStates parent)
        {
            Subscribe(parent, "OCAN_ConditionByWhom", (states) => states.ConditionByWhom);
        }

        /// <summary>
        /// ReviewDate is likewise a single-key registration with no pairing.
        /// </summary>
        private void ConditionReviewDate(LORLANIX.ClassInterfaces.IStates parent)
        {
            Subscribe(parent, "OCAN_ConditionReviewDate", (states) => states.ConditionReviewDate);
        }
        #endregion How Members are Recovering (Maslow) Fields

        /// <summary>
        /// Both diagnosis methods are single-key registrations, and neither subscribes the other.
        /// </summary>
        private void DiagCategories(LORLANIX.ClassInterfaces.IStates parent)
        {
            Subscribe(parent, "OCAN_DiagCategories", (states) => states.DiagCategories);
        }

        private void DiagCatSourceDiagnosis(LORLANIX.ClassInterfaces.IStates parent)
        {
            Subscribe(parent, "OCAN_DiagCatSourceDiagnosis", (states) => states.DiagCatSourceDiagnosis);
        }

        #region Disabilities

        /// <summary>
        /// All eleven Disability_ methods call SubscribeDisabilitiesFields(parent): None, CDA, UNK,
        /// D1 to D7, and OTH. This mirrors the symptoms group, so whatever the helper registers
        /// applies equally to each one, Disability_None included.
        /// </summary>
        private void Disability_None(LORLANIX.ClassInterfaces.IStates parent)
        {
            SubscribeDisabilitiesFields(parent);
        }
        private void Disability_CDA(LORLANIX.ClassInterfaces.IStates parent)
        {
            SubscribeDisabilitiesFields(parent);
        }
        private void Disability_UNK(LORLANIX.ClassInterfaces.IStates parent)
        {
            SubscribeDisabilitiesFields(parent);
        }
        private void Disability_D1(LORLANIX.ClassInterfaces.IStates parent)
        {
            SubscribeDisabilitiesFields(parent);
        }
        private void Disability_D2(LORLANIX.ClassInterfaces.IStates parent)
        {
            SubscribeDisabilitiesFields(parent);
        }
        private void Disability_D3(LORLANIX.ClassInterfaces.IStates parent)
        {
            SubscribeDisabilitiesFields(parent);
        }
        private void Disability_D4(LORLANIX.ClassInterfaces.IStates parent)
        {
            SubscribeDisabilitiesFields(parent);
        }
        private void Disability_D5(LORLANIX.ClassInterfaces.IStates parent)
        {
            SubscribeDisabilitiesFields(parent);
        }
        private void Disability_D6(LORLANIX.ClassInterfaces.IStates parent)
        {
            SubscribeDisabilitiesFields(parent);
        }
        private void Disability_D7(LORLANIX.ClassInterfaces.IStates parent)
        {
            SubscribeDisabilitiesFields(parent);
        }
        /// <summary>
        /// OTH is the only disability that adds a key after the shared helper. Its
        /// DisabilitiesOther subscription ties the free-text field to this selection.
        /// </summary>
        private void Disability_OTH(LORLANIX.ClassInterfaces.IStates parent)
        {
            SubscribeDisabilitiesFields(parent);
            Subscribe(parent, "OCAN_DisabilitiesOther", (states) => states.DisabilitiesOther);
        }
        /// <summary>
        /// The reverse side of the OTH pairing: it subscribes Disability_OTH first, then itself. It
        /// does not call SubscribeDisabilitiesFields, so whatever that helper registers is not
        /// added from this method.
        /// </summary>
        private void DisabilitiesOther(LORLANIX.ClassInterfaces.IStates parent)
        {
            Subscribe(parent, "OCAN_Disability_OTH", (states) => states.Disability_OTH);
            Subscribe(parent, "OCAN_DisabilitiesOther", (states) => states.DisabilitiesOther);
        }
        #endregion

        /// <summary>
        /// Same four-key main-rating pattern as ConditionTreatment, applied to the PsychDistress
        /// keys.
        /// </summary>
        private void PsychDistress(LORLANIX.ClassInterfaces.IStates parent)
        {
            Subscribe(parent, "OCAN_PsychDistress", (states) => states.PsychDistress);
            Subscribe(parent, "OCAN_PsychDistressHelpFriends", (states) => states.PsychDistressHelpFriends);
            Subscribe(parent, "OCAN_PsychDistressHelpReceiveService", (states) => states.PsychDistressHelpReceiveService);
            Subscribe(parent, "OCAN_PsychDistressHelpNeedService", (states) => states.PsychDistressHelpNeedService);
        }

        /// <summary>
        /// Follow-up: the main PsychDistress key, then HelpFriends. The other help fields are not
        /// subscribed.
        /// </summary>
        private void PsychDistressHelpFriends(LORLANIX.ClassInterfaces.IStates parent)
        {
            Subscribe(parent, "OCAN_PsychDistress", (states) => states.PsychDistress);
            Subscribe(parent, "OCAN_PsychDistressHelpFriends", (states) => states.PsychDistressHelpFriends);
        }

        /// <summary>
        /// Follow-up: the main key, then HelpReceiveService.
        /// </summary>
        private void PsychDistressHelpReceiveService(LORLANIX.ClassInterfaces.IStates parent)
        {
            Subscribe(parent, "OCAN_PsychDistress", (states) => states.PsychDistress);
            Subscribe(parent, "OCAN_PsychDistressHelpReceiveService", (states) => states.PsychDistressHelpReceiveService);
        }

        /// <summary>
        /// Follow-up: the main key, then HelpNeedService.
        /// </summary>
        private void PsychDistressHelpNeedService(LORLANIX.ClassInterfaces.IStates parent)
        {
            Subscribe(parent, "OCAN_PsychDistress", (states) => states.PsychDistress);
            Subscribe(parent, "OCAN_PsychDistressHelpNeedService", (states) => states.PsychDistressHelpNeedService);
        }

        /// <summary>
        /// Comments field with its own key only.
        /// </summary>
        private void PsychDistressComments(LORLANIX.ClassInterfaces.IStates parent)
        {
            Subscribe(parent, "OCAN_PsychDistressComments", (states) => states.PsychDistressComments);
        }

        /// <summary>
        /// Own key first, then the shared SumOfActions call, matching the other Actions methods.
        /// </summary>
        private void PsychDistressActions(LORLANIX.ClassInterfaces.IStates parent)
        {
            Subscribe(parent, "OCAN_PsychDistressActions", (states) => states.PsychDistressActions);
            SumOfActions(parent);
        }

        /// <summary>
        /// Single-key registrations for ByWhom and ReviewDate, with no link to Actions.
        /// </summary>
        private void PsychDistressByWhom(LORLANIX.ClassInterfaces.IStates parent)
        {
            Subscribe(parent, "OCAN_PsychDistressByWhom", (states) => states.PsychDistressByWhom);
        }

        private void PsychDistressReviewDate(LORLANIX.ClassInterfaces.IStates parent)
        {
            Subscribe(parent, "OCAN_PsychDistressReviewDate", (states) => states.PsychDistressReviewDate);
        }

        #region Safety: Self
        /// <summary>
        /// Main rating for self-safety: it subscribes itself and all three help keys, so each
        /// follow-up is reachable from this method as well as from its own.
        /// </summary>
        private void SafetySelf(LORLANIX.ClassInterfaces.IStates parent)
        {
            Subscribe(parent, "OCAN_SafetySelf", (states) => states.SafetySelf);
            Subscribe(parent, "OCAN_SafetySelfHelpFriends", (states) => states.SafetySelfHelpFriends);
            Subscribe(parent, "OCAN_SafetySelfHelpReceiveService", (states) => states.SafetySelfHelpReceiveService);
            Subscribe(parent, "OCAN_SafetySelfHelpNeedService", (states) => states.SafetySelfHelpNeedService);
        }

        /// <summary>
        /// Follow-up: SafetySelf, then HelpFriends.
        /// </summary>
        private void SafetySelfHelpFriends(LORLANIX.ClassInterfaces.IStates parent)
        {
            Subscribe(parent, "OCAN_SafetySelf", (states) => states.SafetySelf);
            Subscribe(parent, "OCAN_SafetySelfHelpFriends", (states) => states.SafetySelfHelpFriends);
        }

        /// <summary>
        /// Follow-up: SafetySelf, then HelpReceiveService.
        /// </summary>
        private void SafetySelfHelpReceiveService(LORLANIX.ClassInterfaces.IStates parent)
        {
            Subscribe(parent, "OCAN_SafetySelf", (states) => states.SafetySelf);
            Subscribe(parent, "OCAN_SafetySelfHelpReceiveService", (states) => states.SafetySelfHelpReceiveService);
        }

        /// <summary>
        /// Follow-up: SafetySelf, then HelpNeedService.
        /// </summary>
        private void SafetySelfHelpNeedService(LORLANIX.ClassInterfaces.IStates parent)
        {
            Subscribe(parent, "OCAN_SafetySelf", (states) => states.SafetySelf);
            Subscribe(parent, "OCAN_SafetySelfHelpNeedService", (states) => states.SafetySelfHelpNeedService);
        }

        /// <summary>
        /// Single-key registration for the self-safety comments.
        /// </summary>
        private void SafetySelfComments(LORLANIX.ClassInterfaces.IStates parent)
        {
            Subscribe(parent, "OCAN_SafetySelfComments", (states) => states.SafetySelfComments);
        }

        /// <summary>
        /// Own key, then SumOfActions with the same parent.
        /// </summary>
        private void SafetySelfActions(LORLANIX.ClassInterfaces.IStates parent)
        {
            Subscribe(parent, "OCAN_SafetySelfActions", (states) => states.SafetySelfActions);
            SumOfActions(parent);
        }

        /// <summary>
        /// ByWhom and ReviewDate for self-safety register only themselves.
        /// </summary>
        private void SafetySelfByWhom(LORLANIX.ClassInterfaces.IStates parent)
        {
            Subscribe(parent, "OCAN_SafetySelfByWhom", (states) => states.SafetySelfByWhom);
        }

        private void SafetySelfReviewDate(LORLANIX.ClassInterfaces.IStates parent)
        {
            Subscribe(parent, "OCAN_SafetySelfReviewDate", (states) => states.SafetySelfReviewDate);
        }

        /// <summary>
        /// AttemptSuicide, SuicidalThoughts and ConcernSafety each register only their own key.
        /// None of them is tied to SafetySelf in this file.
        /// </summary>
        private void AttemptSuicide(LORLANIX.ClassInterfaces.IStates parent)
        {
            Subscribe(parent, "OCAN_AttemptSuicide", (states) => states.AttemptSuicide);
        }

        /// <summary>
        /// Single-key registration; not linked to AttemptSuicide here.
        /// </summary>
        private void SuicidalThoughts(LORLANIX.ClassInterfaces.IStates parent)
        {
            Subscribe(parent, "OCAN_SuicidalThoughts", (states) => states.SuicidalThoughts);
        }

        /// <summary>
        /// Single-key registration; not linked to SafetySelf here.
        /// </summary>
        private void ConcernSafety(LORLANIX.ClassInterfaces.IStates parent)
        {
            Subscribe(parent, "OCAN_ConcernSafety", (states) => states.ConcernSafety);
        }

        #endregion

        #region Safety: Risks

        /// <summary>
        /// Unlike symptoms and disabilities, the Risk_ fields have no group helper. Each registers
        /// only its own key, except Risk_Other.
        /// </summary>
        private void Risk_AbuseNeglect(LORLANIX.ClassInterfaces.IStates parent)
        {
            Subscribe(parent, "OCAN_Risk_AbuseNeglect", (states) => states.Risk_AbuseNeglect);
        }
        private void Risk_AccidentalHarm(LORLANIX.ClassInterfaces.IStates parent)
        {
            Subscribe(parent, "OCAN_Risk_AccidentalHarm", (states) => states.Risk_AccidentalHarm);
        }
        private void Risk_DeliberateHarm(LORLANIX.ClassInterfaces.IStates parent)
        {
            Subscribe(parent, "OCAN_Risk_DeliberateHarm", (states) => states.Risk_DeliberateHarm);
        }
        private void Risk_Exploitation(LORLANIX.ClassInterfaces.IStates parent)
        {
            Subscribe(parent, "OCAN_Risk_Exploitation", (states) => states.Risk_Exploitation);
        }
        /// <summary>
        /// Risk_Other and RisksOther have identical bodies: both register Risk_Other and then
        /// RisksOther. Either field's method therefore produces the same two subscriptions in the
        /// same order.
        /// </summary>
        private void Risk_Other(LORLANIX.ClassInterfaces.IStates parent)
        {
            Subscribe(parent, "OCAN_Risk_Other", (states) => states.Risk_Other);
            Subscribe(parent, "OCAN_RisksOther", (states) => states.RisksOther);
        }

        /// <summary>
        /// Mirror of Risk_Other. Editing one body without the other would make the pairing
        /// one-sided.
        /// </summary>
        private void RisksOther(LORLANIX.ClassInterfaces.IStates parent)
        {
            Subscribe(parent, "OCAN_Risk_Other", (states) => states.Risk_Other);
            Subscribe(parent, "OCAN_RisksOther", (states) => states.RisksOther);
        }

        #endregion Safety: Risks

        #region Safety: Others

        /// <summary>
        /// Main rating for others' safety: it subscribes itself and the three help keys, in the
        /// same order as the other main ratings.
        /// </summary>
        private void SafetyOthers(LORLANIX.ClassInterfaces.IStates parent)
        {
            Subscribe(parent, "OCAN_SafetyOthers", (states) => states.SafetyOthers);
            Subscribe(parent, "OCAN_SafetyOthersHelpFriends", (states) => states.SafetyOthersHelpFriends);
            Subscribe(parent, "OCAN_SafetyOthersHelpReceiveService", (states) => states.SafetyOthersHelpReceiveService);
            Subscribe(parent, "OCAN_SafetyOthersHelpNeedService", (states) => states.SafetyOthersHelpNeedService);
        }

        /// <summary>
        /// Follow-up: SafetyOthers, then HelpFriends.
        /// </summary>
        private void SafetyOthersHelpFriends(LORLANIX.ClassInterfaces.IStates parent)
        {
            Subscribe(parent, "OCAN_SafetyOthers", (states) => states.SafetyOthers);
            Subscribe(parent, "OCAN_SafetyOthersHelpFriends", (states) => states.SafetyOthersHelpFriends);
        }

        /// <summary>
        /// Follow-up: SafetyOthers, then HelpReceiveService.
        /// </summary>
        private void SafetyOthersHelpReceiveService(LORLANIX.ClassInterfaces.IStates parent)
        {
            Subscribe(parent, "OCAN_SafetyOthers", (states) => states.SafetyOthers);
            Subscribe(parent, "OCAN_SafetyOthersHelpReceiveService", (states) => states.SafetyOthersHelpReceiveService);
        }

        /// <summary>
        /// Follow-up: SafetyOthers, then HelpNeedService.
        /// </summary>
        private void SafetyOthersHelpNeedService(LORLANIX.ClassInterfaces.IStates parent)
        {
            Subscribe(parent, "OCAN_SafetyOthers", (states) => states.SafetyOthers);
            Subscribe(parent, "OCAN_SafetyOthersHelpNeedService", (states) => states.SafetyOthersHelpNeedService);
        }

        /// <summary>
        /// Comments field, single key.
        /// </summary>
        private void SafetyOthersComments(LORLANIX.ClassInterfaces.IStates parent)
        {
            Subscribe(parent, "OCAN_SafetyOthersComments", (states) => states.SafetyOthersComments);
        }

        /// <summary>
        /// Own key, then SumOfActions.
        /// </summary>
        private void SafetyOthersActions(LORLANIX.ClassInterfaces.IStates parent)
        {
            Subscribe(parent, "OCAN_SafetyOthersActions", (states) => states.SafetyOthersActions);
            SumOfActions(parent);
        }

        /// <summary>
        /// ByWhom and ReviewDate for others' safety, single keys.
        /// </summary>
        private void SafetyOthersByWhom(LORLANIX.ClassInterfaces.IStates parent)
        {
            Subscribe(parent, "OCAN_SafetyOthersByWhom", (states) => states.SafetyOthersByWhom);
        }

        private void SafetyOthersReviewDate(LORLANIX.ClassInterfaces.IStates parent)
        {
            Subscribe(parent, "OCAN_SafetyOthersReviewDate", (states) => states.SafetyOthersReviewDate);
        }
        #endregion

        /// <summary>
        /// Main alcohol rating: it subscribes itself and all three help keys, keeping the same
        /// two-way pattern as the safety and condition sections.
        /// </summary>
        private void Alcohol(LORLANIX.ClassInterfaces.IStates parent)
        {
            Subscribe(parent, "OCAN_Alcohol", (states) => states.Alcohol);
            Subscribe(parent, "OCAN_AlcoholHelpFriends", (states) => states.AlcoholHelpFriends);
            Subscribe(parent, "OCAN_AlcoholHelpReceiveService", (states) => states.AlcoholHelpReceiveService);
            Subscribe(parent, "OCAN_AlcoholHelpNeedService", (states) => states.AlcoholHelpNeedService);
        }
        /// <summary>
        /// Follow-up: Alcohol, then HelpFriends.
        /// </summary>
        private void AlcoholHelpFriends(LORLANIX.ClassInterfaces.IStates parent)
        {
            Subscribe(parent, "OCAN_Alcohol", (states) => states.Alcohol);
            Subscribe(parent, "OCAN_AlcoholHelpFriends", (states) => states.AlcoholHelpFriends);
        }
        /// <summary>
        /// Follow-up: Alcohol, then HelpReceiveService.
        /// </summary>
        private void AlcoholHelpReceiveService(LORLANIX.ClassInterfaces.IStates parent)
        {
            Subscribe(parent, "OCAN_Alcohol", (states) => states.Alcohol);
            Subscribe(parent, "OCAN_AlcoholHelpReceiveService", (states) => states.AlcoholHelpReceiveService);
        }
        /// <summary>
        /// Follow-up: Alcohol, then HelpNeedService.
        /// </summary>
        private void AlcoholHelpNeedService(LORLANIX.ClassInterfaces.IStates parent)
        {
            Subscribe(parent, "OCAN_Alcohol", (states) => states.Alcohol);
            Subscribe(parent, "OCAN_AlcoholHelpNeedService", (states) => states.AlcoholHelpNeedService);
        }
        /// <summary>
        /// Comments field, single key.
        /// </summary>
        private void AlcoholComments(LORLANIX.ClassInterfaces.IStates parent)
        {
            Subscribe(parent, "OCAN_AlcoholComments", (states) => states.AlcoholComments);
        }
        /// <summary>
        /// Own key, then SumOfActions, the last of the five Actions methods that share that call.
        /// </summary>
        private void AlcoholActions(LORLANIX.ClassInterfaces.IStates parent)
        {
            Subscribe(parent, "OCAN_AlcoholActions", (states) => states.AlcoholActions);
            SumOfActions(parent);
        }
        /// <summary>
        /// ByWhom and ReviewDate for alcohol register only themselves.
        /// </summary>
        private void AlcoholByWhom(LORLANIX.ClassInterfaces.IStates parent)
        {
            Subscribe(parent, "OCAN_AlcoholByWhom", (states) => states.AlcoholByWhom);
        }
        private void AlcoholReviewDate(LORLANIX.ClassInterfaces.IStates parent)
        {
            Subscribe(parent, "OCAN_AlcoholReviewDate", (states) => states.AlcoholReviewDate);
        }
        /// <summary>
        /// OftenAlcohol, NumberDrinks and AlcoholStageOfChange each register only their own key.
        /// None of them subscribes the main Alcohol key, so they are not paired with it here.
        /// </summary>
        private void OftenAlcohol(LORLANIX.ClassInterfaces.IStates parent)
        {
            Subscribe(parent, "OCAN_OftenAlcohol", (states) => states.OftenAlcohol);
        }
        /// <summary>
        /// Single-key registration for NumberDrinks.
        /// </summary>
        private void NumberDrinks(LORLANIX.ClassInterfaces.IStates parent)
        {
            Subscribe(parent, "OCAN_NumberDrinks", (states) => states.NumberDrinks);
        }
        /// <summary>
        /// Single-key registration for AlcoholStageOfChange.
        /// </summary>
        private void AlcoholStageOfChange(LORLANIX.ClassInterfaces.IStates parent)
        {
            Subscribe(parent, "OCAN_AlcoholStageOfChange", (states) => states.AlcoholStageOfChange);
        }
    }
}
