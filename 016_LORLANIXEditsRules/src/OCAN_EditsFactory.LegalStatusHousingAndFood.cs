/*
 * Connects each OCAN answer field to the rule checks it triggers, for the legal status,
 * accommodation, where-live, living-with, food, home and self-care sections. Each private method
 * takes the parent IEdits and makes a series of Subscribe calls. Each call pairs a rule key string
 * with a lambda that reads the matching member of an edits object, and every call here passes
 * subscribeDeep: false. Sub-answers pass their main answer's value key as well as their own, and
 * main answers pass the Is1Or2 keys of their three help fields, so many keys are passed from more
 * than one method. The methods use no shared fields and need no order among themselves; within a
 * method the calls run in the order written.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utils.Logging;

namespace LORLANIX.EditsRules
{
    public partial class OCAN_EditsFactory : IEditsFactory
    {
        /// <summary>
        /// LegalStatus_L17 through LegalStatus_L22 each make the same three calls. Only the first
        /// call differs: it carries that answer's own ValidValue key. The next two pass the shared
        /// OCAN_LegalStatus_UNK_CDA and OCAN_LegalStatus_AtLeastOne keys. A change to either shared
        /// call has to be copied into all six methods, or the six answers would register different
        /// sets of rules.
        /// </summary>
        private void LegalStatus_L17(IEdits parent)
        {
            // The lambda captures no local state. It reads LegalStatus_L17_ValidValue from
            // whatever edits object it is later called with, not from anything available at the
            // time of this call.
            Subscribe(parent, "OCAN_LegalStatus_L17_ValidValue",
            (edits) => { return edits.LegalStatus_L17_ValidValue; }, subscribeDeep: false);

            // The same key and selector appear in all six legal status methods, so an edit to any
            // one of those answers passes this shared UNK_CDA rule.
            Subscribe(parent, "OCAN_LegalStatus_UNK_CDA",
            (edits) => { return edits.LegalStatus_UNK_CDA; }, subscribeDeep: false);
            // Every legal status method passes AtLeastOne, not only the first, so the rule is
            // present whichever of the six answers is the one being edited.
            Subscribe(parent, "OCAN_LegalStatus_AtLeastOne",
            (edits) => { return edits.LegalStatus_AtLeastOne; }, subscribeDeep: false);
        }
        /// <summary>
        /// Same shape as LegalStatus_L17, with L18 in the first key and its selector.
        /// </summary>
        private void LegalStatus_L18(IEdits parent)
        {
            // The key text and the member name are matched by hand in each call. For L18 both must
            // carry L18_ValidValue, or the key would be paired with another answer's member.
            Subscribe(parent, "OCAN_LegalStatus_L18_ValidValue",
            (edits) => { return edits.LegalStatus_L18_ValidValue; }, subscribeDeep: false);

            Subscribe(parent, "OCAN_LegalStatus_UNK_CDA",
            (edits) => { return edits.LegalStatus_UNK_CDA; }, subscribeDeep: false);
            Subscribe(parent, "OCAN_LegalStatus_AtLeastOne",
            (edits) => { return edits.LegalStatus_AtLeastOne; }, subscribeDeep: false);
        }
        /// <summary>
        /// Same three-call shape for L19.
        /// </summary>
        private void LegalStatus_L19(IEdits parent)
        {
            Subscribe(parent, "OCAN_LegalStatus_L19_ValidValue",
            (edits) => { return edits.LegalStatus_L19_ValidValue; }, subscribeDeep: false);

            Subscribe(parent, "OCAN_LegalStatus_UNK_CDA",
            (edits) => { return edits.LegalStatus_UNK_CDA; }, subscribeDeep: false);
            Subscribe(parent, "OCAN_LegalStatus_AtLeastOne",
            (edits) => { return edits.LegalStatus_AtLeastOne; }, subscribeDeep: false);
        }
        /// <summary>
        /// Same three-call shape for L20.
        /// </summary>
        private void LegalStatus_L20(IEdits parent)
        {
            Subscribe(parent, "OCAN_LegalStatus_L20_ValidValue",
            (edits) => { return edits.LegalStatus_L20_ValidValue; }, subscribeDeep: false);

            Subscribe(parent, "OCAN_LegalStatus_UNK_CDA",
            (edits) => { return edits.LegalStatus_UNK_CDA; }, subscribeDeep: false);
            Subscribe(parent, "OCAN_LegalStatus_AtLeastOne",
            (edits) => { return edits.LegalStatus_AtLeastOne; }, subscribeDeep: false);
        }
        /// <summary>
        /// Same three-call shape for L21.
        /// </summary>
        private void LegalStatus_L21(IEdits parent)
        {
            Subscribe(parent, "OCAN_LegalStatus_L21_ValidValue",
            (edits) => { return edits.LegalStatus_L21_ValidValue; }, subscribeDeep: false);

            Subscribe(parent, "OCAN_LegalStatus_UNK_CDA",
            (edits) => { return edits.LegalStatus_UNK_CDA; }, subscribeDeep: false);
            Subscribe(parent, "OCAN_LegalStatus_AtLeastOne",
            (edits) => { return edits.LegalStatus_AtLeastOne; }, subscribeDeep: false);
        }
        /// <summary>
        /// L22 is the last of the six legal status methods. Its shared calls must stay identical to
        /// the other five.
        /// </summary>
        private void LegalStatus_L22(IEdits parent)
        {
            Subscribe(parent, "OCAN_LegalStatus_L22_ValidValue",
            (edits) => { return edits.LegalStatus_L22_ValidValue; }, subscribeDeep: false);

            Subscribe(parent, "OCAN_LegalStatus_UNK_CDA",
            (edits) => { return edits.LegalStatus_UNK_CDA; }, subscribeDeep: false);
            Subscribe(parent, "OCAN_LegalStatus_AtLeastOne",
            (edits) => { return edits.LegalStatus_AtLeastOne; }, subscribeDeep: false);
        }

        /// <summary>
        /// Changing the main accommodation answer also subscribes all three help Is1Or2 rules. The
        /// dependent answers are then rechecked against the new main answer, even though those fields
        /// were not edited.
        /// </summary>
        private void Accommodation(IEdits parent)
        {
            // Each of the three accommodation help methods below also passes this key with the
            // same selector, so Accommodation_ValidValue is passed from four methods in all.
            Subscribe(parent, "OCAN_Accommodation_ValidValue",
            (edits) => { return edits.Accommodation_ValidValue; }, subscribeDeep: false);

            // Each of these three Is1Or2 keys is also passed by its own help method. Each one
            // therefore appears twice in this file, once here and once in that field's method.
            Subscribe(parent, "OCAN_AccommodationHelpFriends_Is1Or2",
            (edits) => { return edits.AccommodationHelpFriends_Is1Or2; }, subscribeDeep: false);
            Subscribe(parent, "OCAN_AccommodationHelpReceiveService_Is1Or2",
            (edits) => { return edits.AccommodationHelpReceiveService_Is1Or2; }, subscribeDeep: false);
            Subscribe(parent, "OCAN_AccommodationHelpNeedService_Is1Or2",
            (edits) => { return edits.AccommodationHelpNeedService_Is1Or2; }, subscribeDeep: false);
        }

        /// <summary>
        /// Three calls in a fixed order: the main Accommodation value key, this field's own value
        /// key, then its Is1Or2 key. An edit to this help field therefore also passes the main
        /// answer's check.
        /// </summary>
        private void AccommodationHelpFriends(IEdits parent)
        {
            // Same key and selector as the first call in Accommodation, so the main answer's check
            // is passed whether the main answer or this sub-answer is edited.
            Subscribe(parent, "OCAN_Accommodation_ValidValue",
            (edits) => { return edits.Accommodation_ValidValue; }, subscribeDeep: false);
            Subscribe(parent, "OCAN_AccommodationHelpFriends_ValidValue",
            (edits) => { return edits.AccommodationHelpFriends_ValidValue; }, subscribeDeep: false);

            Subscribe(parent, "OCAN_AccommodationHelpFriends_Is1Or2",
            (edits) => { return edits.AccommodationHelpFriends_Is1Or2; }, subscribeDeep: false);
        }

        /// <summary>
        /// Follows the same pattern as AccommodationHelpFriends: parent value check, own value
        /// check, then this field's Is1Or2 rule. The main Accommodation method also subscribes
        /// this field's Is1Or2 rule, like the friends rule.
        /// </summary>
        private void AccommodationHelpReceiveService(IEdits parent)
        {
            Subscribe(parent, "OCAN_Accommodation_ValidValue",
            (edits) => { return edits.Accommodation_ValidValue; }, subscribeDeep: false);
            // The key and its selector must both name AccommodationHelpReceiveService_ValidValue.
            // A mismatch would pair this key with a different field's member.
            Subscribe(parent, "OCAN_AccommodationHelpReceiveService_ValidValue",
            (edits) => { return edits.AccommodationHelpReceiveService_ValidValue; }, subscribeDeep: false);

            Subscribe(parent, "OCAN_AccommodationHelpReceiveService_Is1Or2",
            (edits) => { return edits.AccommodationHelpReceiveService_Is1Or2; }, subscribeDeep: false);
        }

        /// <summary>
        /// Parent value check, own value check, then this field's Is1Or2 rule. As with the
        /// receive-service rule, the main Accommodation method also subscribes it.
        /// </summary>
        private void AccommodationHelpNeedService(IEdits parent)
        {
            Subscribe(parent, "OCAN_Accommodation_ValidValue",
            (edits) => { return edits.Accommodation_ValidValue; }, subscribeDeep: false);
            // Own value key for the need-service answer, placed between the main answer's key and
            // the Is1Or2 key, as in the other two help methods.
            Subscribe(parent, "OCAN_AccommodationHelpNeedService_ValidValue",
            (edits) => { return edits.AccommodationHelpNeedService_ValidValue; }, subscribeDeep: false);

            Subscribe(parent, "OCAN_AccommodationHelpNeedService_Is1Or2",
            (edits) => { return edits.AccommodationHelpNeedService_Is1Or2; }, subscribeDeep: false);
        }

        /// <summary>
        /// Comments, Actions and ByWhom for accommodation each pass only a Length key. They add no
        /// value check and no rule tied to another field.
        /// </summary>
        private void AccommodationComments(IEdits parent)
        {
            Subscribe(parent, "OCAN_AccommodationComments_Length",
            (edits) => { return edits.AccommodationComments_Length; }, subscribeDeep: false);
        }

        /// <summary>
        /// The Length key is the only rule this free-text field passes.
        /// </summary>
        private void AccommodationActions(IEdits parent)
        {
            Subscribe(parent, "OCAN_AccommodationActions_Length",
            (edits) => { return edits.AccommodationActions_Length; }, subscribeDeep: false);
        }

        /// <summary>
        /// Here the ByWhom key carries the _Length suffix, matching its selector.
        /// </summary>
        private void AccommodationByWhom(IEdits parent)
        {
            Subscribe(parent, "OCAN_AccommodationByWhom_Length",
            (edits) => { return edits.AccommodationByWhom_Length; }, subscribeDeep: false);
        }

        /// <summary>
        /// The review date passes only its own ValidValue key and no rule from another
        /// accommodation field.
        /// </summary>
        private void AccommodationReviewDate(IEdits parent)
        {
            Subscribe(parent, "OCAN_AccommodationReviewDate_ValidValue",
            (edits) => { return edits.AccommodationReviewDate_ValidValue; }, subscribeDeep: false);
        }

        /// <summary>
        /// Editing where-live passes its own check plus two keys tied to other fields. The
        /// other-text rule is also passed from WhereLiveOther, and the supervised-facility rule
        /// from AccommodationReceiveSupport.
        /// </summary>
        private void WhereLive(IEdits parent)
        {
            // The key is OCAN_WhereLive with no suffix, while the selector reads
            // WhereLive_ValidValue. WhereLive, WhereLiveOther and AccommodationReceiveSupport all
            // use this same key and selector pair, so it should stay identical in all three.
            Subscribe(parent, "OCAN_WhereLive",
            (edits) => { return edits.WhereLive_ValidValue; }, subscribeDeep: false);

            // Key and member share the name WhereLiveOther_Other, and WhereLiveOther passes the
            // same pair.
            Subscribe(parent, "OCAN_WhereLiveOther_Other",
            (edits) => { return edits.WhereLiveOther_Other; }, subscribeDeep: false);

            // A where-live edit also passes the support answer's supervised-facility rule. That
            // rule is reached from either answer.
            Subscribe(parent, "OCAN_AccommodationReceiveSupport_SupervisedFacility",
            (edits) => { return edits.AccommodationReceiveSupport_SupervisedFacility; }, subscribeDeep: false);
        }

        /// <summary>
        /// The other-text field passes the where-live check and the shared Other rule before its
        /// own Length rule. Those first two keys tie it back to the where-live answer.
        /// </summary>
        private void WhereLiveOther(IEdits parent)
        {
            Subscribe(parent, "OCAN_WhereLive",
            (edits) => { return edits.WhereLive_ValidValue; }, subscribeDeep: false);
            Subscribe(parent, "OCAN_WhereLiveOther_Other",
            (edits) => { return edits.WhereLiveOther_Other; }, subscribeDeep: false);
            // Only WhereLiveOther passes this Length key.
            Subscribe(parent, "OCAN_WhereLiveOther_Length",
            (edits) => { return edits.WhereLiveOther_Length; }, subscribeDeep: false);
        }

        /// <summary>
        /// The where-live check comes first, then this field's own value key, then
        /// SupervisedFacility, which WhereLive also passes.
        /// </summary>
        private void AccommodationReceiveSupport(IEdits parent)
        {
            Subscribe(parent, "OCAN_WhereLive",
            (edits) => { return edits.WhereLive_ValidValue; }, subscribeDeep: false);
            Subscribe(parent, "OCAN_AccommodationReceiveSupport_ValidValue",
            (edits) => { return edits.AccommodationReceiveSupport_ValidValue; }, subscribeDeep: false);
            Subscribe(parent, "OCAN_AccommodationReceiveSupport_SupervisedFacility",
            (edits) => { return edits.AccommodationReceiveSupport_SupervisedFacility; }, subscribeDeep: false);

        }

        /// <summary>
        /// Each of the nine Living_ methods, from Living_CDA to Living_Other, first passes the
        /// shared OCAN_Living_UNK_CDA key and then its own ValidValue key.
        /// </summary>
        private void Living_CDA(IEdits parent)
        {
            // Unlike the legal status methods, the shared key here comes before the field's own
            // key.
            Subscribe(parent, "OCAN_Living_UNK_CDA",
            (edits) => { return edits.Living_UNK_CDA; }, subscribeDeep: false);

            // The CDA answer's own value key. Its name differs from the shared UNK_CDA key by the
            // leading UNK.
            Subscribe(parent, "OCAN_Living_CDA_ValidValue",
            (edits) => { return edits.Living_CDA_ValidValue; }, subscribeDeep: false);
        }

        /// <summary>
        /// Living_UNK passes both the shared Living_UNK_CDA key and its own Living_UNK_ValidValue
        /// key. They are two distinct strings with two distinct selectors.
        /// </summary>
        private void Living_UNK(IEdits parent)
        {
            Subscribe(parent, "OCAN_Living_UNK_CDA",
            (edits) => { return edits.Living_UNK_CDA; }, subscribeDeep: false);

            Subscribe(parent, "OCAN_Living_UNK_ValidValue",
            (edits) => { return edits.Living_UNK_ValidValue; }, subscribeDeep: false);
        }

        /// <summary>
        /// Shared key then own key, the same two-call pattern as the other Living_ methods.
        /// </summary>
        private void Living_OnOwn(IEdits parent)
        {
            Subscribe(parent, "OCAN_Living_UNK_CDA",
            (edits) => { return edits.Living_UNK_CDA; }, subscribeDeep: false);

            Subscribe(parent, "OCAN_Living_OnOwn_ValidValue",
            (edits) => { return edits.Living_OnOwn_ValidValue; }, subscribeDeep: false);
        }

        /// <summary>
        /// Same two-call pattern for the spouse answer.
        /// </summary>
        private void Living_Spouse(IEdits parent)
        {
            Subscribe(parent, "OCAN_Living_UNK_CDA",
            (edits) => { return edits.Living_UNK_CDA; }, subscribeDeep: false);

            Subscribe(parent, "OCAN_Living_Spouse_ValidValue",
            (edits) => { return edits.Living_Spouse_ValidValue; }, subscribeDeep: false);
        }
        /// <summary>
        /// Same two-call pattern for the children answer.
        /// </summary>
        private void Living_Children(IEdits parent)
        {
            Subscribe(parent, "OCAN_Living_UNK_CDA",
            (edits) => { return edits.Living_UNK_CDA; }, subscribeDeep: false);

            Subscribe(parent, "OCAN_Living_Children_ValidValue",
            (edits) => { return edits.Living_Children_ValidValue; }, subscribeDeep: false);
        }
        /// <summary>
        /// Same two-call pattern for the parents answer.
        /// </summary>
        private void Living_Parents(IEdits parent)
        {
            Subscribe(parent, "OCAN_Living_UNK_CDA",
            (edits) => { return edits.Living_UNK_CDA; }, subscribeDeep: false);

            Subscribe(parent, "OCAN_Living_Parents_ValidValue",
            (edits) => { return edits.Living_Parents_ValidValue; }, subscribeDeep: false);
        }
        /// <summary>
        /// Same two-call pattern for the relatives answer.
        /// </summary>
        private void Living_Relatives(IEdits parent)
        {
            Subscribe(parent, "OCAN_Living_UNK_CDA",
            (edits) => { return edits.Living_UNK_CDA; }, subscribeDeep: false);

            Subscribe(parent, "OCAN_Living_Relatives_ValidValue",
            (edits) => { return edits.Living_Relatives_ValidValue; }, subscribeDeep: false);
        }
        /// <summary>
        /// Same two-call pattern for the non-relatives answer.
        /// </summary>
        private void Living_NonRelatives(IEdits parent)
        {
            Subscribe(parent, "OCAN_Living_UNK_CDA",
            (edits) => { return edits.Living_UNK_CDA; }, subscribeDeep: false);

            Subscribe(parent, "OCAN_Living_NonRelatives_ValidValue",
            (edits) => { return edits.Living_NonRelatives_ValidValue; }, subscribeDeep: false);
        }
        /// <summary>
        /// Living_Other adds a third call for the free-text LiveWithAnyoneOther rule, which
        /// LiveWithAnyoneOther also passes.
        /// </summary>
        private void Living_Other(IEdits parent)
        {
            Subscribe(parent, "OCAN_Living_UNK_CDA",
            (edits) => { return edits.Living_UNK_CDA; }, subscribeDeep: false);
            Subscribe(parent, "OCAN_Living_Other_ValidValue",
            (edits) => { return edits.Living_Other_ValidValue; }, subscribeDeep: false);
            // The key OCAN_LiveWithAnyoneOther is paired with the LiveWithAnyoneOther_Other
            // member. LiveWithAnyoneOther uses the same pair, so both must change together.
            Subscribe(parent, "OCAN_LiveWithAnyoneOther",
            (edits) => { return edits.LiveWithAnyoneOther_Other; }, subscribeDeep: false);
        }

        /// <summary>
        /// The free-text field passes Living_Other's value key but not the shared Living_UNK_CDA
        /// key. This ties it only to the Other answer.
        /// </summary>
        private void LiveWithAnyoneOther(IEdits parent)
        {
            Subscribe(parent, "OCAN_Living_Other_ValidValue",
            (edits) => { return edits.Living_Other_ValidValue; }, subscribeDeep: false);

            // The Length key is passed only from this method.
            Subscribe(parent, "OCAN_LiveWithAnyoneOther_Length",
            (edits) => { return edits.LiveWithAnyoneOther_Length; }, subscribeDeep: false);
            Subscribe(parent, "OCAN_LiveWithAnyoneOther",
            (edits) => { return edits.LiveWithAnyoneOther_Other; }, subscribeDeep: false);
        }

        /// <summary>
        /// Like Accommodation, the main Food answer subscribes all three help Is1Or2 rules. A
        /// change here rechecks friends, received-service and needed-service help together.
        /// </summary>
        private void Food(IEdits parent)
        {
            // As with Accommodation, each of the three food help methods below also passes
            // Food_ValidValue.
            Subscribe(parent, "OCAN_Food_ValidValue",
            (edits) => { return edits.Food_ValidValue; }, subscribeDeep: false);

            // Each food help Is1Or2 key is passed here and again in its own help method.
            Subscribe(parent, "OCAN_FoodHelpFriends_Is1Or2",
            (edits) => { return edits.FoodHelpFriends_Is1Or2; }, subscribeDeep: false);
            Subscribe(parent, "OCAN_FoodHelpReceiveService_Is1Or2",
            (edits) => { return edits.FoodHelpReceiveService_Is1Or2; }, subscribeDeep: false);
            Subscribe(parent, "OCAN_FoodHelpNeedService_Is1Or2",
            (edits) => { return edits.FoodHelpNeedService_Is1Or2; }, subscribeDeep: false);
        }

        /// <summary>
        /// Same three-step order as AccommodationHelpFriends: the main food value key, its own
        /// value key, then its Is1Or2 key.
        /// </summary>
        private void FoodHelpFriends(IEdits parent)
        {
            Subscribe(parent, "OCAN_Food_ValidValue",
            (edits) => { return edits.Food_ValidValue; }, subscribeDeep: false);
            Subscribe(parent, "OCAN_FoodHelpFriends_ValidValue",
            (edits) => { return edits.FoodHelpFriends_ValidValue; }, subscribeDeep: false);

            Subscribe(parent, "OCAN_FoodHelpFriends_Is1Or2",
            (edits) => { return edits.FoodHelpFriends_Is1Or2; }, subscribeDeep: false);
        }

        /// <summary>
        /// Same three-step order for the food receive-service answer.
        /// </summary>
        private void FoodHelpReceiveService(IEdits parent)
        {
            Subscribe(parent, "OCAN_Food_ValidValue",
            (edits) => { return edits.Food_ValidValue; }, subscribeDeep: false);
            Subscribe(parent, "OCAN_FoodHelpReceiveService_ValidValue",
            (edits) => { return edits.FoodHelpReceiveService_ValidValue; }, subscribeDeep: false);

            Subscribe(parent, "OCAN_FoodHelpReceiveService_Is1Or2",
            (edits) => { return edits.FoodHelpReceiveService_Is1Or2; }, subscribeDeep: false);
        }

        /// <summary>
        /// Same three-step order for the food need-service answer.
        /// </summary>
        private void FoodHelpNeedService(IEdits parent)
        {
            Subscribe(parent, "OCAN_Food_ValidValue",
            (edits) => { return edits.Food_ValidValue; }, subscribeDeep: false);
            Subscribe(parent, "OCAN_FoodHelpNeedService_ValidValue",
            (edits) => { return edits.FoodHelpNeedService_ValidValue; }, subscribeDeep: false);

            Subscribe(parent, "OCAN_FoodHelpNeedService_Is1Or2",
            (edits) => { return edits.FoodHelpNeedService_Is1Or2; }, subscribeDeep: false);
        }

        /// <summary>
        /// The food free-text fields each pass only a Length rule.
        /// </summary>
        private void FoodComments(IEdits parent)
        {
            Subscribe(parent, "OCAN_FoodComments_Length",
            (edits) => { return edits.FoodComments_Length; }, subscribeDeep: false);
        }

        private void FoodActions(IEdits parent)
        {
            Subscribe(parent, "OCAN_FoodActions_Length",
            (edits) => { return edits.FoodActions_Length; }, subscribeDeep: false);
        }

        private void FoodByWhom(IEdits parent)
        {
            // The key is OCAN_FoodByWhom, without the _Length suffix used by the accommodation and
            // home ByWhom keys, while the selector reads FoodByWhom_Length.
            Subscribe(parent, "OCAN_FoodByWhom",
            (edits) => { return edits.FoodByWhom_Length; }, subscribeDeep: false);
        }

        /// <summary>
        /// The food review date passes only its own ValidValue key.
        /// </summary>
        private void FoodReviewDate(IEdits parent)
        {
            Subscribe(parent, "OCAN_FoodReviewDate_ValidValue",
            (edits) => { return edits.FoodReviewDate_ValidValue; }, subscribeDeep: false);
        }

        /// <summary>
        /// The home section repeats the accommodation and food pattern. The main answer passes its
        /// own value key and all three help Is1Or2 keys.
        /// </summary>
        private void Home(IEdits parent)
        {
            Subscribe(parent, "OCAN_Home_ValidValue",
            (edits) => { return edits.Home_ValidValue; }, subscribeDeep: false);

            Subscribe(parent, "OCAN_HomeHelpFriends_Is1Or2",
            (edits) => { return edits.HomeHelpFriends_Is1Or2; }, subscribeDeep: false);
            Subscribe(parent, "OCAN_HomeHelpReceiveService_Is1Or2",
            (edits) => { return edits.HomeHelpReceiveService_Is1Or2; }, subscribeDeep: false);
            Subscribe(parent, "OCAN_HomeHelpNeedService_Is1Or2",
            (edits) => { return edits.HomeHelpNeedService_Is1Or2; }, subscribeDeep: false);
        }

        /// <summary>
        /// Main home value key, own value key, then Is1Or2, in that order.
        /// </summary>
        private void HomeHelpFriends(IEdits parent)
        {
            Subscribe(parent, "OCAN_Home_ValidValue",
            (edits) => { return edits.Home_ValidValue; }, subscribeDeep: false);
            Subscribe(parent, "OCAN_HomeHelpFriends_ValidValue",
            (edits) => { return edits.HomeHelpFriends_ValidValue; }, subscribeDeep: false);

            Subscribe(parent, "OCAN_HomeHelpFriends_Is1Or2",
            (edits) => { return edits.HomeHelpFriends_Is1Or2; }, subscribeDeep: false);
        }

        /// <summary>
        /// Same three-step order for the home receive-service answer.
        /// </summary>
        private void HomeHelpReceiveService(IEdits parent)
        {
            Subscribe(parent, "OCAN_Home_ValidValue",
            (edits) => { return edits.Home_ValidValue; }, subscribeDeep: false);
            Subscribe(parent, "OCAN_HomeHelpReceiveService_ValidValue",
            (edits) => { return edits.HomeHelpReceiveService_ValidValue; }, subscribeDeep: false);

            Subscribe(parent, "OCAN_HomeHelpReceiveService_Is1Or2",
            (edits) => { return edits.HomeHelpReceiveService_Is1Or2; }, subscribeDeep: false);
        }

        /// <summary>
        /// Same three-step order for the home need-service answer.
        /// </summary>
        private void HomeHelpNeedService(IEdits parent)
        {
            Subscribe(parent, "OCAN_Home_ValidValue",
            (edits) => { return edits.Home_ValidValue; }, subscribeDeep: false);
            Subscribe(parent, "OCAN_HomeHelpNeedService_ValidValue",
            (edits) => { return edits.HomeHelpNeedService_ValidValue; }, subscribeDeep: false);

            Subscribe(parent, "OCAN_HomeHelpNeedService_Is1Or2",
            (edits) => { return edits.HomeHelpNeedService_Is1Or2; }, subscribeDeep: false);
        }
        /// <summary>
        /// Home Comments, Actions and ByWhom each pass only a Length key.
        /// </summary>
        private void HomeComments(IEdits parent)
        {
            Subscribe(parent, "OCAN_HomeComments_Length",
            (edits) => { return edits.HomeComments_Length; }, subscribeDeep: false);
        }

        private void HomeActions(IEdits parent)
        {
            Subscribe(parent, "OCAN_HomeActions_Length",
            (edits) => { return edits.HomeActions_Length; }, subscribeDeep: false);
        }

        private void HomeByWhom(IEdits parent)
        {
            // Here the key carries _Length and matches its selector, as in the accommodation
            // ByWhom call.
            Subscribe(parent, "OCAN_HomeByWhom_Length",
            (edits) => { return edits.HomeByWhom_Length; }, subscribeDeep: false);
        }

        /// <summary>
        /// The home review date passes only its own ValidValue key.
        /// </summary>
        private void HomeReviewDate(IEdits parent)
        {
            Subscribe(parent, "OCAN_HomeReviewDate_ValidValue",
            (edits) => { return edits.HomeReviewDate_ValidValue; }, subscribeDeep: false);
        }
        /// <summary>
        /// Same main-answer pattern for self-care: its own value key, followed by three help Is1Or2
        /// keys.
        /// </summary>
        private void SelfCare(IEdits parent)
        {
            Subscribe(parent, "OCAN_SelfCare_ValidValue",
            (edits) => { return edits.SelfCare_ValidValue; }, subscribeDeep: false);

            Subscribe(parent, "OCAN_SelfCareHelpFriends_Is1Or2",
            (edits) => { return edits.SelfCareHelpFriends_Is1Or2; }, subscribeDeep: false);
            Subscribe(parent, "OCAN_SelfCareHelpReceiveService_Is1Or2",
            (edits) => { return edits.SelfCareHelpReceiveService_Is1Or2; }, subscribeDeep: false);
            Subscribe(parent, "OCAN_SelfCareHelpNeedService_Is1Or2",
            (edits) => { return edits.SelfCareHelpNeedService_Is1Or2; }, subscribeDeep: false);
        }

        /// <summary>
        /// Main self-care value key, own value key, then Is1Or2, as in the other help methods.
        /// </summary>
        private void SelfCareHelpFriends(IEdits parent)
        {
            Subscribe(parent, "OCAN_SelfCare_ValidValue",
            (edits) => { return edits.SelfCare_ValidValue; }, subscribeDeep: false);
            Subscribe(parent, "OCAN_SelfCareHelpFriends_ValidValue",
            (edits) => { return edits.SelfCareHelpFriends_ValidValue; }, subscribeDeep: false);

            Subscribe(parent, "OCAN_SelfCareHelpFriends_Is1Or2",
            (edits) => { return edits.SelfCareHelpFriends_Is1Or2; }, subscribeDeep: false);
        }

        /// <summary>
        /// Same three-step order for the self-care receive-service answer.
        /// </summary>
        private void SelfCareHelpReceiveService(IEdits parent)
        {
            Subscribe(parent, "OCAN_SelfCare_ValidValue",
            (edits) => { return edits.SelfCare_ValidValue; }, subscribeDeep: false);
            Subscribe(parent, "OCAN_SelfCareHelpReceiveService_ValidValue",
            (edits) => { return edits.SelfCareHelpReceiveService_ValidValue; }, subscribeDeep: false);

            // The Is1Or2 key and selector here must match the ones the SelfCare method passes for
            // this answer.
            Subscribe(parent, "OCAN_SelfCareHelpReceiveService_Is1Or2",
            (edits) => { return edits.SelfCareHelpReceiveService_Is1Or2; }, subscribeDeep: false);
        }
    }
}
