/*
 * Registers an IStates parent against named OCAN entries for the drugs, other-addiction, company,
 * intimate-relationship, sexual-expression and child-care parts of the states factory. Each
 * private method takes the parent and calls Subscribe once per entry, pairing a key string with a
 * lambda that reads the matching property from a state object, and every call passes false. A
 * section's main-item method subscribes the parent to that item and its three help entries, while
 * each help method subscribes only to the main item and itself. The "other" text pairs subscribe
 * both members from either side, and each Actions method calls SumOfActions(parent) after its own
 * subscription.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules;

public partial class OCAN_StatesFactory : IStatesFactory
{
    /// <summary>
    /// Covers four keys: the main drugs item plus all three help entries. Each help method below
    /// covers only the main item and itself, so Drugs reaches every help entry but no help entry
    /// reaches a sibling help entry.
    /// </summary>
    private void Drugs(IStates parent)
    {
        Subscribe(parent, "OCAN_Drugs", state => state.Drugs, false);
        Subscribe(parent, "OCAN_DrugsHelpFriends", state => state.DrugsHelpFriends, false);
        Subscribe(parent, "OCAN_DrugsHelpReceiveService", state => state.DrugsHelpReceiveService, false);
        Subscribe(parent, "OCAN_DrugsHelpNeedService", state => state.DrugsHelpNeedService, false);
    }
    /// <summary>
    /// Two keys, main item first. For example, DrugsHelpFriends(p) leaves p subscribed to
    /// OCAN_Drugs and OCAN_DrugsHelpFriends, but not to OCAN_DrugsHelpReceiveService or
    /// OCAN_DrugsHelpNeedService.
    /// </summary>
    private void DrugsHelpFriends(IStates parent)
    {
        Subscribe(parent, "OCAN_Drugs", state => state.Drugs, false);
        Subscribe(parent, "OCAN_DrugsHelpFriends", state => state.DrugsHelpFriends, false);
    }
    /// <summary>
    /// Each key string in this file is the selected property's name with the OCAN_ prefix; here the
    /// key OCAN_DrugsHelpReceiveService goes with state.DrugsHelpReceiveService. Keeping that
    /// pairing when adding an entry keeps it consistent with every other call.
    /// </summary>
    private void DrugsHelpReceiveService(IStates parent)
    {
        Subscribe(parent, "OCAN_Drugs", state => state.Drugs, false);
        Subscribe(parent, "OCAN_DrugsHelpReceiveService", state => state.DrugsHelpReceiveService, false);
    }
    /// <summary>
    /// The three Drugs help methods differ only in their second key; all of them share OCAN_Drugs
    /// as the first.
    /// </summary>
    private void DrugsHelpNeedService(IStates parent)
    {
        Subscribe(parent, "OCAN_Drugs", state => state.Drugs, false);
        Subscribe(parent, "OCAN_DrugsHelpNeedService", state => state.DrugsHelpNeedService, false);
    }
    /// <summary>
    /// Single-key methods like this one (comments, by-whom, review date, each drug type) subscribe
    /// the parent only to their own entry, with no link to the section's main item.
    /// </summary>
    private void DrugsComments(IStates parent)
    {
        Subscribe(parent, "OCAN_DrugsComments", state => state.DrugsComments, false);
    }
    /// <summary>
    /// Subscribes the actions entry and then runs SumOfActions with the same parent. Every
    /// section's Actions method in this file uses this two-step sequence.
    /// </summary>
    private void DrugsActions(IStates parent)
    {
        Subscribe(parent, "OCAN_DrugsActions", state => state.DrugsActions, false);
        // Runs after the section's own Subscribe, so the actions key is registered for this parent
        // before SumOfActions is called.
        SumOfActions(parent);
    }
    private void DrugsByWhom(IStates parent)
    {
        Subscribe(parent, "OCAN_DrugsByWhom", state => state.DrugsByWhom, false);
    }
    private void DrugsReviewDate(IStates parent)
    {
        Subscribe(parent, "OCAN_DrugsReviewDate", state => state.DrugsReviewDate, false);
    }
    /// <summary>
    /// Each Drug_ method covers one substance and subscribes only to its own key; none is linked to
    /// OCAN_Drugs or to another Drug_ key.
    /// </summary>
    private void Drug_Marijuana(IStates parent)
    {
        Subscribe(parent, "OCAN_Drug_Marijuana", state => state.Drug_Marijuana, false);
    }
    private void Drug_Cocaine(IStates parent)
    {
        Subscribe(parent, "OCAN_Drug_Cocaine", state => state.Drug_Cocaine, false);
    }
    private void Drug_Hallucinogen(IStates parent)
    {
        Subscribe(parent, "OCAN_Drug_Hallucinogen", state => state.Drug_Hallucinogen, false);
    }
    private void Drug_Stimulants(IStates parent)
    {
        Subscribe(parent, "OCAN_Drug_Stimulants", state => state.Drug_Stimulants, false);
    }
    private void Drug_Opiates(IStates parent)
    {
        Subscribe(parent, "OCAN_Drug_Opiates", state => state.Drug_Opiates, false);
    }
    private void Drug_Sedatives(IStates parent)
    {
        Subscribe(parent, "OCAN_Drug_Sedatives", state => state.Drug_Sedatives, false);
    }
    private void Drug_OverCounter(IStates parent)
    {
        Subscribe(parent, "OCAN_Drug_OverCounter", state => state.Drug_OverCounter, false);
    }
    private void Drug_Solvents(IStates parent)
    {
        Subscribe(parent, "OCAN_Drug_Solvents", state => state.Drug_Solvents, false);
    }
    /// <summary>
    /// Drug_OTH and Drug_Other subscribe the same two keys in the same order, so whichever method
    /// is invoked, the parent ends up on both OCAN_Drug_OTH and OCAN_Drug_Other.
    /// </summary>
    private void Drug_OTH(IStates parent)
    {
        Subscribe(parent, "OCAN_Drug_OTH", state => state.Drug_OTH, false);
        Subscribe(parent, "OCAN_Drug_Other", state => state.Drug_Other, false);
    }
    /// <summary>
    /// Mirror of Drug_OTH. A change to one of the pair needs the same change in the other, or the
    /// link stops working from one side.
    /// </summary>
    private void Drug_Other(IStates parent)
    {
        Subscribe(parent, "OCAN_Drug_OTH", state => state.Drug_OTH, false);
        Subscribe(parent, "OCAN_Drug_Other", state => state.Drug_Other, false);
    }
    private void SubstanceInjected(IStates parent)
    {
        Subscribe(parent, "OCAN_SubstanceInjected", state => state.SubstanceInjected, false);
    }
    /// <summary>
    /// A standalone key, like SubstanceInjected above it.
    /// </summary>
    private void DrugStageOfChange(IStates parent)
    {
        Subscribe(parent, "OCAN_DrugStageOfChange", state => state.DrugStageOfChange, false);
    }
    /// <summary>
    /// Repeats the drugs layout for other addiction. The main key spells out OtherAddiction, while
    /// the help, comments, actions, by-whom and review-date keys use the shorter OtherAdd prefix.
    /// </summary>
    private void OtherAddiction(IStates parent)
    {
        Subscribe(parent, "OCAN_OtherAddiction", state => state.OtherAddiction, false);
        Subscribe(parent, "OCAN_OtherAddHelpFriends", state => state.OtherAddHelpFriends, false);
        Subscribe(parent, "OCAN_OtherAddHelpReceiveService", state => state.OtherAddHelpReceiveService, false);
        Subscribe(parent, "OCAN_OtherAddHelpNeedService", state => state.OtherAddHelpNeedService, false);
    }

    /// <summary>
    /// Pairs this help key with the full-name main key OCAN_OtherAddiction, not with an
    /// OtherAdd-prefixed key.
    /// </summary>
    private void OtherAddHelpFriends(IStates parent)
    {
        Subscribe(parent, "OCAN_OtherAddiction", state => state.OtherAddiction, false);
        Subscribe(parent, "OCAN_OtherAddHelpFriends", state => state.OtherAddHelpFriends, false);
    }
    private void OtherAddHelpReceiveService(IStates parent)
    {
        Subscribe(parent, "OCAN_OtherAddiction", state => state.OtherAddiction, false);
        Subscribe(parent, "OCAN_OtherAddHelpReceiveService", state => state.OtherAddHelpReceiveService, false);
    }
    private void OtherAddHelpNeedService(IStates parent)
    {
        Subscribe(parent, "OCAN_OtherAddiction", state => state.OtherAddiction, false);
        Subscribe(parent, "OCAN_OtherAddHelpNeedService", state => state.OtherAddHelpNeedService, false);
    }
    private void OtherAddComments(IStates parent)
    {
        Subscribe(parent, "OCAN_OtherAddComments", state => state.OtherAddComments, false);
    }
    /// <summary>
    /// Same Subscribe-then-SumOfActions sequence as DrugsActions, here for OCAN_OtherAddActions.
    /// </summary>
    private void OtherAddActions(IStates parent)
    {
        Subscribe(parent, "OCAN_OtherAddActions", state => state.OtherAddActions, false);
        SumOfActions(parent);
    }
    private void OtherAddByWhom(IStates parent)
    {
        Subscribe(parent, "OCAN_OtherAddByWhom", state => state.OtherAddByWhom, false);
    }
    private void OtherAddReviewDate(IStates parent)
    {
        Subscribe(parent, "OCAN_OtherAddReviewDate", state => state.OtherAddReviewDate, false);
    }
    /// <summary>
    /// The gambling and nicotine TypeAdd_ keys stand alone, unlike TypeAdd_Other, which is paired
    /// with TypeAddictionOther.
    /// </summary>
    private void TypeAdd_Gambling(IStates parent)
    {
        Subscribe(parent, "OCAN_TypeAdd_Gambling", state => state.TypeAdd_Gambling, false);
    }
    private void TypeAdd_Nicotine(IStates parent)
    {
        Subscribe(parent, "OCAN_TypeAdd_Nicotine", state => state.TypeAdd_Nicotine, false);
    }
    /// <summary>
    /// Links the TypeAdd_Other flag with the TypeAddictionOther entry. TypeAddictionOther below
    /// subscribes the identical pair, so both keys are reached from either method.
    /// </summary>
    private void TypeAdd_Other(IStates parent)
    {
        Subscribe(parent, "OCAN_TypeAdd_Other", state => state.TypeAdd_Other, false);
        Subscribe(parent, "OCAN_TypeAddictionOther", state => state.TypeAddictionOther, false);
    }
    private void TypeAddictionOther(IStates parent)
    {
        Subscribe(parent, "OCAN_TypeAdd_Other", state => state.TypeAdd_Other, false);
        Subscribe(parent, "OCAN_TypeAddictionOther", state => state.TypeAddictionOther, false);
    }
    /// <summary>
    /// The stage-of-change key for this section has no partner key.
    /// </summary>
    private void TypeAdd_StageOfChange(IStates parent)
    {
        Subscribe(parent, "OCAN_TypeAdd_StageOfChange", state => state.TypeAdd_StageOfChange, false);
    }
    /// <summary>
    /// The company section has the same shape: a four-key main method, three two-key help methods,
    /// and single-key Comments, Actions, ByWhom and ReviewDate methods.
    /// </summary>
    private void Company(IStates parent)
    {
        Subscribe(parent, "OCAN_Company", state => state.Company, false);
        Subscribe(parent, "OCAN_CompanyHelpFriends", state => state.CompanyHelpFriends, false);
        Subscribe(parent, "OCAN_CompanyHelpReceiveService", state => state.CompanyHelpReceiveService, false);
        Subscribe(parent, "OCAN_CompanyHelpNeedService", state => state.CompanyHelpNeedService, false);
    }
    /// <summary>
    /// Like DrugsHelpFriends: OCAN_Company plus this help key and nothing else.
    /// </summary>
    private void CompanyHelpFriends(IStates parent)
    {
        Subscribe(parent, "OCAN_Company", state => state.Company, false);
        Subscribe(parent, "OCAN_CompanyHelpFriends", state => state.CompanyHelpFriends, false);
    }
    private void CompanyHelpReceiveService(IStates parent)
    {
        Subscribe(parent, "OCAN_Company", state => state.Company, false);
        Subscribe(parent, "OCAN_CompanyHelpReceiveService", state => state.CompanyHelpReceiveService, false);
    }
    private void CompanyHelpNeedService(IStates parent)
    {
        Subscribe(parent, "OCAN_Company", state => state.Company, false);
        Subscribe(parent, "OCAN_CompanyHelpNeedService", state => state.CompanyHelpNeedService, false);
    }
    private void CompanyComments(IStates parent)
    {
        Subscribe(parent, "OCAN_CompanyComments", state => state.CompanyComments, false);
    }
    /// <summary>
    /// Company's actions entry also triggers SumOfActions for the parent once it is subscribed.
    /// </summary>
    private void CompanyActions(IStates parent)
    {
        Subscribe(parent, "OCAN_CompanyActions", state => state.CompanyActions, false);
        SumOfActions(parent);
    }
    private void CompanyByWhom(IStates parent)
    {
        Subscribe(parent, "OCAN_CompanyByWhom", state => state.CompanyByWhom, false);
    }
    private void CompanyReviewDate(IStates parent)
    {
        Subscribe(parent, "OCAN_CompanyReviewDate", state => state.CompanyReviewDate, false);
    }
    /// <summary>
    /// The main key here is OCAN_IntimateRelationship, but the help, comments, actions, by-whom and
    /// review-date keys use the shorter Relationship prefix. The help methods below pair with the
    /// IntimateRelationship key.
    /// </summary>
    private void IntimateRelationship(IStates parent)
    {
        Subscribe(parent, "OCAN_IntimateRelationship", state => state.IntimateRelationship, false);
        Subscribe(parent, "OCAN_RelationshipHelpFriends", state => state.RelationshipHelpFriends, false);
        Subscribe(parent, "OCAN_RelationshipHelpReceiveService", state => state.RelationshipHelpReceiveService, false);
        Subscribe(parent, "OCAN_RelationshipHelpNeedService", state => state.RelationshipHelpNeedService, false);
    }
    /// <summary>
    /// Two keys: the IntimateRelationship main item and this Relationship help entry.
    /// </summary>
    private void RelationshipHelpFriends(IStates parent)
    {
        Subscribe(parent, "OCAN_IntimateRelationship", state => state.IntimateRelationship, false);
        Subscribe(parent, "OCAN_RelationshipHelpFriends", state => state.RelationshipHelpFriends, false);
    }
    private void RelationshipHelpReceiveService(IStates parent)
    {
        Subscribe(parent, "OCAN_IntimateRelationship", state => state.IntimateRelationship, false);
        Subscribe(parent, "OCAN_RelationshipHelpReceiveService", state => state.RelationshipHelpReceiveService, false);
    }
    private void RelationshipHelpNeedService(IStates parent)
    {
        Subscribe(parent, "OCAN_IntimateRelationship", state => state.IntimateRelationship, false);
        Subscribe(parent, "OCAN_RelationshipHelpNeedService", state => state.RelationshipHelpNeedService, false);
    }
    private void RelationshipComments(IStates parent)
    {
        Subscribe(parent, "OCAN_RelationshipComments", state => state.RelationshipComments, false);
    }
    /// <summary>
    /// Relationship actions follow the same Subscribe-then-SumOfActions order as the other
    /// sections.
    /// </summary>
    private void RelationshipActions(IStates parent)
    {
        Subscribe(parent, "OCAN_RelationshipActions", state => state.RelationshipActions, false);
        SumOfActions(parent);
    }
    private void RelationshipByWhom(IStates parent)
    {
        Subscribe(parent, "OCAN_RelationshipByWhom", state => state.RelationshipByWhom, false);
    }
    private void RelationshipReviewDate(IStates parent)
    {
        Subscribe(parent, "OCAN_RelationshipReviewDate", state => state.RelationshipReviewDate, false);
    }
    /// <summary>
    /// The main key is OCAN_SexualExpression, while its help, comments, actions, by-whom and
    /// review-date keys use only the Sexual prefix.
    /// </summary>
    private void SexualExpression(IStates parent)
    {
        Subscribe(parent, "OCAN_SexualExpression", state => state.SexualExpression, false);
        Subscribe(parent, "OCAN_SexualHelpFriends", state => state.SexualHelpFriends, false);
        Subscribe(parent, "OCAN_SexualHelpReceiveService", state => state.SexualHelpReceiveService, false);
        Subscribe(parent, "OCAN_SexualHelpNeedService", state => state.SexualHelpNeedService, false);
    }
    /// <summary>
    /// Each Sexual help method pairs OCAN_SexualExpression with its own key.
    /// </summary>
    private void SexualHelpFriends(IStates parent)
    {
        Subscribe(parent, "OCAN_SexualExpression", state => state.SexualExpression, false);
        Subscribe(parent, "OCAN_SexualHelpFriends", state => state.SexualHelpFriends, false);
    }
    private void SexualHelpReceiveService(IStates parent)
    {
        Subscribe(parent, "OCAN_SexualExpression", state => state.SexualExpression, false);
        Subscribe(parent, "OCAN_SexualHelpReceiveService", state => state.SexualHelpReceiveService, false);
    }
    private void SexualHelpNeedService(IStates parent)
    {
        Subscribe(parent, "OCAN_SexualExpression", state => state.SexualExpression, false);
        Subscribe(parent, "OCAN_SexualHelpNeedService", state => state.SexualHelpNeedService, false);
    }
    private void SexualComments(IStates parent)
    {
        Subscribe(parent, "OCAN_SexualComments", state => state.SexualComments, false);
    }
    /// <summary>
    /// Another Actions method: it subscribes its key first, then calls SumOfActions with the same
    /// parent.
    /// </summary>
    private void SexualActions(IStates parent)
    {
        Subscribe(parent, "OCAN_SexualActions", state => state.SexualActions, false);
        SumOfActions(parent);
    }
    private void SexualByWhom(IStates parent)
    {
        Subscribe(parent, "OCAN_SexualByWhom", state => state.SexualByWhom, false);
    }
    private void SexualReviewDate(IStates parent)
    {
        Subscribe(parent, "OCAN_SexualReviewDate", state => state.SexualReviewDate, false);
    }
    /// <summary>
    /// SexualOrient and SexualOrientOther form a mutual pair like Drug_OTH and Drug_Other, each
    /// subscribing the parent to both keys in the same order.
    /// </summary>
    private void SexualOrient(IStates parent)
    {
        Subscribe(parent, "OCAN_SexualOrient", state => state.SexualOrient, false);
        Subscribe(parent, "OCAN_SexualOrientOther", state => state.SexualOrientOther, false);
    }
    /// <summary>
    /// Mirror of SexualOrient; both methods must keep listing the same two keys.
    /// </summary>
    private void SexualOrientOther(IStates parent)
    {
        Subscribe(parent, "OCAN_SexualOrient", state => state.SexualOrient, false);
        Subscribe(parent, "OCAN_SexualOrientOther", state => state.SexualOrientOther, false);
    }
    /// <summary>
    /// The child-care section uses the company layout: this main method covers the item plus three
    /// help entries, and the two-key help methods follow.
    /// </summary>
    private void ChildCare(IStates parent)
    {
        Subscribe(parent, "OCAN_ChildCare", state => state.ChildCare, false);
        Subscribe(parent, "OCAN_ChildCareHelpFriends", state => state.ChildCareHelpFriends, false);
        Subscribe(parent, "OCAN_ChildCareHelpReceiveService", state => state.ChildCareHelpReceiveService, false);
        Subscribe(parent, "OCAN_ChildCareHelpNeedService", state => state.ChildCareHelpNeedService, false);
    }
    /// <summary>
    /// Two keys: OCAN_ChildCare and this help entry.
    /// </summary>
    private void ChildCareHelpFriends(IStates parent)
    {
        Subscribe(parent, "OCAN_ChildCare", state => state.ChildCare, false);
        Subscribe(parent, "OCAN_ChildCareHelpFriends", state => state.ChildCareHelpFriends, false);
    }
    private void ChildCareHelpReceiveService(IStates parent)
    {
        Subscribe(parent, "OCAN_ChildCare", state => state.ChildCare, false);
        Subscribe(parent, "OCAN_ChildCareHelpReceiveService", state => state.ChildCareHelpReceiveService, false);
    }
    private void ChildCareHelpNeedService(IStates parent)
    {
        Subscribe(parent, "OCAN_ChildCare", state => state.ChildCare, false);
        Subscribe(parent, "OCAN_ChildCareHelpNeedService", state => state.ChildCareHelpNeedService, false);
    }
    private void ChildCareComments(IStates parent)
    {
        Subscribe(parent, "OCAN_ChildCareComments", state => state.ChildCareComments, false);
    }
    /// <summary>
    /// The last Actions method in the file, with the same order as the others: its own key first,
    /// then SumOfActions.
    /// </summary>
    private void ChildCareActions(IStates parent)
    {
        Subscribe(parent, "OCAN_ChildCareActions", state => state.ChildCareActions, false);
        SumOfActions(parent);
    }
    private void ChildCareByWhom(IStates parent)
    {
        Subscribe(parent, "OCAN_ChildCareByWhom", state => state.ChildCareByWhom, false);
    }
    /// <summary>
    /// Review-date keys stand alone in every section, as this one does.
    /// </summary>
    private void ChildCareReviewDate(IStates parent)
    {
        Subscribe(parent, "OCAN_ChildCareReviewDate", state => state.ChildCareReviewDate, false);
    }
}
