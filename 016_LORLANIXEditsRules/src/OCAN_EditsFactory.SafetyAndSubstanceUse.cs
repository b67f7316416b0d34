/*
 * Each private method here takes an IEdits parent and calls Subscribe one or more times. Each call
 * passes a rule name, a lambda that reads one member of the edits object it is given, and false.
 * Nothing is read or checked at subscription time: a lambda body runs only when it is invoked
 * later, so each result comes from the edits instance supplied then, not from factory state. Head
 * items and their HelpFriends, HelpReceiveService and HelpNeedService follow-ups share rules, so
 * the same name and selector can be subscribed from several methods. A rule name is a plain
 * string, so changing it never changes which member the lambda reads, and the reverse is also
 * true.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    public partial class OCAN_EditsFactory : IEditsFactory
    {
	    /// <summary>
	    /// Only a length rule is attached. The lambda captures nothing, so it depends solely on the
	    /// argument passed when it is invoked.
	    /// </summary>
	    private void SafetySelfByWhom(IEdits parent)
        {
            Subscribe(parent, "OCAN_SafetySelfByWhom_Length", (edits) => { return edits.SafetySelfByWhom_Length; }, false);
        }

        /// <summary>
        /// Review-date items get a single ValidValue rule. Whatever the date check involves is
        /// computed by the selected member, not in this method.
        /// </summary>
        private void SafetySelfReviewDate(IEdits parent)
        {
            Subscribe(parent, "OCAN_SafetySelfReviewDate_ValidValue", (edits) => { return edits.SafetySelfReviewDate_ValidValue; }, false);
	    }

        /// <summary>
        /// The suicide attempt, suicidal thoughts and safety concern methods each subscribe exactly
        /// one ValidValue rule, with no shared or cross-field rules among them.
        /// </summary>
        private void AttemptSuicide(IEdits parent)
        {
            Subscribe(parent, "OCAN_AttemptSuicide_ValidValue", (edits) => { return edits.AttemptSuicide_ValidValue; }, false);
        }

        private void SuicidalThoughts(IEdits parent)
        {
            Subscribe(parent, "OCAN_SuicidalThoughts_ValidValue", (edits) => { return edits.SuicidalThoughts_ValidValue; }, false);
        }

        private void ConcernSafety(IEdits parent)
        {
            Subscribe(parent, "OCAN_ConcernSafety_ValidValue", (edits) => { return edits.ConcernSafety_ValidValue; }, false);
        }

        /// <summary>
        /// The abuse/neglect, accidental harm, deliberate harm and exploitation methods follow the
        /// same one-rule pattern.
        /// </summary>
        private void Risk_AbuseNeglect(IEdits parent)
        {
            Subscribe(parent, "OCAN_Risk_AbuseNeglect_ValidValue", (edits) => { return edits.Risk_AbuseNeglect_ValidValue; }, false);
        }

        private void Risk_AccidentalHarm(IEdits parent)
        {
            Subscribe(parent, "OCAN_Risk_AccidentalHarm_ValidValue", (edits) => { return edits.Risk_AccidentalHarm_ValidValue; }, false);
        }

        private void Risk_DeliberateHarm(IEdits parent)
        {
            // The string passed here is used exactly as written. The member read is fixed by the
            // lambda, not derived from the name.
            Subscribe(parent, "OCAN_Risk_DeliberateHarmValidValue", (edits) => { return edits.Risk_DeliberateHarm_ValidValue; }, false);
        }

        private void Risk_Exploitation(IEdits parent)
        {
            Subscribe(parent, "OCAN_Risk_Exploitation_ValidValue", (edits) => { return edits.Risk_Exploitation_ValidValue; }, false);
        }

        /// <summary>
        /// Subscribes the same two name/selector pairs as the first two calls in RisksOther, so
        /// both rules are attached from either method. Keep the pairs identical in both places when
        /// editing one of them.
        /// </summary>
        private void Risk_Other(IEdits parent)
        {
            Subscribe(parent, "OCAN_Risk_Other_ValidValue", (edits) => { return edits.Risk_Other_ValidValue; }, false);
            Subscribe(parent, "OCAN_RisksOther_Other", (edits) => { return edits.RisksOther_Other; }, false);
        }

        /// <summary>
        /// Adds a length rule to the two pairs shared with Risk_Other, giving three subscriptions
        /// made in the order written.
        /// </summary>
        private void RisksOther(IEdits parent)
        {
            Subscribe(parent, "OCAN_Risk_Other_ValidValue", (edits) => { return edits.Risk_Other_ValidValue; }, false);
            Subscribe(parent, "OCAN_RisksOther_Other", (edits) => { return edits.RisksOther_Other; }, false);
            Subscribe(parent, "OCAN_RisksOther_Length", (edits) => { return edits.RisksOther_Length; }, false);
        }

        /// <summary>
        /// This is a head item: besides its own ValidValue rule it subscribes the Is1Or2 rule of
        /// each of its three help follow-ups, four calls in all. Each of those Is1Or2 pairs is
        /// subscribed again from the matching follow-up method, so every such cross-check is
        /// attached from both the head and the follow-up.
        /// </summary>
        private void SafetyOthers(IEdits parent)
        {
            Subscribe(parent, "OCAN_SafetyOthers_ValidValue", (edits) => { return edits.SafetyOthers_ValidValue; }, false);
            Subscribe(parent, "OCAN_SafetyOthersHelpFriends_Is1Or2", (edits) => { return edits.SafetyOthersHelpFriends_Is1Or2; }, false);
            Subscribe(parent, "OCAN_SafetyOthersHelpReceiveService_Is1Or2", (edits) => { return edits.SafetyOthersHelpReceiveService_Is1Or2; }, false);
            Subscribe(parent, "OCAN_SafetyOthersHelpNeedService_Is1Or2", (edits) => { return edits.SafetyOthersHelpNeedService_Is1Or2; }, false);
        }

        /// <summary>
        /// Each follow-up method subscribes three rules: the head's ValidValue, its own ValidValue
        /// and its own Is1Or2. Counting SafetyOthers, SafetyOthers_ValidValue is therefore
        /// subscribed from four methods, and each Is1Or2 rule from two.
        /// </summary>
        private void SafetyOthersHelpFriends(IEdits parent)
        {
            Subscribe(parent, "OCAN_SafetyOthers_ValidValue", (edits) => { return edits.SafetyOthers_ValidValue; }, false);
            Subscribe(parent, "OCAN_SafetyOthersHelpFriends_ValidValue", (edits) => { return edits.SafetyOthersHelpFriends_ValidValue; }, false);
            Subscribe(parent, "OCAN_SafetyOthersHelpFriends_Is1Or2", (edits) => { return edits.SafetyOthersHelpFriends_Is1Or2; }, false);
        }

        /// <summary>
        /// Same three-rule follow-up pattern, for the receive-service item.
        /// </summary>
        private void SafetyOthersHelpReceiveService(IEdits parent)
        {
            Subscribe(parent, "OCAN_SafetyOthers_ValidValue", (edits) => { return edits.SafetyOthers_ValidValue; }, false);
            Subscribe(parent, "OCAN_SafetyOthersHelpReceiveService_ValidValue", (edits) => { return edits.SafetyOthersHelpReceiveService_ValidValue; }, false);
            Subscribe(parent, "OCAN_SafetyOthersHelpReceiveService_Is1Or2", (edits) => { return edits.SafetyOthersHelpReceiveService_Is1Or2; }, false);
        }

        /// <summary>
        /// Same three-rule follow-up pattern, for the need-service item.
        /// </summary>
        private void SafetyOthersHelpNeedService(IEdits parent)
        {
            Subscribe(parent, "OCAN_SafetyOthers_ValidValue", (edits) => { return edits.SafetyOthers_ValidValue; }, false);
            Subscribe(parent, "OCAN_SafetyOthersHelpNeedService_ValidValue", (edits) => { return edits.SafetyOthersHelpNeedService_ValidValue; }, false);
            Subscribe(parent, "OCAN_SafetyOthersHelpNeedService_Is1Or2", (edits) => { return edits.SafetyOthersHelpNeedService_Is1Or2; }, false);
        }

        /// <summary>
        /// The comments, actions and by-whom items get only a Length rule; no ValidValue rule is
        /// subscribed for them.
        /// </summary>
        private void SafetyOthersComments(IEdits parent)
        {
            Subscribe(parent, "OCAN_SafetyOthersComments_Length", (edits) => { return edits.SafetyOthersComments_Length; }, false);
        }

        private void SafetyOthersActions(IEdits parent)
        {
            Subscribe(parent, "OCAN_SafetyOthersActions_Length", (edits) => { return edits.SafetyOthersActions_Length; }, false);
        }

        private void SafetyOthersByWhom(IEdits parent)
        {
            Subscribe(parent, "OCAN_SafetyOthersByWhom_Length", (edits) => { return edits.SafetyOthersByWhom_Length; }, false);
        }

        /// <summary>
        /// Single ValidValue rule for the review date, as for the self-safety review date.
        /// </summary>
        private void SafetyOthersReviewDate(IEdits parent)
        {
            Subscribe(parent, "OCAN_SafetyOthersReviewDate_ValidValue", (edits) => { return edits.SafetyOthersReviewDate_ValidValue; }, false);
        }

        /// <summary>
        /// Follows the SafetyOthers layout: its own ValidValue rule plus the three follow-up Is1Or2
        /// rules, each of which AlcoholHelpFriends, AlcoholHelpReceiveService or
        /// AlcoholHelpNeedService subscribes again.
        /// </summary>
        private void Alcohol(IEdits parent)
        {
            Subscribe(parent, "OCAN_Alcohol_ValidValue", (edits) => { return edits.Alcohol_ValidValue; }, false);
            Subscribe(parent, "OCAN_AlcoholHelpFriends_Is1Or2", (edits) => { return edits.AlcoholHelpFriends_Is1Or2; }, false);
            Subscribe(parent, "OCAN_AlcoholHelpReceiveService_Is1Or2", (edits) => { return edits.AlcoholHelpReceiveService_Is1Or2; }, false);
            Subscribe(parent, "OCAN_AlcoholHelpNeedService_Is1Or2", (edits) => { return edits.AlcoholHelpNeedService_Is1Or2; }, false);
        }

        /// <summary>
        /// This follow-up uses the three-rule pattern; together with the head method,
        /// Alcohol_ValidValue is subscribed from four methods.
        /// </summary>
        private void AlcoholHelpFriends(IEdits parent)
        {
            Subscribe(parent, "OCAN_Alcohol_ValidValue", (edits) => { return edits.Alcohol_ValidValue; }, false);
            Subscribe(parent, "OCAN_AlcoholHelpFriends_ValidValue", (edits) => { return edits.AlcoholHelpFriends_ValidValue; }, false);
            Subscribe(parent, "OCAN_AlcoholHelpFriends_Is1Or2", (edits) => { return edits.AlcoholHelpFriends_Is1Or2; }, false);
        }

        private void AlcoholHelpReceiveService(IEdits parent)
        {
            Subscribe(parent, "OCAN_Alcohol_ValidValue", (edits) => { return edits.Alcohol_ValidValue; }, false);
            Subscribe(parent, "OCAN_AlcoholHelpReceiveService_ValidValue", (edits) => { return edits.AlcoholHelpReceiveService_ValidValue; }, false);
            Subscribe(parent, "OCAN_AlcoholHelpReceiveService_Is1Or2", (edits) => { return edits.AlcoholHelpReceiveService_Is1Or2; }, false);
        }

        private void AlcoholHelpNeedService(IEdits parent)
        {
            Subscribe(parent, "OCAN_Alcohol_ValidValue", (edits) => { return edits.Alcohol_ValidValue; }, false);
            Subscribe(parent, "OCAN_AlcoholHelpNeedService_ValidValue", (edits) => { return edits.AlcoholHelpNeedService_ValidValue; }, false);
            Subscribe(parent, "OCAN_AlcoholHelpNeedService_Is1Or2", (edits) => { return edits.AlcoholHelpNeedService_Is1Or2; }, false);
        }

        /// <summary>
        /// The free-text items get one Length rule each, as in the SafetyOthers group.
        /// </summary>
        private void AlcoholComments(IEdits parent)
        {
            Subscribe(parent, "OCAN_AlcoholComments_Length", (edits) => { return edits.AlcoholComments_Length; }, false);
        }

        private void AlcoholActions(IEdits parent)
        {
            Subscribe(parent, "OCAN_AlcoholActions_Length", (edits) => { return edits.AlcoholActions_Length; }, false);
        }

        /// <summary>
        /// Only the by-whom length is checked, read through AlcoholByWhom_Length whatever the rule
        /// name string says.
        /// </summary>
        private void AlcoholByWhom(IEdits parent)
        {
            Subscribe(parent, "OCAN_AlcoholByWhom", (edits) => { return edits.AlcoholByWhom_Length; }, false);
        }

        private void AlcoholReviewDate(IEdits parent)
        {
            Subscribe(parent, "OCAN_AlcoholReviewDate_ValidValue", (edits) => { return edits.AlcoholReviewDate_ValidValue; }, false);
        }

        /// <summary>
        /// Frequency of drinking carries a single ValidValue rule.
        /// </summary>
        private void OftenAlcohol(IEdits parent)
        {
            Subscribe(parent, "OCAN_OftenAlcohol_ValidValue", (edits) => { return edits.OftenAlcohol_ValidValue; }, false);
        }

        /// <summary>
        /// Both a length rule and a numeric rule are subscribed unconditionally. Nothing here makes
        /// one depend on the other, so each is reported or passed on its own.
        /// </summary>
        private void NumberDrinks(IEdits parent)
        {
            Subscribe(parent, "OCAN_NumberDrinks_Length", (edits) => { return edits.NumberDrinks_Length; }, false);
            Subscribe(parent, "OCAN_NumberDrinks_IsNumeric", (edits) => { return edits.NumberDrinks_IsNumeric; }, false);
        }

        /// <summary>
        /// The stage-of-change item gets one ValidValue rule; its drug counterpart is
        /// DrugStageOfChange.
        /// </summary>
        private void AlcoholStageOfChange(IEdits parent)
        {
            Subscribe(parent, "OCAN_AlcoholStageOfChange_ValidValue", (edits) => { return edits.AlcoholStageOfChange_ValidValue; }, false);
        }

        /// <summary>
        /// Follows the head-item layout again: Drugs_ValidValue plus the three DrugsHelp Is1Or2
        /// rules, each also subscribed from its follow-up method.
        /// </summary>
        private void Drugs(IEdits parent)
        {
            Subscribe(parent, "OCAN_Drugs_ValidValue", (edits) => { return edits.Drugs_ValidValue; }, false);
            Subscribe(parent, "OCAN_DrugsHelpFriends_Is1Or2", (edits) => { return edits.DrugsHelpFriends_Is1Or2; }, false);
            Subscribe(parent, "OCAN_DrugsHelpReceiveService_Is1Or2", (edits) => { return edits.DrugsHelpReceiveService_Is1Or2; }, false);
            Subscribe(parent, "OCAN_DrugsHelpNeedService_Is1Or2", (edits) => { return edits.DrugsHelpNeedService_Is1Or2; }, false);
        }

        /// <summary>
        /// This follow-up uses the three-rule pattern, so Drugs_ValidValue is subscribed from four
        /// methods in total.
        /// </summary>
        private void DrugsHelpFriends(IEdits parent)
        {
            Subscribe(parent, "OCAN_Drugs_ValidValue", (edits) => { return edits.Drugs_ValidValue; }, false);
            Subscribe(parent, "OCAN_DrugsHelpFriends_ValidValue", (edits) => { return edits.DrugsHelpFriends_ValidValue; }, false);
            Subscribe(parent, "OCAN_DrugsHelpFriends_Is1Or2", (edits) => { return edits.DrugsHelpFriends_Is1Or2; }, false);
        }

        private void DrugsHelpReceiveService(IEdits parent)
        {
            Subscribe(parent, "OCAN_Drugs_ValidValue", (edits) => { return edits.Drugs_ValidValue; }, false);
            Subscribe(parent, "OCAN_DrugsHelpReceiveService_ValidValue", (edits) => { return edits.DrugsHelpReceiveService_ValidValue; }, false);
            Subscribe(parent, "OCAN_DrugsHelpReceiveService_Is1Or2", (edits) => { return edits.DrugsHelpReceiveService_Is1Or2; }, false);
        }

        private void DrugsHelpNeedService(IEdits parent)
        {
            Subscribe(parent, "OCAN_Drugs_ValidValue", (edits) => { return edits.Drugs_ValidValue; }, false);
            Subscribe(parent, "OCAN_DrugsHelpNeedService_ValidValue", (edits) => { return edits.DrugsHelpNeedService_ValidValue; }, false);
            Subscribe(parent, "OCAN_DrugsHelpNeedService_Is1Or2", (edits) => { return edits.DrugsHelpNeedService_Is1Or2; }, false);
        }

        /// <summary>
        /// The comments, actions and by-whom items for drugs get Length rules only.
        /// </summary>
        private void DrugsComments(IEdits parent)
        {
            Subscribe(parent, "OCAN_DrugsComments_Length", (edits) => { return edits.DrugsComments_Length; }, false);
        }

        private void DrugsActions(IEdits parent)
        {
            Subscribe(parent, "OCAN_DrugsActions_Length", (edits) => { return edits.DrugsActions_Length; }, false);
        }

        private void DrugsByWhom(IEdits parent)
        {
            Subscribe(parent, "OCAN_DrugsByWhom", (edits) => { return edits.DrugsByWhom_Length; }, false);
        }

        /// <summary>
        /// Single ValidValue rule for the drugs review date.
        /// </summary>
        private void DrugsReviewDate(IEdits parent)
        {
            Subscribe(parent, "OCAN_DrugsReviewDate_ValidValue", (edits) => { return edits.DrugsReviewDate_ValidValue; }, false);
        }

        /// <summary>
        /// Each named substance method from marijuana through solvents, eight in all, subscribes
        /// one ValidValue selector and nothing else.
        /// </summary>
        private void Drug_Marijuana(IEdits parent)
        {
            Subscribe(parent, "OCAN_Drug_Marijuana", (edits) => { return edits.Drug_Marijuana_ValidValue; }, false);
        }

        private void Drug_Cocaine(IEdits parent)
        {
            Subscribe(parent, "OCAN_Drug_Cocaine", (edits) => { return edits.Drug_Cocaine_ValidValue; }, false);
        }

        private void Drug_Hallucinogen(IEdits parent)
        {
            Subscribe(parent, "OCAN_Drug_Hallucinogen", (edits) => { return edits.Drug_Hallucinogen_ValidValue; }, false);
        }

        /// <summary>
        /// The lambda reads the singular Drug_Stimulant_ValidValue member. The method and rule
        /// names do not determine which member is read.
        /// </summary>
        private void Drug_Stimulants(IEdits parent)
        {
            Subscribe(parent, "OCAN_Drug_Stimulants", (edits) => { return edits.Drug_Stimulant_ValidValue; }, false);
        }

        private void Drug_Opiates(IEdits parent)
        {
            Subscribe(parent, "OCAN_Drug_Opiates", (edits) => { return edits.Drug_Opiates_ValidValue; }, false);
        }

        private void Drug_Sedatives(IEdits parent)
        {
            Subscribe(parent, "OCAN_Drug_Sedatives", (edits) => { return edits.Drug_Sedatives_ValidValue; }, false);
        }

        private void Drug_OverCounter(IEdits parent)
        {
            Subscribe(parent, "OCAN_Drug_OverCounter", (edits) => { return edits.Drug_OverCounter_ValidValue; }, false);
        }

        private void Drug_Solvents(IEdits parent)
        {
            Subscribe(parent, "OCAN_Drug_Solvents", (edits) => { return edits.Drug_Solvents_ValidValue; }, false);
        }

        /// <summary>
        /// Shares both rules with Drug_Other, which puts a Length rule between them. As with
        /// Risk_Other and RisksOther, the shared pair is attached from both methods.
        /// </summary>
        private void Drug_OTH(IEdits parent)
        {
            Subscribe(parent, "OCAN_Drug_OTH_ValidValue", (edits) => { return edits.Drug_OTH_ValidValue; }, false);
            Subscribe(parent, "OCAN_Drug_Other_Other", (edits) => { return edits.Drug_Other_Other; }, false);
        }

        /// <summary>
        /// Three subscriptions: the shared valid-value rule, a length rule, and the shared
        /// Drug_Other_Other rule.
        /// </summary>
        private void Drug_Other(IEdits parent)
        {
            Subscribe(parent, "OCAN_Drug_OTH_ValidValue", (edits) => { return edits.Drug_OTH_ValidValue; }, false);
            Subscribe(parent, "OCAN_Drug_Other_Length", (edits) => { return edits.Drug_Other_Length; }, false);
            Subscribe(parent, "OCAN_Drug_Other_Other", (edits) => { return edits.Drug_Other_Other; }, false);
        }

        /// <summary>
        /// Injection use and the drug stage of change each take one ValidValue rule.
        /// </summary>
        private void SubstanceInjected(IEdits parent)
        {
            Subscribe(parent, "OCAN_SubstanceInjected_ValidValue", (edits) => { return edits.SubstanceInjected_ValidValue; }, false);
        }

        private void DrugStageOfChange(IEdits parent)
        {
            Subscribe(parent, "OCAN_DrugStageOfChange_ValidVaue", (edits) => { return edits.DrugStageOfChange_ValidValue; }, false);
        }

        /// <summary>
        /// This head item for the other-addiction group subscribes four rules: its own ValidValue
        /// and the three OtherAddHelp Is1Or2 rules repeated in the follow-up methods.
        /// </summary>
        private void OtherAddiction(IEdits parent)
        {
            Subscribe(parent, "OCAN_OtherAddiction_ValidValue", (edits) => { return edits.OtherAddiction_ValidValue; }, false);
            Subscribe(parent, "OCAN_OtherAddHelpFriends_Is1Or2", (edits) => { return edits.OtherAddHelpFriends_Is1Or2; }, false);
            Subscribe(parent, "OCAN_OtherAddHelpReceiveService_Is1Or2", (edits) => { return edits.OtherAddHelpReceiveService_Is1Or2; }, false);
            Subscribe(parent, "OCAN_OtherAddHelpNeedService_Is1Or2", (edits) => { return edits.OtherAddHelpNeedService_Is1Or2; }, false);
        }

        /// <summary>
        /// This follow-up uses the three-rule pattern; OtherAddiction_ValidValue is subscribed from
        /// four methods.
        /// </summary>
        private void OtherAddHelpFriends(IEdits parent)
        {
            Subscribe(parent, "OCAN_OtherAddiction_ValidValue", (edits) => { return edits.OtherAddiction_ValidValue; }, false);
            Subscribe(parent, "OCAN_OtherAddHelpFriends_ValidValue", (edits) => { return edits.OtherAddHelpFriends_ValidValue; }, false);
            Subscribe(parent, "OCAN_OtherAddHelpFriends_Is1Or2", (edits) => { return edits.OtherAddHelpFriends_Is1Or2; }, false);
        }

        private void OtherAddHelpReceiveService(IEdits parent)
        {
            Subscribe(parent, "OCAN_OtherAddiction_ValidValue", (edits) => { return edits.OtherAddiction_ValidValue; }, false);
            Subscribe(parent, "OCAN_OtherAddHelpReceiveService_ValidValue", (edits) => { return edits.OtherAddHelpReceiveService_ValidValue; }, false);
            Subscribe(parent, "OCAN_OtherAddHelpReceiveService_Is1Or2", (edits) => { return edits.OtherAddHelpReceiveService_Is1Or2; }, false);
        }

        private void OtherAddHelpNeedService(IEdits parent)
        {
            Subscribe(parent, "OCAN_OtherAddiction_ValidValue", (edits) => { return edits.OtherAddiction_ValidValue; }, false);
            Subscribe(parent, "OCAN_OtherAddHelpNeedService_ValidValue", (edits) => { return edits.OtherAddHelpNeedService_ValidValue; }, false);
            Subscribe(parent, "OCAN_OtherAddHelpNeedService_Is1Or2", (edits) => { return edits.OtherAddHelpNeedService_Is1Or2; }, false);
        }

        /// <summary>
        /// The other-addiction comments, actions and by-whom items get Length rules only.
        /// </summary>
        private void OtherAddComments(IEdits parent)
        {
            Subscribe(parent, "OCAN_OtherAddComments_Length", (edits) => { return edits.OtherAddComments_Length; }, false);
        }

        private void OtherAddActions(IEdits parent)
        {
            Subscribe(parent, "OCAN_OtherAddActions_Length", (edits) => { return edits.OtherAddActions_Length; }, false);
        }

        private void OtherAddByWhom(IEdits parent)
        {
            Subscribe(parent, "OCAN_OtherAddByWhom_Length", (edits) => { return edits.OtherAddByWhom_Length; }, false);
        }

        /// <summary>
        /// The last item of the group, the review date, gets one ValidValue rule, like the review
        /// dates of the other groups.
        /// </summary>
        private void OtherAddReviewDate(IEdits parent)
        {
            Subscribe(parent, "OCAN_OtherAddReviewDate", (edits) => { return edits.OtherAddReviewDate_ValidValue; }, false);
        }
    }
}
