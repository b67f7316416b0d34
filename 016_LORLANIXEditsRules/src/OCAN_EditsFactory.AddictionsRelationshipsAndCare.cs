using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public partial class OCAN_EditsFactory : IEditsFactory  //This class file contains methods for creating business rules. 
    {
        private void TypeAdd_Gambling(IEdits parent)
        {
            // Each method here is named after one form field and subscribes every rule whose
            // result can change when that field changes. The key string is passed separately from
            // the property read by the lambda, so renaming one does not rename the other. Here the
            // key has no _ValidValue suffix while the property does.
            Subscribe(parent, "OCAN_TypeAdd_Gambling", (edits) => edits.TypeAdd_Gambling_ValidValue, false);//"OCAN Gambling Type must be 0, 1, or 2"
        }
        private void TypeAdd_Nicotine(IEdits parent)
        {
            Subscribe(parent, "OCAN_TypeAdd_Nicotine", (edits) => edits.TypeAdd_Nicotine_ValidValue, false);//"OCAN Nicotine Type must be 0, 1, or 2";
        }
        private void TypeAdd_Other(IEdits parent)
        {
            // Other addiction type and its free-text specification are checked together. Changing
            // the type can make a blank specification valid or invalid, so the specification rule
            // is subscribed from this field as well.
            Subscribe(parent, "OCAN_TypeAdd_Other_ValidValue", (edits) => edits.TypeAdd_Other_ValidValue, false);//"OCAN Other addiction type must be 0, 1, or 2";
            // The same key and property are subscribed again from TypeAddictionOther below. Both
            // fields must keep the same key text so they point at one rule.
            Subscribe(parent, "OCAN_TypeAddictionOther_Other", (edits) => edits.TypeAddictionOther_Other, false);//"OCAN Other addiction type specification must not be blank when other addiction type is recorded";
        }
        private void TypeAddictionOther(IEdits parent)
        {
            // The type rule is repeated from the specification field because typing into the
            // specification can change whether the pairing of type and text is acceptable.
            Subscribe(parent, "OCAN_TypeAdd_Other_ValidValue", (edits) => edits.TypeAdd_Other_ValidValue, false);//"OCAN Other addiction type must be 0, 1, or 2";
            // The length check belongs only to the specification field. The type field never
            // changes the text length, so it does not subscribe this rule.
            Subscribe(parent, "OCAN_TypeAddictionOther_Length", (edits) => edits.TypeAddictionOther_Length, false);//"OCAN Other addiction specification be<=30 characters";
            Subscribe(parent, "OCAN_TypeAddictionOther_Other", (edits) => edits.TypeAddictionOther_Other, false);//"OCAN Other addiction type specification must not be blank when the type is other.";
        }
        private void TypeAdd_StageOfChange(IEdits parent)
        {
            // The stage of change takes its own range, 1 to 5. It is not tied to any of the 0, 1
            // or 2 addiction type fields above.
            Subscribe(parent, "OCAN_TypeAdd_StageOfChange", (edits) => edits.TypeAdd_StageOfChange_ValidValue, false);//"OCAN Addiction stage of change not 1, 2, 3 ,4, or 5"
        }
        private void Company(IEdits parent)
        {
            // The parent answer for employer relations subscribes the three Is1Or2 rules for its
            // help ratings. Changing the parent can make an existing rating allowed or not
            // allowed, so those ratings must be checked again. The same shape repeats for
            // Relation, Sexual, ChildCare, OtherDep and BasicEd.
            Subscribe(parent, "OCAN_Company_ValidValue", (edits) => edits.Company_ValidValue, false);//"instability/Poor relationship with employer must be 0,1, or 8.";
            Subscribe(parent, "OCAN_CompanyHelpFriends_Is1Or2", (edits) => edits.CompanyHelpFriends_Is1Or2, false);//"1,2, or blank only when instability/Poor relationship with employer has a value"
            Subscribe(parent, "OCAN_CompanyHelpReceiveService_Is1Or2", (edits) => edits.CompanyHelpReceiveService_Is1Or2, false);//"1,2, or blank only when instability/Poor relationship with employer has a value"
            Subscribe(parent, "OCAN_CompanyHelpNeedService_Is1Or2", (edits) => edits.CompanyHelpNeedService_Is1Or2, false);//"1,2, or blank only when instability/Poor relationship with employer has a value"
        }
        private void CompanyHelpFriends(IEdits parent)
        {
            // Each help-rating field subscribes three rules: the parent's range rule, its own 0-4
            // range rule, and its own Is1Or2 rule that links it to the parent. The parent rule
            // appears here because editing a rating can change the outcome of a rule shared with
            // the parent.
            Subscribe(parent, "OCAN_Company_ValidValue", (edits) => edits.Company_ValidValue, false);//"instability/Poor relationship with employer must be 0,1, or 8.";
            Subscribe(parent, "OCAN_CompanyHelpFriends_ValidValue", (edits) => edits.CompanyHelpFriends_ValidValue, false);//"instability/Poor relationship with employer help from friends/informal helpers must be 0-4";
            // The Is1Or2 key is shared with Company above. Both registrations must use the same
            // key text so they refer to one rule and not two.
            Subscribe(parent, "OCAN_CompanyHelpFriends_Is1Or2", (edits) => edits.CompanyHelpFriends_Is1Or2, false);//"1,2, or blank only when instability/Poor relationship with employer has a value"
        }
        private void CompanyHelpReceiveService(IEdits parent)
        {
            Subscribe(parent, "OCAN_Company_ValidValue", (edits) => edits.Company_ValidValue, false);//"instability/Poor relationship with employer must be 0,1, or 8.";
            Subscribe(parent, "OCAN_CompanyHelpReceiveService_ValidValue", (edits) => edits.CompanyHelpReceiveService_ValidValue, false);//"instability/Poor relationship with employer help from services that you received must be 0-4";
            Subscribe(parent, "OCAN_CompanyHelpReceiveService_Is1Or2", (edits) => edits.CompanyHelpReceiveService_Is1Or2, false);//"1,2, or blank only when instability/Poor relationship with employer has a value"
        }
        private void CompanyHelpNeedService(IEdits parent)
        {
            Subscribe(parent, "OCAN_Company_ValidValue", (edits) => edits.Company_ValidValue, false);//"instability/Poor relationship with employer must be 0,1, or 8.";
            Subscribe(parent, "OCAN_CompanyHelpNeedService_ValidValue", (edits) => edits.CompanyHelpNeedService_ValidValue, false);//"instability/Poor relationship with employer help from services that you needed but did not receive must be 0-4";
            Subscribe(parent, "OCAN_CompanyHelpNeedService_Is1Or2", (edits) => edits.CompanyHelpNeedService_Is1Or2, false);//"1,2, or blank only when instability/Poor relationship with employer has a value"
        }
        private void CompanyComments(IEdits parent)
        {
            // The comment and action fields take a longer limit than the by-whom field, 70 against
            // 35 in these messages. The property reads only the text of this one field, so no
            // other field subscribes it.
            Subscribe(parent, "OCAN_CompanyComments_Length", (edits) => edits.CompanyComments_Length, false);//"instability/Poor relationship with employer comment must contain less than 70 characters";
        }
        private void CompanyActions(IEdits parent)
        {
            Subscribe(parent, "OCAN_CompanyActions_Length", (edits) => edits.CompanyActions_Length, false);//"instability/Poor relationship with employer action comment must contain less than 70 characters";
        }
        private void CompanyByWhom(IEdits parent)
        {
            Subscribe(parent, "OCAN_CompanyByWhom_Length", (edits) => edits.CompanyByWhom_Length, false);//"instability/Poor relationship with employer by whom comment must contain less than 35 characters";
        }
        private void CompanyReviewDate(IEdits parent)
        {

            // The review date is checked only for format when a value is present, as the message
            // says. An empty date is left to whatever the property decides and is not forced here.
            Subscribe(parent, "OCAN_CompanyReviewDate_ValidValue", (edits) => edits.CompanyReviewDate_ValidValue, false);//"instability/Poor relationship with employer must have valid review date in the correct format if a value has been entered";
        }
        private void IntimateRelationship(IEdits parent)
        {
            // The intimate relationship section follows the same parent and child pattern as the
            // employer section. The parent registers the Is1Or2 rules of its three ratings.
            Subscribe(parent, "OCAN_IntimateRelationship_ValidValue", (edits) => edits.IntimateRelationship_ValidValue, false);//"OCAN Intimate relationship needs must be 0,1, or 8.";
            Subscribe(parent, "OCAN_RelationHelpFriends_Is1Or2", (edits) => edits.RelationHelpFriends_Is1Or2, false);//"1,2, or blank only when OCAN Intimate relationship has a value";
            Subscribe(parent, "OCAN_RelationHelpReceiveService_Is1Or2", (edits) => edits.RelationHelpReceiveService_Is1Or2, false);//"1,2, or blank only when OCAN Intimate relationship has a value";
            Subscribe(parent, "OCAN_RelationHelpNeedService_Is1Or2", (edits) => edits.RelationHelpNeedService_Is1Or2, false);//"1,2, or blank only when OCAN Intimate relationship has a value";
        }
        private void RelationHelpFriends(IEdits parent)
        {
            // The parent range rule is repeated in each rating field so that a change on either
            // side re-runs the shared rule.
            Subscribe(parent, "OCAN_IntimateRelationship_ValidValue", (edits) => edits.IntimateRelationship_ValidValue, false);//"OCAN Intimate relationship needs must be 0,1, or 8.";
            Subscribe(parent, "OCAN_RelationHelpFriends_ValidValue", (edits) => edits.RelationHelpFriends_ValidValue, false);//"OCAN Intimate relationship help from friends/informal helpers must be 0-4";
            Subscribe(parent, "OCAN_RelationHelpFriends_Is1Or2", (edits) => edits.RelationHelpFriends_Is1Or2, false);//"1,2, or blank only when OCAN Intimate relationship has a value";
        }
        private void RelationHelpReceiveService(IEdits parent)
        {
            Subscribe(parent, "OCAN_IntimateRelationship_ValidValue", (edits) => edits.IntimateRelationship_ValidValue, false);//"OCAN Intimate relationship needs must be 0,1, or 8.";
            Subscribe(parent, "OCAN_RelationHelpReceiveService_ValidValue", (edits) => edits.RelationHelpReceiveService_ValidValue, false);//"OCAN Intimate relationship help from services that you received needs must be 0-4";
            Subscribe(parent, "OCAN_RelationHelpReceiveService_Is1Or2", (edits) => edits.RelationHelpReceiveService_Is1Or2, false);//"1,2, or blank only when OCAN Intimate relationship has a value";
        }
        private void RelationHelpNeedService(IEdits parent)
        {
            Subscribe(parent, "OCAN_IntimateRelationship_ValidValue", (edits) => edits.IntimateRelationship_ValidValue, false);//"OCAN Intimate relationship needs must be 0,1, or 8.";
            Subscribe(parent, "OCAN_RelationHelpNeedService_ValidValue", (edits) => edits.RelationHelpNeedService_ValidValue, false);//"OCAN Intimate relationship help from services that you needed but did not receive needs must be 0-4";
            Subscribe(parent, "OCAN_RelationHelpNeedService_Is1Or2", (edits) => edits.RelationHelpNeedService_Is1Or2, false);//"1,2, or blank only when OCAN Intimate relationship has a value";
        }
        private void RelationComments(IEdits parent)
        {
            Subscribe(parent, "OCAN_RelationComments_Length", (edits) => edits.RelationComments_Length, false);//"OCAN Intimate relationship comment must contain less than 70 characters";
        }
        private void RelationActions(IEdits parent)
        {
            Subscribe(parent, "OCAN_RelationActions_Length", (edits) => edits.RelationActions_Length, false);//"OCAN Intimate relationship action comment must contain less than 70 characters";
        }
        private void RelationByWhom(IEdits parent)
        {
            Subscribe(parent, "OCAN_RelationByWhom_Length", (edits) => edits.RelationByWhom_Length, false);//"OCAN Intimate relationship by whom comment must contain less than 35 characters";
        }
        private void RelationReviewDate(IEdits parent)
        {
            Subscribe(parent, "OCAN_RelationReviewDate_ValidValue", (edits) => edits.RelationReviewDate_ValidValue, false);//"OCAN Intimate relationship must have valid review date in the correct format if a value has been entered";
        }
        private void SexualExpression(IEdits parent)
        {
            // The sexual expression section follows the same pattern. The parent allows 0, 1 or 8,
            // and each rating allows 0-4 with a link back to the parent.
            Subscribe(parent, "OCAN_SexualExpression_ValidValue", (edits) => edits.SexualExpression_ValidValue, false);//"OCAN Sexual expression needs must be 0,1, or 8.";
            Subscribe(parent, "OCAN_SexualHelpFriends_Is1Or2", (edits) => edits.SexualHelpFriends_Is1Or2, false);//"1,2, or blank only when Sexual expression has a value";
            Subscribe(parent, "OCAN_SexualHelpReceiveService_Is1Or2", (edits) => edits.SexualHelpReceiveService_Is1Or2, false);//"1,2, or blank only when Sexual expression has a value";
            Subscribe(parent, "OCAN_SexualHelpNeedService_Is1Or2", (edits) => edits.SexualHelpNeedService_Is1Or2, false);//"1,2, or blank only when Sexual expression has a value";
        }
        private void SexualHelpFriends(IEdits parent)
        {
            Subscribe(parent, "OCAN_SexualExpression_ValidValue", (edits) => edits.SexualExpression_ValidValue, false);//"OCAN Sexual expression needs must be 0,1, or 8.";
            Subscribe(parent, "OCAN_SexualHelpFriends_ValidValue", (edits) => edits.SexualHelpFriends_ValidValue, false);//"OCAN Sexual Expression help from friends/informal helpers must be 0-4";
            Subscribe(parent, "OCAN_SexualHelpFriends_Is1Or2", (edits) => edits.SexualHelpFriends_Is1Or2, false);//"1,2, or blank only when Sexual Expression has a value";
        }
        private void SexualHelpReceiveService(IEdits parent)
        {
            Subscribe(parent, "OCAN_SexualExpression_ValidValue", (edits) => edits.SexualExpression_ValidValue, false);//"OCAN Sexual expression needs must be 0,1, or 8.";
            Subscribe(parent, "OCAN_SexualHelpReceiveService_ValidValue", (edits) => edits.SexualHelpReceiveService_ValidValue, false);//"OCAN Sexual expression help from services that you received needs must be 0-4";
            Subscribe(parent, "OCAN_SexualHelpReceiveService_Is1Or2", (edits) => edits.SexualHelpReceiveService_Is1Or2, false);//"1,2, or blank only when Sexual expression has a value";
        }
        private void SexualHelpNeedService(IEdits parent)
        {
            Subscribe(parent, "OCAN_SexualExpression_ValidValue", (edits) => edits.SexualExpression_ValidValue, false);//"OCAN Sexual expression needs must be 0,1, or 8.";
            Subscribe(parent, "OCAN_SexualHelpNeedService_ValidValue", (edits) => edits.SexualHelpNeedService_ValidValue, false);//"OCAN Sexual expression help from services that you needed but did not receive must be 0-4";
            Subscribe(parent, "OCAN_SexualHelpNeedService_Is1Or2", (edits) => edits.SexualHelpNeedService_Is1Or2, false);//"1,2, or blank only when Sexual expression has a value";
        }
        private void SexualComments(IEdits parent)
        {
            Subscribe(parent, "OCAN_SexualComments_Length", (edits) => edits.SexualComments_Length, false);//"OCAN Sexual expression comment must contain less than 70 characters";
        }
        private void SexualActions(IEdits parent)
        {
            Subscribe(parent, "OCAN_SexualActions_Length", (edits) => edits.SexualActions_Length, false);//"OCAN Sexual expression action comment must contain less than 70 characters";
        }
        private void SexualByWhom(IEdits parent)
        {
            Subscribe(parent, "OCAN_SexualByWhom_Length", (edits) => edits.SexualByWhom_Length, false);//"OCAN Sexual expression by whom comment must contain less than 35 characters";
        }
        private void SexualReviewDate(IEdits parent)
        {
            Subscribe(parent, "OCAN_SexualReviewDate_ValidValue", (edits) => edits.SexualReviewDate_ValidValue, false);//"OCAN Sexual expression must have valid review date in the correct format if a value has been entered";
        }
        private void SexualOrient(IEdits parent)
        {
            // Orientation takes 0, 1 or 2, the same range as the addiction types, not the 0, 1 or
            // 8 of the need sections. It has no linked help ratings.
            Subscribe(parent, "OCAN_SexualOrient", (edits) => edits.SexualOrient_ValidValue, false);//"OCAN Sexual orientation/gender specification must be 0,1, or 2.";
        }
        private void SexualOrientOther(IEdits parent)
        {
            // The key has no suffix, but it reads the _Other property. Only this field subscribes
            // it, so changes to SexualOrient do not trigger it.
            Subscribe(parent, "OCAN_SexualOrientOther", (edits) => edits.SexualOrientOther_Other, false);//"OCAN Sexual orientation other specification must be less than 30 characters if it has a value.";
        }
        private void ChildCare(IEdits parent)
        {
            // The child care section follows the same pattern as the other need sections. The
            // parent registers the three Is1Or2 rules of its ratings.
            Subscribe(parent, "OCAN_ChildCare_ValidValue", (edits) => edits.ChildCare_ValidValue, false);//"OCAN Child/caregiving responsibility must be 0,1, or 8.";
            Subscribe(parent, "OCAN_ChildCareHelpFriends_Is1Or2", (edits) => edits.ChildCareHelpFriends_Is1Or2, false);//"1,2, or blank only when Child/caregiving responsibility has a value"
            Subscribe(parent, "OCAN_ChildCareHelpReceiveService_Is1Or2", (edits) => edits.ChildCareHelpReceiveService_Is1Or2, false);//"1,2, or blank only when Child/caregiving responsibility has a value";
            Subscribe(parent, "OCAN_ChildCareHelpNeedService_Is1Or2", (edits) => edits.ChildCareHelpNeedService_Is1Or2, false);//"1,2, or blank only when Child/caregiving responsibility has a value";
        }
        private void ChildCareHelpFriends(IEdits parent)
        {
            // The parent range rule is repeated in each rating field so the shared rule runs again
            // when a rating is edited.
            Subscribe(parent, "OCAN_ChildCare_ValidValue", (edits) => edits.ChildCare_ValidValue, false);//"OCAN Child/caregiving responsibility must be 0,1, or 8.";
            Subscribe(parent, "OCAN_ChildCareHelpFriends_ValidValue", (edits) => edits.ChildCareHelpFriends_ValidValue, false);//"OCAN Child/caregiving responsibility help from friends/informal helpers must be 0-4";
            Subscribe(parent, "OCAN_ChildCareHelpFriends_Is1Or2", (edits) => edits.ChildCareHelpFriends_Is1Or2, false);//"1,2, or blank only when Child/caregiving responsibility has a value";
        }
        private void ChildCareHelpReceiveService(IEdits parent)
        {
            Subscribe(parent, "OCAN_ChildCare_ValidValue", (edits) => edits.ChildCare_ValidValue, false);//"OCAN Child/caregiving responsibility needs must be 0,1, or 8.";
            Subscribe(parent, "OCAN_ChildCareHelpReceiveService_ValidValue", (edits) => edits.ChildCareHelpReceiveService_ValidValue, false);//"OCAN Child/caregiving responsibility help from services that you received must be 0-4.";
            Subscribe(parent, "OCAN_ChildCareHelpReceiveService_Is1Or2", (edits) => edits.ChildCareHelpReceiveService_Is1Or2, false);//"1,2, or blank only when Child/caregiving responsibility has a value";
        }
        private void ChildCareHelpNeedService(IEdits parent)
        {
            Subscribe(parent, "OCAN_ChildCare_ValidValue", (edits) => edits.ChildCare_ValidValue, false);//"OCAN Child/caregiving responsibility needs must be 0,1, or 8.";
            Subscribe(parent, "OCAN_ChildCareHelpNeedService_ValidValue", (edits) => edits.ChildCareHelpNeedService_ValidValue, false);//"OCAN Child/caregiving responsibility help from services that you needed but did not receive must be 0-4.";
            Subscribe(parent, "OCAN_ChildCareHelpNeedService_Is1Or2", (edits) => edits.ChildCareHelpNeedService_Is1Or2, false);//"1,2, or blank only when Child/caregiving responsibility has a value";
        }
        private void ChildCareComments(IEdits parent)
        {
            Subscribe(parent, "OCAN_ChildCareComments_Length", (edits) => edits.ChildCareComments_Length, false);//"OCAN Child/caregiving responsibility comment must contain less than 70 characters";
        }
        private void ChildCareActions(IEdits parent)
        {
            Subscribe(parent, "OCAN_ChildCareActions_Length", (edits) => edits.ChildCareActions_Length, false);//"OCAN Child/caregiving responsibility action comment must contain less than 70 characters";
        }
        private void ChildCareByWhom(IEdits parent)
        {
            Subscribe(parent, "OCAN_ChildCareByWhom_Length", (edits) => edits.ChildCareByWhom_Length, false);//"OCAN Child/caregiving responsibility by whom comment must contain less than 35 characters";
        }
        private void ChildCareReviewDate(IEdits parent)
        {
            Subscribe(parent, "OCAN_ChildCareReviewDate_ValidValue", (edits) => edits.ChildCareReviewDate_ValidValue, false);//"OCAN Child/caregiving responsibility must have valid review date in the correct format if a value has been entered";
        }
        private void OtherDependants(IEdits parent)
        {
            // The other dependants section has the same structure as child care. Its messages
            // speak of a Likert value, which refers to the 0-4 help ratings.
            Subscribe(parent, "OCAN_OtherDependants_ValidValue", (edits) => edits.OtherDependants_ValidValue, false);// "OCAN Other Dependants must be 0,1, or 8";
            Subscribe(parent, "OCAN_OtherDepHelpFriends_Is1Or2", (edits) => edits.OtherDepHelpFriends_Is1Or2, false);// "OCAN Other Dependants must be 1 or 2 if there is a Likert value";
            Subscribe(parent, "OCAN_OtherDepHelpReceiveService_Is1Or2", (edits) => edits.OtherDepHelpReceiveService_Is1Or2, false);// "OCAN Other Dependants must be 1 or 2 if there is a Likert value";
            Subscribe(parent, "OCAN_OtherDepHelpNeedService_Is1Or2", (edits) => edits.OtherDepHelpNeedService_Is1Or2, false);// "OCAN Other Dependants must be 1 or 2 if there is a Likert value";
        }
        private void OtherDepHelpFriends(IEdits parent)
        {
            // The parent range rule is repeated for the same reason as in the other sections.
            Subscribe(parent, "OCAN_OtherDependants_ValidValue", (edits) => edits.OtherDependants_ValidValue, false);// "OCAN Other Dependants must be 0,1, or 8";
            Subscribe(parent, "OCAN_OtherDepHelpFriends_ValidValue", (edits) => edits.OtherDepHelpFriends_ValidValue, false);// "OCAN Other Dependants help from friends/informal helpers must be 0-4";
            Subscribe(parent, "OCAN_OtherDepHelpFriends_Is1Or2", (edits) => edits.OtherDepHelpFriends_Is1Or2, false);// "OCAN Other Dependants must be 1 or 2 if there is a Likert value";
        }
        private void OtherDepHelpReceiveService(IEdits parent)
        {
            Subscribe(parent, "OCAN_OtherDependants_ValidValue", (edits) => edits.OtherDependants_ValidValue, false);// "OCAN Other Dependants must be 0,1, or 8";
            Subscribe(parent, "OCAN_OtherDepHelpReceiveService_ValidValue", (edits) => edits.OtherDepHelpReceiveService_ValidValue, false);// "OCAN Other Dependants help from services that you received must be 0-4";
            Subscribe(parent, "OCAN_OtherDepHelpReceiveService_Is1Or2", (edits) => edits.OtherDepHelpReceiveService_Is1Or2, false);// "OCAN Other Dependants must be 1 or 2 if there is a Likert value";
        }
        private void OtherDepHelpNeedService(IEdits parent)
        {
            Subscribe(parent, "OCAN_OtherDependants_ValidValue", (edits) => edits.OtherDependants_ValidValue, false);// "OCAN Other Dependants must be 0,1, or 8";
            Subscribe(parent, "OCAN_OtherDepHelpNeedService_ValidValue", (edits) => edits.OtherDepHelpNeedService_ValidValue, false);// "OCAN Other Dependants help from services that you needed but did not receive must be 0-4";
            Subscribe(parent, "OCAN_OtherDepHelpNeedService_Is1Or2", (edits) => edits.OtherDepHelpNeedService_Is1Or2, false);// "OCAN Other Dependants must be 1 or 2 if there is a Likert value";
        }
        private void OtherDepComments(IEdits parent)
        {
            // This message and the other sections differ in how they word the limit. The actual
            // bound is set inside the property, not here.
            Subscribe(parent, "OCAN_OtherDepComments_Length", (edits) => edits.OtherDepComments_Length, false);// "An Other dependants comment must be 71 or fewer characters";
        }
        private void OtherDepActions(IEdits parent)
        {
            Subscribe(parent, "OCAN_OtherDepActions_Length", (edits) => edits.OtherDepActions_Length, false);// "An Other dependants action comment must be 71 or fewer characters";
        }
        private void OtherDepByWhom(IEdits parent)
        {
            Subscribe(parent, "OCAN_OtherDepByWhom_Length", (edits) => edits.OtherDepByWhom_Length, false);// "An Other dependants by whom comment must be 35 or fewer characters";
        }
        private void OtherDepReviewDate(IEdits parent)
        {
            Subscribe(parent, "OCAN_OtherDepReviewDate_ValidValue", (edits) => edits.OtherDepReviewDate_ValidValue, false);// "OCAN Other Dependants must have valid review date in the correct format if a value has been entered";
        }
        private void BasicEducation(IEdits parent)
        {
            // Basic education registers its parent and rating rules in the same way as the
            // sections above.
            Subscribe(parent, "OCAN_BasicEducation_ValidValue", (edits) => edits.BasicEducation_ValidValue, false);//"BasicEducation must be 0,1, or 8.";
            Subscribe(parent, "OCAN_BasicEdHelpFriends_Is1Or2", (edits) => edits.BasicEdHelpFriends_Is1Or2, false);//"BasicEdHelpFriends must be 1 or 2 if a Likert value has been entered";
            Subscribe(parent, "OCAN_BasicEdHelpReceiveService_Is1Or2", (edits) => edits.BasicEdHelpReceiveService_Is1Or2, false);//"BasicEdHelpReceiveService must be 1 or 2 if a Likert value has been entered";
            Subscribe(parent, "OCAN_BasicEdHelpNeedService_Is1Or2", (edits) => edits.BasicEdHelpNeedService_Is1Or2, false);//"BasicEdHelpNeedService must be 1 or 2 if a Likert value has been entered";
        }
        private void BasicEdHelpFriends(IEdits parent)
        {
            // Each education rating subscribes the parent rule, its own range rule and its link
            // rule. This keeps all three in step when any one field changes.
            Subscribe(parent, "OCAN_BasicEducation_ValidValue", (edits) => edits.BasicEducation_ValidValue, false);//"BasicEducation must be 0,1, or 8.";
            Subscribe(parent, "OCAN_BasicEdHelpFriends_ValidValue", (edits) => edits.BasicEdHelpFriends_ValidValue, false);//"BasicEdHelpFriends must be 0-4 if a Likert value has been entered";
            Subscribe(parent, "OCAN_BasicEdHelpFriends_Is1Or2", (edits) => edits.BasicEdHelpFriends_Is1Or2, false);//"BasicEdHelpFriends must be 1 or 2 if a Likert value has been entered";
        }
        private void BasicEdHelpReceiveService(IEdits parent)
        {
            // This method mirrors BasicEdHelpFriends for the rating of services received.
            Subscribe(parent, "OCAN_BasicEducation_ValidValue", (edits) => edits.BasicEducation_ValidValue, false);//"BasicEducation must be 0,1, or 8";
            Subscribe(parent, "OCAN_BasicEdHelpReceiveService_ValidValue", (edits) => edits.BasicEdHelpReceiveService_ValidValue, false);//"BasicEdHelpReceiveService must be 0-4 if a Likert value has been entered";
            Subscribe(parent, "OCAN_BasicEdHelpReceiveService_Is1Or2", (edits) => edits.BasicEdHelpReceiveService_Is1Or2, false);//"BasicEdHelpReceiveService must be 1 or 2 if a Likert value has been entered";
        }
    }
}
