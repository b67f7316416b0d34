/*
 * Registers, field by field, which related fields are tied to each one. Each private method takes
 * the parent IStates and calls Subscribe with three arguments: a key made of "OCAN_" plus a field
 * name, a lambda that returns the states member of that same name, and false. Fields that belong
 * to a group of choices (immigration, discrimination, legal issues, legal status, living) call
 * that group's Subscribe...Fields helper, and some also add their own free-text or extra key. In
 * the accommodation, food, home, self-care and daytime sections, the main field lists itself and
 * its three help fields, and each help field lists the main field and itself. Action fields also
 * call SumOfActions after subscribing.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public partial class OCAN_StatesFactory : IStatesFactory
    {
        /// <summary>
        /// Immigration_EWIT, Immigration_I8 and Immigration_I6 have the same body: the immigration
        /// group helper, then the experience key. A change to what one of them registers has to be
        /// repeated in the other two, or they stop matching.
        /// </summary>
        private void Immigration_EWIT(IStates parent)
        {
            SubscribeImmigrationFields(parent);
            // Every immigration choice adds the experience key after the group helper, so the
            // experience field is registered from each choice that calls this.
            Subscribe(parent, "OCAN_ImmigrationExperience", states => states.ImmigrationExperience, false);
        }

        private void Immigration_I8(IStates parent)
        {
            SubscribeImmigrationFields(parent);
            Subscribe(parent, "OCAN_ImmigrationExperience", states => states.ImmigrationExperience, false);
        }

        private void Immigration_I6(IStates parent)
        {
            SubscribeImmigrationFields(parent);
            Subscribe(parent, "OCAN_ImmigrationExperience", states => states.ImmigrationExperience, false);
        }

        /// <summary>
        /// Of the immigration choices here, only Other registers the free-text
        /// OCAN_ImmigrationIssueOther key. ImmigrationIssueOther registers OCAN_Immigration_OTH in
        /// return, which pairs the flag and its text in both directions.
        /// </summary>
        private void Immigration_OTH(IStates parent)
        {
            SubscribeImmigrationFields(parent);
            Subscribe(parent, "OCAN_ImmigrationIssueOther", states => states.ImmigrationIssueOther, false);
            Subscribe(parent, "OCAN_ImmigrationExperience", states => states.ImmigrationExperience, false);
        }

        /// <summary>
        /// Registers both keys of the Other flag and text pair, this field's own key included. It
        /// does not call SubscribeImmigrationFields, so the other immigration choices are not
        /// registered from this side.
        /// </summary>
        private void ImmigrationIssueOther(IStates parent)
        {
            Subscribe(parent, "OCAN_Immigration_OTH", states => states.Immigration_OTH, false);
            Subscribe(parent, "OCAN_ImmigrationIssueOther", states => states.ImmigrationIssueOther, false);
        }

        /// <summary>
        /// Among the immigration choices, only OCAN_Immigration_OTH is registered here. EWIT, I8,
        /// I6 and OTH all register OCAN_ImmigrationExperience, so as written here only the OTH link
        /// runs both ways.
        /// </summary>
        private void ImmigrationExperience(IStates parent)
        {
            Subscribe(parent, "OCAN_Immigration_OTH", states => states.Immigration_OTH, false);
            Subscribe(parent, "OCAN_ImmigrationExperience", states => states.ImmigrationExperience, false);
        }

        /// <summary>
        /// The ten methods from Discrimination_CDA to Discrimination_SexOrient call nothing but
        /// SubscribeDiscriminationFields, so they all register the same set. A change to that set
        /// belongs in the helper, not in each method.
        /// </summary>
        private void Discrimination_CDA(IStates parent)
        {
            SubscribeDiscriminationFields(parent);
        }

        private void Discrimination_UNK(IStates parent)
        {
            SubscribeDiscriminationFields(parent);
        }

        private void Discrimination_Disability(IStates parent)
        {
            SubscribeDiscriminationFields(parent);
        }

        private void Discrimination_Ethnicity(IStates parent)
        {
            SubscribeDiscriminationFields(parent);
        }

        private void Discrimination_Gender(IStates parent)
        {
            SubscribeDiscriminationFields(parent);
        }

        private void Discrimination_Immigration(IStates parent)
        {
            SubscribeDiscriminationFields(parent);
        }

        private void Discrimination_MentalIll(IStates parent)
        {
            SubscribeDiscriminationFields(parent);
        }

        private void Discrimination_Race(IStates parent)
        {
            SubscribeDiscriminationFields(parent);
        }

        private void Discrimination_Religion(IStates parent)
        {
            SubscribeDiscriminationFields(parent);
        }

        private void Discrimination_SexOrient(IStates parent)
        {
            SubscribeDiscriminationFields(parent);
        }

        /// <summary>
        /// Other is the one discrimination choice that also registers the free-text key.
        /// ExpDiscriminationOther registers OCAN_Discrimination_Other back, which is the same flag
        /// and text pairing used for immigration.
        /// </summary>
        private void Discrimination_Other(IStates parent)
        {
            SubscribeDiscriminationFields(parent);
            Subscribe(parent, "OCAN_ExpDiscriminationOther", states => states.ExpDiscriminationOther, false);
        }

        /// <summary>
        /// As with ImmigrationIssueOther, the text field lists only its flag and itself and skips
        /// the group helper.
        /// </summary>
        private void ExpDiscriminationOther(IStates parent)
        {
            Subscribe(parent, "OCAN_Discrimination_Other", states => states.Discrimination_Other, false);
            Subscribe(parent, "OCAN_ExpDiscriminationOther", states => states.ExpDiscriminationOther, false);
        }

        /// <summary>
        /// The None, CDA, UNK, Civil and Criminal legal-issue choices each register only the shared
        /// legal-issues set.
        /// </summary>
        private void LegalIssues_None(IStates parent)
        {
            SubscribeLegalIssuesFields(parent);
        }

        private void LegalIssues_CDA(IStates parent)
        {
            SubscribeLegalIssuesFields(parent);
        }

        private void LegalIssues_UNK(IStates parent)
        {
            SubscribeLegalIssuesFields(parent);
        }

        private void LegalIssues_Civil(IStates parent)
        {
            SubscribeLegalIssuesFields(parent);
        }

        private void LegalIssues_Criminal(IStates parent)
        {
            SubscribeLegalIssuesFields(parent);
        }

        /// <summary>
        /// The comment field takes the whole legal-issues set plus its own key. The immigration and
        /// discrimination text fields, by contrast, list only their flag and themselves.
        /// </summary>
        private void LegalIssuesComment(IStates parent)
        {
            SubscribeLegalIssuesFields(parent);
            Subscribe(parent, "OCAN_LegalIssuesComment", states => states.LegalIssuesComment, false);
        }

        /// <summary>
        /// LegalStatus_CDA, LegalStatus_UNK and LegalStatus_L01 through LegalStatus_L22 are 24
        /// methods with the same body, a single call to SubscribeLegalStatusFields. A new status
        /// code takes one more method of this shape.
        /// </summary>
        private void LegalStatus_CDA(IStates parent)
        {
            SubscribeLegalStatusFields(parent);
        }

        private void LegalStatus_UNK(IStates parent)
        {
            SubscribeLegalStatusFields(parent);
        }

        private void LegalStatus_L01(IStates parent)
        {
            SubscribeLegalStatusFields(parent);
        }

        private void LegalStatus_L02(IStates parent)
        {
            SubscribeLegalStatusFields(parent);
        }

        private void LegalStatus_L03(IStates parent)
        {
            SubscribeLegalStatusFields(parent);
        }

        private void LegalStatus_L04(IStates parent)
        {
            SubscribeLegalStatusFields(parent);
        }

        private void LegalStatus_L05(IStates parent)
        {
            SubscribeLegalStatusFields(parent);
        }

        private void LegalStatus_L06(IStates parent)
        {
            SubscribeLegalStatusFields(parent);
        }

        private void LegalStatus_L07(IStates parent)
        {
            SubscribeLegalStatusFields(parent);
        }

        private void LegalStatus_L08(IStates parent)
        {
            SubscribeLegalStatusFields(parent);
        }

        private void LegalStatus_L09(IStates parent)
        {
            SubscribeLegalStatusFields(parent);
        }

        private void LegalStatus_L10(IStates parent)
        {
            SubscribeLegalStatusFields(parent);
        }

        private void LegalStatus_L11(IStates parent)
        {
            SubscribeLegalStatusFields(parent);
        }

        private void LegalStatus_L12(IStates parent)
        {
            SubscribeLegalStatusFields(parent);
        }

        private void LegalStatus_L13(IStates parent)
        {
            SubscribeLegalStatusFields(parent);
        }

        private void LegalStatus_L14(IStates parent)
        {
            SubscribeLegalStatusFields(parent);
        }

        private void LegalStatus_L15(IStates parent)
        {
            SubscribeLegalStatusFields(parent);
        }

        private void LegalStatus_L16(IStates parent)
        {
            SubscribeLegalStatusFields(parent);
        }

        private void LegalStatus_L17(IStates parent)
        {
            SubscribeLegalStatusFields(parent);
        }

        private void LegalStatus_L18(IStates parent)
        {
            SubscribeLegalStatusFields(parent);
        }

        private void LegalStatus_L19(IStates parent)
        {
            SubscribeLegalStatusFields(parent);
        }

        private void LegalStatus_L20(IStates parent)
        {
            SubscribeLegalStatusFields(parent);
        }

        private void LegalStatus_L21(IStates parent)
        {
            SubscribeLegalStatusFields(parent);
        }

        private void LegalStatus_L22(IStates parent)
        {
            SubscribeLegalStatusFields(parent);
        }

        /// <summary>
        /// The main field registers itself and all three help fields. Each help method registers
        /// only the main field and itself, so the main field is tied to every help field but the
        /// help fields are not tied to one another. Food, Home, SelfCare and DaytimeActivities
        /// follow this layout.
        /// </summary>
        private void Accommodation(IStates parent)
        {
            Subscribe(parent, "OCAN_Accommodation", states => states.Accommodation, false);
            Subscribe(parent, "OCAN_AccommodationHelpFriends", states => states.AccommodationHelpFriends, false);
            Subscribe(parent, "OCAN_AccommodationHelpReceiveService", states => states.AccommodationHelpReceiveService, false);
            Subscribe(parent, "OCAN_AccommodationHelpNeedService", states => states.AccommodationHelpNeedService, false);
        }

        /// <summary>
        /// For example, AccommodationHelpFriends registers OCAN_Accommodation and
        /// OCAN_AccommodationHelpFriends, but neither OCAN_AccommodationHelpReceiveService nor
        /// OCAN_AccommodationHelpNeedService.
        /// </summary>
        private void AccommodationHelpFriends(IStates parent)
        {
            Subscribe(parent, "OCAN_Accommodation", states => states.Accommodation, false);
            Subscribe(parent, "OCAN_AccommodationHelpFriends", states => states.AccommodationHelpFriends, false);
        }

        private void AccommodationHelpReceiveService(IStates parent)
        {
            Subscribe(parent, "OCAN_Accommodation", states => states.Accommodation, false);
            Subscribe(parent, "OCAN_AccommodationHelpReceiveService", states => states.AccommodationHelpReceiveService, false);
        }

        private void AccommodationHelpNeedService(IStates parent)
        {
            Subscribe(parent, "OCAN_Accommodation", states => states.Accommodation, false);
            Subscribe(parent, "OCAN_AccommodationHelpNeedService", states => states.AccommodationHelpNeedService, false);
        }

        /// <summary>
        /// In each section the comments, by-whom and review-date fields register only their own
        /// key, with no tie to the main field or to each other.
        /// </summary>
        private void AccommodationComments(IStates parent)
        {
            Subscribe(parent, "OCAN_AccommodationComments", states => states.AccommodationComments, false);
        }

        /// <summary>
        /// An action field registers its own key first and then calls SumOfActions with the same
        /// parent. Each action method in this part (Accommodation, Food, Home, SelfCare) makes this
        /// same pair of calls, so a new action method should keep both.
        /// </summary>
        private void AccommodationActions(IStates parent)
        {
            Subscribe(parent, "OCAN_AccommodationActions", states => states.AccommodationActions, false);
            SumOfActions(parent);
        }

        private void AccommodationByWhom(IStates parent)
        {
            Subscribe(parent, "OCAN_AccommodationByWhom", states => states.AccommodationByWhom, false);
        }

        private void AccommodationReviewDate(IStates parent)
        {
            Subscribe(parent, "OCAN_AccommodationReviewDate", states => states.AccommodationReviewDate, false);
        }

        /// <summary>
        /// WhereLive and WhereLiveOther have the same body, and each registers both keys. The
        /// choice and its free-text field are tied both ways without any group helper.
        /// </summary>
        private void WhereLive(IStates parent)
        {
            Subscribe(parent, "OCAN_WhereLive", states => states.WhereLive, false);
            Subscribe(parent, "OCAN_WhereLiveOther", states => states.WhereLiveOther, false);
        }

        private void WhereLiveOther(IStates parent)
        {
            Subscribe(parent, "OCAN_WhereLive", states => states.WhereLive, false);
            Subscribe(parent, "OCAN_WhereLiveOther", states => states.WhereLiveOther, false);
        }

        private void AccommodationReceiveSupport(IStates parent)
        {
            Subscribe(parent, "OCAN_AccommodationReceiveSupport", states => states.AccommodationReceiveSupport, false);
        }

        /// <summary>
        /// Living_CDA and Living_UNK add their own key after the shared living set. OnOwn, Spouse,
        /// Children, Parents, Relatives and NonRelatives call only the set, so keep this difference
        /// in mind when moving keys into or out of SubscribeLivingFields.
        /// </summary>
        private void Living_CDA(IStates parent)
        {
            SubscribeLivingFields(parent);
            Subscribe(parent, "OCAN_Living_CDA", states => states.Living_CDA, false);
        }

        private void Living_UNK(IStates parent)
        {
            SubscribeLivingFields(parent);
            Subscribe(parent, "OCAN_Living_UNK", states => states.Living_UNK, false);
        }

        private void Living_OnOwn(IStates parent)
        {
            SubscribeLivingFields(parent);
        }

        private void Living_Spouse(IStates parent)
        {
            SubscribeLivingFields(parent);
        }

        private void Living_Children(IStates parent)
        {
            SubscribeLivingFields(parent);
        }

        private void Living_Parents(IStates parent)
        {
            SubscribeLivingFields(parent);
        }

        private void Living_Relatives(IStates parent)
        {
            SubscribeLivingFields(parent);
        }

        private void Living_NonRelatives(IStates parent)
        {
            SubscribeLivingFields(parent);
        }

        /// <summary>
        /// Living_Other and LiveWithAnyoneOther have the same body: the shared living set plus the
        /// free-text key. Unlike the immigration and discrimination pairs, the text side here also
        /// takes the whole group set.
        /// </summary>
        private void Living_Other(IStates parent)
        {
            SubscribeLivingFields(parent);
            Subscribe(parent, "OCAN_LiveWithAnyoneOther", states => states.LiveWithAnyoneOther, false);
        }

        private void LiveWithAnyoneOther(IStates parent)
        {
            SubscribeLivingFields(parent);
            Subscribe(parent, "OCAN_LiveWithAnyoneOther", states => states.LiveWithAnyoneOther, false);
        }

        /// <summary>
        /// This uses the same main and help layout as Accommodation. Each FoodHelp method below
        /// names OCAN_Food and itself.
        /// </summary>
        private void Food(IStates parent)
        {
            Subscribe(parent, "OCAN_Food", states => states.Food, false);
            Subscribe(parent, "OCAN_FoodHelpFriends", states => states.FoodHelpFriends, false);
            Subscribe(parent, "OCAN_FoodHelpReceiveService", states => states.FoodHelpReceiveService, false);
            Subscribe(parent, "OCAN_FoodHelpNeedService", states => states.FoodHelpNeedService, false);
        }

        private void FoodHelpFriends(IStates parent)
        {
            Subscribe(parent, "OCAN_Food", states => states.Food, false);
            Subscribe(parent, "OCAN_FoodHelpFriends", states => states.FoodHelpFriends, false);
        }

        private void FoodHelpReceiveService(IStates parent)
        {
            Subscribe(parent, "OCAN_Food", states => states.Food, false);
            Subscribe(parent, "OCAN_FoodHelpReceiveService", states => states.FoodHelpReceiveService, false);
        }

        private void FoodHelpNeedService(IStates parent)
        {
            Subscribe(parent, "OCAN_Food", states => states.Food, false);
            Subscribe(parent, "OCAN_FoodHelpNeedService", states => states.FoodHelpNeedService, false);
        }

        /// <summary>
        /// As in the accommodation section, the food comments, by-whom and review-date fields each
        /// stand alone.
        /// </summary>
        private void FoodComments(IStates parent)
        {
            Subscribe(parent, "OCAN_FoodComments", states => states.FoodComments, false);
        }

        /// <summary>
        /// Same pattern as AccommodationActions: the field's own Subscribe comes first, then
        /// SumOfActions.
        /// </summary>
        private void FoodActions(IStates parent)
        {
            Subscribe(parent, "OCAN_FoodActions", states => states.FoodActions, false);
            SumOfActions(parent);
        }

        private void FoodByWhom(IStates parent)
        {
            Subscribe(parent, "OCAN_FoodByWhom", states => states.FoodByWhom, false);
        }

        private void FoodReviewDate(IStates parent)
        {
            Subscribe(parent, "OCAN_FoodReviewDate", states => states.FoodReviewDate, false);
        }

        /// <summary>
        /// Home repeats the main and help layout, and each HomeHelp method below ties back only to
        /// OCAN_Home.
        /// </summary>
        private void Home(IStates parent)
        {
            Subscribe(parent, "OCAN_Home", states => states.Home, false);
            Subscribe(parent, "OCAN_HomeHelpFriends", states => states.HomeHelpFriends, false);
            Subscribe(parent, "OCAN_HomeHelpReceiveService", states => states.HomeHelpReceiveService, false);
            Subscribe(parent, "OCAN_HomeHelpNeedService", states => states.HomeHelpNeedService, false);
        }

        private void HomeHelpFriends(IStates parent)
        {
            Subscribe(parent, "OCAN_Home", states => states.Home, false);
            Subscribe(parent, "OCAN_HomeHelpFriends", states => states.HomeHelpFriends, false);
        }

        private void HomeHelpReceiveService(IStates parent)
        {
            Subscribe(parent, "OCAN_Home", states => states.Home, false);
            Subscribe(parent, "OCAN_HomeHelpReceiveService", states => states.HomeHelpReceiveService, false);
        }

        private void HomeHelpNeedService(IStates parent)
        {
            Subscribe(parent, "OCAN_Home", states => states.Home, false);
            Subscribe(parent, "OCAN_HomeHelpNeedService", states => states.HomeHelpNeedService, false);
        }

        private void HomeComments(IStates parent)
        {
            Subscribe(parent, "OCAN_HomeComments", states => states.HomeComments, false);
        }

        /// <summary>
        /// Subscribes the home action key, then calls SumOfActions, in the same order as the other
        /// action methods.
        /// </summary>
        private void HomeActions(IStates parent)
        {
            Subscribe(parent, "OCAN_HomeActions", states => states.HomeActions, false);
            SumOfActions(parent);
        }

        private void HomeByWhom(IStates parent)
        {
            Subscribe(parent, "OCAN_HomeByWhom", states => states.HomeByWhom, false);
        }

        private void HomeReviewDate(IStates parent)
        {
            Subscribe(parent, "OCAN_HomeReviewDate", states => states.HomeReviewDate, false);
        }

        /// <summary>
        /// SelfCare follows the same layout: four keys from the main field and two from each help
        /// field.
        /// </summary>
        private void SelfCare(IStates parent)
        {
            Subscribe(parent, "OCAN_SelfCare", states => states.SelfCare, false);
            Subscribe(parent, "OCAN_SelfCareHelpFriends", states => states.SelfCareHelpFriends, false);
            Subscribe(parent, "OCAN_SelfCareHelpReceiveService", states => states.SelfCareHelpReceiveService, false);
            Subscribe(parent, "OCAN_SelfCareHelpNeedService", states => states.SelfCareHelpNeedService, false);
        }

        private void SelfCareHelpFriends(IStates parent)
        {
            Subscribe(parent, "OCAN_SelfCare", states => states.SelfCare, false);
            Subscribe(parent, "OCAN_SelfCareHelpFriends", states => states.SelfCareHelpFriends, false);
        }

        private void SelfCareHelpReceiveService(IStates parent)
        {
            Subscribe(parent, "OCAN_SelfCare", states => states.SelfCare, false);
            Subscribe(parent, "OCAN_SelfCareHelpReceiveService", states => states.SelfCareHelpReceiveService, false);
        }

        private void SelfCareHelpNeedService(IStates parent)
        {
            Subscribe(parent, "OCAN_SelfCare", states => states.SelfCare, false);
            Subscribe(parent, "OCAN_SelfCareHelpNeedService", states => states.SelfCareHelpNeedService, false);
        }

        private void SelfCareComments(IStates parent)
        {
            Subscribe(parent, "OCAN_SelfCareComments", states => states.SelfCareComments, false);
        }

        /// <summary>
        /// Subscribes the self-care action key, then calls SumOfActions, like the other three
        /// action methods.
        /// </summary>
        private void SelfCareActions(IStates parent)
        {
            Subscribe(parent, "OCAN_SelfCareActions", states => states.SelfCareActions, false);
            SumOfActions(parent);
        }

        private void SelfCareByWhom(IStates parent)
        {
            Subscribe(parent, "OCAN_SelfCareByWhom", states => states.SelfCareByWhom, false);
        }

        private void SelfCareReviewDate(IStates parent)
        {
            Subscribe(parent, "OCAN_SelfCareReviewDate", states => states.SelfCareReviewDate, false);
        }

        /// <summary>
        /// In the daytime section the main key is OCAN_DaytimeActivities, but the help keys drop
        /// "Activities" and start with OCAN_DaytimeHelp. Copying a pattern from another section
        /// needs the key text adjusted to match.
        /// </summary>
        private void DaytimeActivities(IStates parent)
        {
            Subscribe(parent, "OCAN_DaytimeActivities", states => states.DaytimeActivities, false);
            Subscribe(parent, "OCAN_DaytimeHelpFriends", states => states.DaytimeHelpFriends, false);
            Subscribe(parent, "OCAN_DaytimeHelpReceiveService", states => states.DaytimeHelpReceiveService, false);
            Subscribe(parent, "OCAN_DaytimeHelpNeedService", states => states.DaytimeHelpNeedService, false);
        }

        /// <summary>
        /// As in the other sections, each daytime help field registers the main
        /// OCAN_DaytimeActivities key and its own key, and nothing else.
        /// </summary>
        private void DaytimeHelpFriends(IStates parent)
        {
            Subscribe(parent, "OCAN_DaytimeActivities", states => states.DaytimeActivities, false);
            Subscribe(parent, "OCAN_DaytimeHelpFriends", states => states.DaytimeHelpFriends, false);
        }

        private void DaytimeHelpReceiveService(IStates parent)
        {
            Subscribe(parent, "OCAN_DaytimeActivities", states => states.DaytimeActivities, false);
            Subscribe(parent, "OCAN_DaytimeHelpReceiveService", states => states.DaytimeHelpReceiveService, false);
        }

        private void DaytimeHelpNeedService(IStates parent)
        {
            Subscribe(parent, "OCAN_DaytimeActivities", states => states.DaytimeActivities, false);
            Subscribe(parent, "OCAN_DaytimeHelpNeedService", states => states.DaytimeHelpNeedService, false);
        }
    }
}
