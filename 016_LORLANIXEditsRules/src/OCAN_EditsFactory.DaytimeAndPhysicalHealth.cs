/*
 * Registers validation rules for the self-care, daytime activity, employment, school, barrier,
 * physical health and medical items of the OCAN edits factory. Each private method takes a parent
 * IEdits and calls Subscribe once per rule, passing the rule's name, a lambda that selects one
 * member of an edits object, and false, which every call in this file passes. Some rules are
 * subscribed from more than one method, so a shared rule is reached from several related items.
 * Examples are the barrier and medical NoOtherValue checks, the Is1Or2 help checks, and the Other
 * checks that tie a choice to its free-text item.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public partial class OCAN_EditsFactory : IEditsFactory
    {
        /// <summary>
        /// Besides its own ValidValue and Is1Or2 rules, this method also subscribes
        /// SelfCare_ValidValue, so the self-care rating's rule is registered under both the rating
        /// and this need-service item.
        /// </summary>
        private void SelfCareHelpNeedService(IEdits parent)
        {
            // The lambda only selects a member and hands it to Subscribe; nothing in this method
            // reads the member or evaluates a rule.
            Subscribe(parent, "OCAN_SelfCare_ValidValue", edits => edits.SelfCare_ValidValue, false);
            Subscribe(parent, "OCAN_SelfCareHelpNeedService_ValidValue", edits => edits.SelfCareHelpNeedService_ValidValue, false);
            Subscribe(parent, "OCAN_SelfCareHelpNeedService_Is1Or2", edits => edits.SelfCareHelpNeedService_Is1Or2, false);
        }

        /// <summary>
        /// The comments, actions and by-whom methods in each section subscribe exactly one Length
        /// rule for their text item, and nothing else.
        /// </summary>
        private void SelfCareComments(IEdits parent)
        {
            Subscribe(parent, "OCAN_SelfCareComments_Length", edits => edits.SelfCareComments_Length, false);
        }

        /// <summary>
        /// Like SelfCareComments, this subscribes a single Length rule; it shares no rule with any
        /// other method.
        /// </summary>
        private void SelfCareActions(IEdits parent)
        {
            Subscribe(parent, "OCAN_SelfCareActions_Length", edits => edits.SelfCareActions_Length, false);
        }

        private void SelfCareByWhom(IEdits parent)
        {
            Subscribe(parent, "OCAN_SelfCareByWhom_Length", edits => edits.SelfCareByWhom_Length, false);
        }

        /// <summary>
        /// The review-date item has only a ValidValue rule here; no other self-care method
        /// subscribes it.
        /// </summary>
        private void SelfCareReviewDate(IEdits parent)
        {
            Subscribe(parent, "OCAN_SelfCareReviewDate_ValidValue", edits => edits.SelfCareReviewDate_ValidValue, false);
        }

        /// <summary>
        /// The rating item subscribes its own ValidValue rule and all three help items' Is1Or2
        /// rules. Each Is1Or2 rule is therefore registered both here and from its own help method
        /// below, and each help method subscribes DaytimeActivities_ValidValue back.
        /// </summary>
        private void DaytimeActivities(IEdits parent)
        {
            Subscribe(parent, "OCAN_DaytimeActivities_ValidValue", edits => edits.DaytimeActivities_ValidValue, false);
            Subscribe(parent, "OCAN_DaytimeHelpFriends_Is1Or2", edits => edits.DaytimeHelpFriends_Is1Or2, false);
            Subscribe(parent, "OCAN_DaytimeHelpReceiveService_Is1Or2", edits => edits.DaytimeHelpReceiveService_Is1Or2, false);
            Subscribe(parent, "OCAN_DaytimeHelpNeedService_Is1Or2", edits => edits.DaytimeHelpNeedService_Is1Or2, false);
        }

        /// <summary>
        /// The three daytime help methods share one shape: the parent rating's ValidValue, then the
        /// help item's own ValidValue, then its Is1Or2 rule. A new help item would need the same
        /// three calls and an Is1Or2 entry added to DaytimeActivities to stay symmetric.
        /// </summary>
        private void DaytimeHelpFriends(IEdits parent)
        {
            Subscribe(parent, "OCAN_DaytimeActivities_ValidValue", edits => edits.DaytimeActivities_ValidValue, false);
            Subscribe(parent, "OCAN_DaytimeHelpFriends_ValidValue", edits => edits.DaytimeHelpFriends_ValidValue, false);
            Subscribe(parent, "OCAN_DaytimeHelpFriends_Is1Or2", edits => edits.DaytimeHelpFriends_Is1Or2, false);
        }

        /// <summary>
        /// Same three-rule shape as DaytimeHelpFriends, here for the receive-service item; its
        /// Is1Or2 rule is also subscribed from DaytimeActivities.
        /// </summary>
        private void DaytimeHelpReceiveService(IEdits parent)
        {
            Subscribe(parent, "OCAN_DaytimeActivities_ValidValue", edits => edits.DaytimeActivities_ValidValue, false);
            Subscribe(parent, "OCAN_DaytimeHelpReceiveService_ValidValue", edits => edits.DaytimeHelpReceiveService_ValidValue, false);
            Subscribe(parent, "OCAN_DaytimeHelpReceiveService_Is1Or2", edits => edits.DaytimeHelpReceiveService_Is1Or2, false);
        }

        /// <summary>
        /// Same three-rule shape for the need-service item; DaytimeActivities_ValidValue is the
        /// rule shared by all three help methods.
        /// </summary>
        private void DaytimeHelpNeedService(IEdits parent)
        {
            Subscribe(parent, "OCAN_DaytimeActivities_ValidValue", edits => edits.DaytimeActivities_ValidValue, false);
            Subscribe(parent, "OCAN_DaytimeHelpNeedService_ValidValue", edits => edits.DaytimeHelpNeedService_ValidValue, false);
            Subscribe(parent, "OCAN_DaytimeHelpNeedService_Is1Or2", edits => edits.DaytimeHelpNeedService_Is1Or2, false);
        }

        /// <summary>
        /// Daytime text items follow the self-care pattern: one Length rule per comments, actions
        /// and by-whom item.
        /// </summary>
        private void DaytimeComments(IEdits parent)
        {
            Subscribe(parent, "OCAN_DaytimeComments_Length", edits => edits.DaytimeComments_Length, false);
        }

        private void DaytimeActions(IEdits parent)
        {
            Subscribe(parent, "OCAN_DaytimeActions_Length", edits => edits.DaytimeActions_Length, false);
        }

        private void DaytimeByWhom(IEdits parent)
        {
            Subscribe(parent, "OCAN_DaytimeByWhom", edits => edits.DaytimeByWhom_Length, false);
        }

        /// <summary>
        /// Single ValidValue rule for the daytime review date, matching SelfCareReviewDate and
        /// PhysHealthReviewDate.
        /// </summary>
        private void DaytimeReviewDate(IEdits parent)
        {
            Subscribe(parent, "OCAN_DaytimeReviewDate_ValidValue", edits => edits.DaytimeReviewDate_ValidValue, false);
        }

        /// <summary>
        /// Employment status has just its ValidValue rule and shares nothing with the school
        /// methods below.
        /// </summary>
        private void EmploymentStatus(IEdits parent)
        {
            Subscribe(parent, "OCAN_EmploymentStatus_ValidValue", edits => edits.EmploymentStatus_ValidValue, false);
        }

        /// <summary>
        /// School subscribes SchoolOther_Other next to its own ValidValue, and SchoolOther
        /// subscribes School_ValidValue in return. Both the Other rule and School's ValidValue are
        /// therefore registered under both items.
        /// </summary>
        private void School(IEdits parent)
        {
            Subscribe(parent, "OCAN_School_ValidValue", edits => edits.School_ValidValue, false);
            Subscribe(parent, "OCAN_SchoolOther_Other", edits => edits.SchoolOther_Other, false);
        }

        /// <summary>
        /// Besides the two rules shared with School, this adds the text item's own Length rule,
        /// which only this method subscribes.
        /// </summary>
        private void SchoolOther(IEdits parent)
        {
            Subscribe(parent, "OCAN_School_ValidValue", edits => edits.School_ValidValue, false);
            Subscribe(parent, "OCAN_SchoolOther_Length", edits => edits.SchoolOther_Length, false);
            Subscribe(parent, "OCAN_SchoolOther_Other", edits => edits.SchoolOther_Other, false);
        }

        /// <summary>
        /// Every Barriers_ method from CDA through OTH subscribes the shared
        /// Barriers_CDA_NoOtherValue rule first and then its own ValidValue rule. The one
        /// NoOtherValue rule is therefore registered once per barrier choice, seventeen times in
        /// all.
        /// </summary>
        private void Barriers_CDA(IEdits parent)
        {
            Subscribe(parent, "OCAN_Barriers_CDA_NoOtherValue",  edits => edits.Barriers_CDA_NoOtherValue, false);
            Subscribe(parent, "OCAN_Barriers_CDA_ValidValue", edits => edits.Barriers_CDA_ValidValue, false);
        }

        /// <summary>
        /// Same two-call pattern as Barriers_CDA: the shared NoOtherValue rule, then this choice's
        /// own ValidValue.
        /// </summary>
        private void Barriers_ADD(IEdits parent)
        {
            Subscribe(parent, "OCAN_Barriers_CDA_NoOtherValue", edits => edits.Barriers_CDA_NoOtherValue, false);
            Subscribe(parent, "OCAN_Barriers_ADD_ValidValue", edits => edits.Barriers_ADD_ValidValue, false);
        }

        private void Barriers_CAB(IEdits parent)
        {
            Subscribe(parent, "OCAN_Barriers_CDA_NoOtherValue", edits => edits.Barriers_CDA_NoOtherValue, false);
            Subscribe(parent, "OCAN_Barriers_CAB_ValidValue", edits => edits.Barriers_CAB_ValidValue, false);
        }

        private void Barriers_CON(IEdits parent)
        {
            Subscribe(parent, "OCAN_Barriers_CDA_NoOtherValue", edits => edits.Barriers_CDA_NoOtherValue, false);
            Subscribe(parent, "OCAN_Barriers_CON_ValidValue", edits => edits.Barriers_CON_ValidValue, false);
        }

        private void Barriers_CTM(IEdits parent)
        {
            Subscribe(parent, "OCAN_Barriers_CDA_NoOtherValue", edits => edits.Barriers_CDA_NoOtherValue, false);
            Subscribe(parent, "OCAN_Barriers_CTM_ValidValue", edits => edits.Barriers_CTM_ValidValue, false);
        }

        private void Barriers_DIS(IEdits parent)
        {
            Subscribe(parent, "OCAN_Barriers_CDA_NoOtherValue", edits => edits.Barriers_CDA_NoOtherValue, false);
            Subscribe(parent, "OCAN_Barriers_DIS_ValidValue", edits => edits.Barriers_DIS_ValidValue, false);
        }

        private void Barriers_FOC(IEdits parent)
        {
            Subscribe(parent, "OCAN_Barriers_CDA_NoOtherValue", edits => edits.Barriers_CDA_NoOtherValue, false);
            Subscribe(parent, "OCAN_Barriers_FOC_ValidValue", edits => edits.Barriers_FOC_ValidValue, false);
        }

        /// <summary>
        /// Each barrier method here differs only in which ValidValue rule is selected; the first
        /// call is identical in all of them.
        /// </summary>
        private void Barriers_FFT(IEdits parent)
        {
            Subscribe(parent, "OCAN_Barriers_CDA_NoOtherValue", edits => edits.Barriers_CDA_NoOtherValue, false);
            Subscribe(parent, "OCAN_Barriers_FFT_ValidValue", edits => edits.Barriers_FFT_ValidValue, false);
        }

        private void Barriers_LOR(IEdits parent)
        {
            Subscribe(parent, "OCAN_Barriers_CDA_NoOtherValue", edits => edits.Barriers_CDA_NoOtherValue, false);
            Subscribe(parent, "OCAN_Barriers_LOR_ValidValue", edits => edits.Barriers_LOR_ValidValue, false);
        }

        private void Barriers_LGC(IEdits parent)
        {
            Subscribe(parent, "OCAN_Barriers_CDA_NoOtherValue", edits => edits.Barriers_CDA_NoOtherValue, false);
            Subscribe(parent, "OCAN_Barriers_LGC_ValidValue", edits => edits.Barriers_LGC_ValidValue, false);
        }

        private void Barriers_LIT(IEdits parent)
        {
            Subscribe(parent, "OCAN_Barriers_CDA_NoOtherValue", edits => edits.Barriers_CDA_NoOtherValue, false);
            Subscribe(parent, "OCAN_Barriers_LIT_ValidValue", edits => edits.Barriers_LIT_ValidValue, false);
        }

        private void Barriers_MSE(IEdits parent)
        {
            Subscribe(parent, "OCAN_Barriers_CDA_NoOtherValue", edits => edits.Barriers_CDA_NoOtherValue, false);
            Subscribe(parent, "OCAN_Barriers_MSE_ValidValue", edits => edits.Barriers_MSE_ValidValue, false);
        }

        private void Barriers_PHY(IEdits parent)
        {
            Subscribe(parent, "OCAN_Barriers_CDA_NoOtherValue", edits => edits.Barriers_CDA_NoOtherValue, false);
            Subscribe(parent, "OCAN_Barriers_PHY_ValidValue", edits => edits.Barriers_PHY_ValidValue, false);
        }

        private void Barriers_PCO(IEdits parent)
        {
            Subscribe(parent, "OCAN_Barriers_CDA_NoOtherValue", edits => edits.Barriers_CDA_NoOtherValue, false);
            Subscribe(parent, "OCAN_Barriers_PCO_ValidValue", edits => edits.Barriers_PCO_ValidValue, false);
        }

        private void Barriers_STG(IEdits parent)
        {
            Subscribe(parent, "OCAN_Barriers_CDA_NoOtherValue", edits => edits.Barriers_CDA_NoOtherValue, false);
            Subscribe(parent, "OCAN_Barriers_STG_ValidValue", edits => edits.Barriers_STG_ValidValue, false);
        }

        private void Barriers_SYM(IEdits parent)
        {
            Subscribe(parent, "OCAN_Barriers_CDA_NoOtherValue", edits => edits.Barriers_CDA_NoOtherValue, false);
            Subscribe(parent, "OCAN_Barriers_SYM_ValidValue", edits => edits.Barriers_SYM_ValidValue, false);
        }

        private void Barriers_TRN(IEdits parent)
        {
            Subscribe(parent, "OCAN_Barriers_CDA_NoOtherValue", edits => edits.Barriers_CDA_NoOtherValue, false);
            Subscribe(parent, "OCAN_Barriers_TRN_ValidValue", edits => edits.Barriers_TRN_ValidValue, false);
        }

        /// <summary>
        /// Unlike the other barrier choices, OTH adds a third rule, BarriersOther_Other, which
        /// links this choice to the BarriersOther text item. This mirrors School and SchoolOther.
        /// </summary>
        private void Barriers_OTH(IEdits parent)
        {
            Subscribe(parent, "OCAN_Barriers_CDA_NoOtherValue", edits => edits.Barriers_CDA_NoOtherValue, false);
            Subscribe(parent, "OCAN_Barriers_OTH_ValidValue", edits => edits.Barriers_OTH_ValidValue, false);
            Subscribe(parent, "OCAN_BarriersOther_Other", edits => edits.BarriersOther_Other, false);
        }

        /// <summary>
        /// Mirrors Barriers_OTH: it subscribes Barriers_OTH_ValidValue and BarriersOther_Other
        /// back, plus the text item's Length rule. It does not subscribe the shared NoOtherValue
        /// rule.
        /// </summary>
        private void BarriersOther(IEdits parent)
        {
            Subscribe(parent, "OCAN_Barriers_OTH_ValidValue", edits => edits.Barriers_OTH_ValidValue, false);
            Subscribe(parent, "OCAN_BarriersOther", edits => edits.BarriersOther_Length, false);
            Subscribe(parent, "OCAN_BarriersOther_Other", edits => edits.BarriersOther_Other, false);
        }

        /// <summary>
        /// Single Length rule for the barriers comment text; no barrier choice method subscribes
        /// it.
        /// </summary>
        private void BarriersComment(IEdits parent)
        {
            Subscribe(parent, "OCAN_BarriersComment_Length", edits => edits.BarriersComment_Length, false);
        }

        /// <summary>
        /// Physical health repeats the daytime structure: the rating subscribes its ValidValue and
        /// the Is1Or2 rules of all three help items, and each help method subscribes
        /// PhysicalHealth_ValidValue back.
        /// </summary>
        private void PhysicalHealth(IEdits parent)
        {
            Subscribe(parent, "OCAN_PhysicalHealth_ValidValue", edits => edits.PhysicalHealth_ValidValue, false);
            Subscribe(parent, "OCAN_PhysicalHealthHelpFriends_Is1Or2", edits => edits.PhysicalHealthHelpFriends_Is1Or2, false);
            Subscribe(parent, "OCAN_PhysicalHealthHelpReceiveService_Is1Or2", edits => edits.PhysicalHealthHelpReceiveService_Is1Or2, false);
            Subscribe(parent, "OCAN_PhysicalHealthHelpNeedService_Is1Or2", edits => edits.PhysicalHealthHelpNeedService_Is1Or2, false);
        }

        /// <summary>
        /// The help methods here use the PhysHealth prefix while their rules and members use
        /// PhysicalHealth. Each subscribes the parent rating's ValidValue, its own ValidValue and
        /// its own Is1Or2 rule, in that order.
        /// </summary>
        private void PhysHealthHelpFriends(IEdits parent)
        {
            Subscribe(parent, "OCAN_PhysicalHealth_ValidValue", edits => edits.PhysicalHealth_ValidValue, false);
            Subscribe(parent, "OCAN_PhysicalHealthHelpFriends_ValidValue", edits => edits.PhysicalHealthHelpFriends_ValidValue, false);
            Subscribe(parent, "OCAN_PhysicalHealthHelpFriends_Is1Or2", edits => edits.PhysicalHealthHelpFriends_Is1Or2, false);
        }

        /// <summary>
        /// Receive-service help item; its Is1Or2 rule is the one PhysicalHealth also subscribes.
        /// </summary>
        private void PhysHealthHelpReceiveService(IEdits parent)
        {
            Subscribe(parent, "OCAN_PhysicalHealth_ValidValue", edits => edits.PhysicalHealth_ValidValue, false);
            Subscribe(parent, "OCAN_PhysicalHealthHelpReceiveService_ValidValue", edits => edits.PhysicalHealthHelpReceiveService_ValidValue, false);
            Subscribe(parent, "OCAN_PhysicalHealthHelpReceiveService_Is1Or2", edits => edits.PhysicalHealthHelpReceiveService_Is1Or2, false);
        }

        /// <summary>
        /// Need-service help item, with the same three-rule shape as the other physical health help
        /// methods.
        /// </summary>
        private void PhysHealthHelpNeedService(IEdits parent)
        {
            Subscribe(parent, "OCAN_PhysicalHealth_ValidValue", edits => edits.PhysicalHealth_ValidValue, false);
            Subscribe(parent, "OCAN_PhysicalHealthHelpNeedService_ValidValue", edits => edits.PhysicalHealthHelpNeedService_ValidValue, false);
            Subscribe(parent, "OCAN_PhysicalHealthHelpNeedService_Is1Or2", edits => edits.PhysicalHealthHelpNeedService_Is1Or2, false);
        }

        /// <summary>
        /// Physical health text items each subscribe one Length rule, as in the other sections.
        /// </summary>
        private void PhysHealthComments(IEdits parent)
        {
            Subscribe(parent, "OCAN_PhysicalHealthComments_Length", edits => edits.PhysicalHealthComments_Length, false);
        }

        private void PhysHealthActions(IEdits parent)
        {
            Subscribe(parent, "OCAN_PhysHealthActions_Length", edits => edits.PhysicalHealthActions_Length, false);
        }

        private void PhysHealthByWhom(IEdits parent)
        {
            Subscribe(parent, "OCAN_PhysicalHealthByWhom_Length", edits => edits.PhysicalHealthByWhom_Length, false);
        }

        /// <summary>
        /// Single ValidValue rule for the physical health review date.
        /// </summary>
        private void PhysHealthReviewDate(IEdits parent)
        {
            Subscribe(parent, "OCAN_PhysicalHealthReviewDate_ValidValue", edits => edits.PhysicalHealthReviewDate_ValidValue, false);
        }

        /// <summary>
        /// Every Medical_ method in this file subscribes Medical_UNKN_CDA_NoOtherValue first and
        /// then its own ValidValue rule. The rule is shared even by the CDA and UNK choices named
        /// in it.
        /// </summary>
        private void Medical_CDA(IEdits parent)
        {
            Subscribe(parent, "OCAN_Medical_UNKN_CDA_NoOtherValue", edits => edits.Medical_UNKN_CDA_NoOtherValue, false);
            Subscribe(parent, "OCAN_Medical_CDA_ValidValue", edits => edits.Medical_CDA_ValidValue, false);
        }

        /// <summary>
        /// Same two-call pattern as Medical_CDA; the shared rule appears here as well as under CDA.
        /// </summary>
        private void Medical_UNK(IEdits parent)
        {
            Subscribe(parent, "OCAN_Medical_UNKN_CDA_NoOtherValue", edits => edits.Medical_UNKN_CDA_NoOtherValue, false);
            Subscribe(parent, "OCAN_Medical_UNK_ValidValue", edits => edits.Medical_UNK_ValidValue, false);
        }

        /// <summary>
        /// Each further medical choice follows the same pattern and differs only in the ValidValue
        /// member selected.
        /// </summary>
        private void Medical_ABI(IEdits parent)
        {
            Subscribe(parent, "OCAN_Medical_UNKN_CDA_NoOtherValue", edits => edits.Medical_UNKN_CDA_NoOtherValue, false);
            Subscribe(parent, "OCAN_Medical_ABI_ValidValue", edits => edits.Medical_ABI_ValidValue, false);
        }

        private void Medical_Alzheimers(IEdits parent)
        {
            Subscribe(parent, "OCAN_Medical_UNKN_CDA_NoOtherValue", edits => edits.Medical_UNKN_CDA_NoOtherValue, false);
            Subscribe(parent, "OCAN_Medical_Alzheimers_ValidValue", edits => edits.Medical_Alzheimers_ValidValue, false);
        }

        private void Medical_Arthritis(IEdits parent)
        {
            Subscribe(parent, "OCAN_Medical_UNKN_CDA_NoOtherValue", edits => edits.Medical_UNKN_CDA_NoOtherValue, false);
            Subscribe(parent, "OCAN_Medical_Arthritis_ValidValue", edits => edits.Medical_Arthritis_ValidValue, false);
        }

        /// <summary>
        /// Autism adds Medical_SpecAutism_Other, tying the choice to the SpecifyAutism text item,
        /// as Barriers_OTH does with BarriersOther.
        /// </summary>
        private void Medical_Autism(IEdits parent)
        {
            Subscribe(parent, "OCAN_Medical_UNKN_CDA_NoOtherValue", edits => edits.Medical_UNKN_CDA_NoOtherValue, false);
            Subscribe(parent, "OCAN_Medical_Autism_ValidValue", edits => edits.Medical_Autism_ValidValue, false);
            Subscribe(parent, "OCAN_Medical_SpecAutism_Other", edits => edits.Medical_SpecAutism_Other, false);
        }

        /// <summary>
        /// Mirrors Medical_Autism: it subscribes the Autism ValidValue and SpecAutism_Other rules
        /// back, plus the text item's Length rule. Like BarriersOther, it does not subscribe the
        /// shared NoOtherValue rule.
        /// </summary>
        private void SpecifyAutism(IEdits parent)
        {
            Subscribe(parent, "OCAN_Medical_Autism_ValidValue", edits => edits.Medical_Autism_ValidValue, false);
            Subscribe(parent, "OCAN_Medical_SpecAutism_Length", edits => edits.Medical_SpecAutism_Length, false);
            Subscribe(parent, "OCAN_Medical_SpecAutism_Other", edits => edits.Medical_SpecAutism_Other, false);
        }
    }
}
