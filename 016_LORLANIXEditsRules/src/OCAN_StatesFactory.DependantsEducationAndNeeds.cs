/*
 * Registers, for one parent IStates, a set of subscriptions by calling Subscribe with a string key
 * and a lambda that reads the same-named property from its states argument. Each private method
 * covers one field and takes only the parent. In the OtherDep, BasicEd, Communication, Transport,
 * Money and Benefits groups, the root method subscribes the root key plus its three Help keys, and
 * each Help method subscribes the root key plus its own. Comments, ByWhom and ReviewDate methods
 * subscribe only their own key, while each Actions method also calls SumOfActions with the same
 * parent. Every Subscribe call here passes autoSuspend: false, and no method reads or writes a
 * field directly.
 */
using LORLANIX.ClassInterfaces;
using System.Windows.Forms;

namespace LORLANIX.EditsRules
{
    public partial class OCAN_StatesFactory : IStatesFactory
    {
        /// <summary>
        /// Root of the OtherDep group. The root property is OtherDependants, while its seven
        /// companions use the shorter OtherDep stem, so keys for this group cannot be built from
        /// one stem. Because the root subscribes all three Help keys and each Help method
        /// subscribes the root key, every link between the root and a Help field is registered from
        /// both sides.
        /// </summary>
        private void OtherDependants(IStates parent)
        {
            // Each key is the property name with an OCAN_ prefix, and the lambda returns that same
            // property. Renaming either the key or the property means changing both, or the key
            // ends up paired with a different value. The lambdas capture no local variable and
            // read only their own parameter.
            Subscribe(parent, "OCAN_OtherDependants", states => { return states.OtherDependants; }, autoSuspend: false);
            // The Help keys follow the same order, HelpFriends then HelpReceiveService then
            // HelpNeedService, in all six root methods of this file.
            Subscribe(parent, "OCAN_OtherDepHelpFriends", states => { return states.OtherDepHelpFriends; }, autoSuspend: false);
            Subscribe(parent, "OCAN_OtherDepHelpReceiveService", states => { return states.OtherDepHelpReceiveService; }, autoSuspend: false);
            Subscribe(parent, "OCAN_OtherDepHelpNeedService", states => { return states.OtherDepHelpNeedService; }, autoSuspend: false);
        }
        /// <summary>
        /// Each Help method subscribes exactly two keys: the group root first, then its own. For
        /// example, OtherDepHelpFriends registers OCAN_OtherDependants and
        /// OCAN_OtherDepHelpFriends, but neither of the other two Help keys, so the Help fields are
        /// not linked to one another.
        /// </summary>
        private void OtherDepHelpFriends(IStates parent)
        {
            Subscribe(parent, "OCAN_OtherDependants", states => { return states.OtherDependants; }, autoSuspend: false);
            Subscribe(parent, "OCAN_OtherDepHelpFriends", states => { return states.OtherDepHelpFriends; }, autoSuspend: false);
        }
        /// <summary>
        /// The key OCAN_OtherDependants is passed to Subscribe by four methods: the root and its
        /// three Help methods. If more than one of them runs for the same parent, the same key is
        /// subscribed more than once.
        /// </summary>
        private void OtherDepHelpReceiveService(IStates parent)
        {
            Subscribe(parent, "OCAN_OtherDependants", states => { return states.OtherDependants; }, autoSuspend: false);
            Subscribe(parent, "OCAN_OtherDepHelpReceiveService", states => { return states.OtherDepHelpReceiveService; }, autoSuspend: false);
        }
        private void OtherDepHelpNeedService(IStates parent)
        {
            Subscribe(parent, "OCAN_OtherDependants", states => { return states.OtherDependants; }, autoSuspend: false);
            Subscribe(parent, "OCAN_OtherDepHelpNeedService", states => { return states.OtherDepHelpNeedService; }, autoSuspend: false);
        }

        /// <summary>
        /// A single-key method. Unlike the Help fields, it does not subscribe the root key, so it
        /// has no subscription tying it to OCAN_OtherDependants.
        /// </summary>
        private void OtherDepComments(IStates parent)
        {
            Subscribe(parent, "OCAN_OtherDepComments", states => { return states.OtherDepComments; }, autoSuspend: false);
        }
        private void OtherDepActions(IStates parent)
        {
            // The Actions method subscribes its own key and then calls SumOfActions on the same
            // parent. The same two steps appear in each of the six Actions methods: OtherDep,
            // BasicEd, Communication, Transport, Money and Benefits.
            Subscribe(parent, "OCAN_OtherDepActions", states => { return states.OtherDepActions; }, autoSuspend: false);
            // SumOfActions takes only the parent, not this group's key or selector. Any Actions
            // method therefore reaches the same shared call, once per Actions method invoked for a
            // parent.
            SumOfActions(parent);
        }
        /// <summary>
        /// Subscribes only its own key, with no link to the root or to the Actions sum.
        /// </summary>
        private void OtherDepByWhom(IStates parent)
        {
            Subscribe(parent, "OCAN_OtherDepByWhom", states => { return states.OtherDepByWhom; }, autoSuspend: false);
        }
        /// <summary>
        /// Subscribes only its own key. The value is read through the selector like every other
        /// field; no parsing or conversion happens here.
        /// </summary>
        private void OtherDepReviewDate(IStates parent)
        {
            Subscribe(parent, "OCAN_OtherDepReviewDate", states => { return states.OtherDepReviewDate; }, autoSuspend: false);
        }

        /// <summary>
        /// Root of the BasicEd group. It follows the same eight-method shape as OtherDep: root,
        /// three Help methods, Comments, Actions, ByWhom and ReviewDate. Here the root property,
        /// BasicEducation, does not share the BasicEd stem used by its companions.
        /// </summary>
        private void BasicEducation(IStates parent)
        {
            Subscribe(parent, "OCAN_BasicEducation", states => { return states.BasicEducation; }, autoSuspend: false);
            Subscribe(parent, "OCAN_BasicEdHelpFriends", states => { return states.BasicEdHelpFriends; }, autoSuspend: false);
            Subscribe(parent, "OCAN_BasicEdHelpReceiveService", states => { return states.BasicEdHelpReceiveService; }, autoSuspend: false);
            Subscribe(parent, "OCAN_BasicEdHelpNeedService", states => { return states.BasicEdHelpNeedService; }, autoSuspend: false);
        }
        /// <summary>
        /// Same two-key pattern as the other Help methods. BasicEdHelpFriends registers
        /// OCAN_BasicEducation and OCAN_BasicEdHelpFriends.
        /// </summary>
        private void BasicEdHelpFriends(IStates parent)
        {
            Subscribe(parent, "OCAN_BasicEducation", states => { return states.BasicEducation; }, autoSuspend: false);
            Subscribe(parent, "OCAN_BasicEdHelpFriends", states => { return states.BasicEdHelpFriends; }, autoSuspend: false);
        }
        private void BasicEdHelpReceiveService(IStates parent)
        {
            Subscribe(parent, "OCAN_BasicEducation", states => { return states.BasicEducation; }, autoSuspend: false);
            Subscribe(parent, "OCAN_BasicEdHelpReceiveService", states => { return states.BasicEdHelpReceiveService; }, autoSuspend: false);
        }
        private void BasicEdHelpNeedService(IStates parent)
        {
            Subscribe(parent, "OCAN_BasicEducation", states => { return states.BasicEducation; }, autoSuspend: false);
            Subscribe(parent, "OCAN_BasicEdHelpNeedService", states => { return states.BasicEdHelpNeedService; }, autoSuspend: false);
        }

        private void BasicEdComments(IStates parent)
        {
            Subscribe(parent, "OCAN_BasicEdComments", states => { return states.BasicEdComments; }, autoSuspend: false);
        }
        /// <summary>
        /// Subscribes its own key, then calls SumOfActions, matching the other five Actions
        /// methods.
        /// </summary>
        private void BasicEdActions(IStates parent)
        {
            Subscribe(parent, "OCAN_BasicEdActions", states => { return states.BasicEdActions; }, autoSuspend: false);
            SumOfActions(parent);
        }
        private void BasicEdByWhom(IStates parent)
        {
            Subscribe(parent, "OCAN_BasicEdByWhom", states => { return states.BasicEdByWhom; }, autoSuspend: false);
        }
        private void BasicEdReviewDate(IStates parent)
        {
            Subscribe(parent, "OCAN_BasicEdReviewDate", states => { return states.BasicEdReviewDate; }, autoSuspend: false);
        }

        /// <summary>
        /// LevelEducation stands alone. It has no Help, Comments or Actions companions and is not
        /// linked to OCAN_BasicEducation, so it subscribes nothing but its own key.
        /// </summary>
        private void LevelEducation(IStates parent)
        {
            Subscribe(parent, "OCAN_LevelEducation", states => { return states.LevelEducation; }, autoSuspend: false);
        }

        /// <summary>
        /// Root of the Communication group. Here the root and its companions share the full
        /// Communication stem, so each companion key is the root key with a suffix added, such as
        /// OCAN_Communication plus HelpFriends.
        /// </summary>
        private void Communication(IStates parent)
        {
            Subscribe(parent, "OCAN_Communication", states => { return states.Communication; }, autoSuspend: false);
            Subscribe(parent, "OCAN_CommunicationHelpFriends", states => { return states.CommunicationHelpFriends; }, autoSuspend: false);
            Subscribe(parent, "OCAN_CommunicationHelpReceiveService", states => { return states.CommunicationHelpReceiveService; }, autoSuspend: false);
            Subscribe(parent, "OCAN_CommunicationHelpNeedService", states => { return states.CommunicationHelpNeedService; }, autoSuspend: false);
        }
        /// <summary>
        /// The Help methods subscribe the root key and their own. Traced for this group,
        /// OCAN_Communication is subscribed by four methods, and each Help key by two.
        /// </summary>
        private void CommunicationHelpFriends(IStates parent)
        {
            Subscribe(parent, "OCAN_Communication", states => { return states.Communication; }, autoSuspend: false);
            Subscribe(parent, "OCAN_CommunicationHelpFriends", states => { return states.CommunicationHelpFriends; }, autoSuspend: false);
        }
        private void CommunicationHelpReceiveService(IStates parent)
        {
            Subscribe(parent, "OCAN_Communication", states => { return states.Communication; }, autoSuspend: false);
            Subscribe(parent, "OCAN_CommunicationHelpReceiveService", states => { return states.CommunicationHelpReceiveService; }, autoSuspend: false);
        }
        private void CommunicationHelpNeedService(IStates parent)
        {
            Subscribe(parent, "OCAN_Communication", states => { return states.Communication; }, autoSuspend: false);
            Subscribe(parent, "OCAN_CommunicationHelpNeedService", states => { return states.CommunicationHelpNeedService; }, autoSuspend: false);
        }

        private void CommunicationComments(IStates parent)
        {
            Subscribe(parent, "OCAN_CommunicationComments", states => { return states.CommunicationComments; }, autoSuspend: false);
        }
        /// <summary>
        /// Communication's Actions step, followed by the shared SumOfActions call on the same
        /// parent.
        /// </summary>
        private void CommunicationActions(IStates parent)
        {
            Subscribe(parent, "OCAN_CommunicationActions", states => { return states.CommunicationActions; }, autoSuspend: false);
            SumOfActions(parent);
        }
        private void CommunicationByWhom(IStates parent)
        {
            Subscribe(parent, "OCAN_CommunicationByWhom", states => { return states.CommunicationByWhom; }, autoSuspend: false);
        }
        private void CommunicationReviewDate(IStates parent)
        {
            Subscribe(parent, "OCAN_CommunicationReviewDate", states => { return states.CommunicationReviewDate; }, autoSuspend: false);
        }

        /// <summary>
        /// Root of the Transport group, with the same four-key shape as the other roots. It
        /// registers OCAN_Transport, OCAN_TransportHelpFriends, OCAN_TransportHelpReceiveService
        /// and OCAN_TransportHelpNeedService.
        /// </summary>
        private void Transport(IStates parent)
        {
            Subscribe(parent, "OCAN_Transport", states => { return states.Transport; }, autoSuspend: false);
            Subscribe(parent, "OCAN_TransportHelpFriends", states => { return states.TransportHelpFriends; }, autoSuspend: false);
            Subscribe(parent, "OCAN_TransportHelpReceiveService", states => { return states.TransportHelpReceiveService; }, autoSuspend: false);
            Subscribe(parent, "OCAN_TransportHelpNeedService", states => { return states.TransportHelpNeedService; }, autoSuspend: false);
        }
        private void TransportHelpFriends(IStates parent)
        {
            Subscribe(parent, "OCAN_Transport", states => { return states.Transport; }, autoSuspend: false);
            Subscribe(parent, "OCAN_TransportHelpFriends", states => { return states.TransportHelpFriends; }, autoSuspend: false);
        }
        private void TransportHelpReceiveService(IStates parent)
        {
            Subscribe(parent, "OCAN_Transport", states => { return states.Transport; }, autoSuspend: false);
            Subscribe(parent, "OCAN_TransportHelpReceiveService", states => { return states.TransportHelpReceiveService; }, autoSuspend: false);
        }
        private void TransportHelpNeedService(IStates parent)
        {
            Subscribe(parent, "OCAN_Transport", states => { return states.Transport; }, autoSuspend: false);
            Subscribe(parent, "OCAN_TransportHelpNeedService", states => { return states.TransportHelpNeedService; }, autoSuspend: false);
        }

        private void TransportComments(IStates parent)
        {
            Subscribe(parent, "OCAN_TransportComments", states => { return states.TransportComments; }, autoSuspend: false);
        }
        /// <summary>
        /// Transport's Actions step. As in every Actions method here, the own-key subscription
        /// comes before SumOfActions.
        /// </summary>
        private void TransportActions(IStates parent)
        {
            Subscribe(parent, "OCAN_TransportActions", states => { return states.TransportActions; }, autoSuspend: false);
            SumOfActions(parent);
        }
        private void TransportByWhom(IStates parent)
        {
            Subscribe(parent, "OCAN_TransportByWhom", states => { return states.TransportByWhom; }, autoSuspend: false);
        }
        private void TransportReviewDate(IStates parent)
        {
            Subscribe(parent, "OCAN_TransportReviewDate", states => { return states.TransportReviewDate; }, autoSuspend: false);
        }

        /// <summary>
        /// Root of the Money group, built on the same pattern: four keys here, then two in each
        /// Help method.
        /// </summary>
        private void Money(IStates parent)
        {
            Subscribe(parent, "OCAN_Money", states => { return states.Money; }, autoSuspend: false);
            Subscribe(parent, "OCAN_MoneyHelpFriends", states => { return states.MoneyHelpFriends; }, autoSuspend: false);
            Subscribe(parent, "OCAN_MoneyHelpReceiveService", states => { return states.MoneyHelpReceiveService; }, autoSuspend: false);
            Subscribe(parent, "OCAN_MoneyHelpNeedService", states => { return states.MoneyHelpNeedService; }, autoSuspend: false);
        }
        private void MoneyHelpFriends(IStates parent)
        {
            Subscribe(parent, "OCAN_Money", states => { return states.Money; }, autoSuspend: false);
            Subscribe(parent, "OCAN_MoneyHelpFriends", states => { return states.MoneyHelpFriends; }, autoSuspend: false);
        }
        private void MoneyHelpReceiveService(IStates parent)
        {
            Subscribe(parent, "OCAN_Money", states => { return states.Money; }, autoSuspend: false);
            Subscribe(parent, "OCAN_MoneyHelpReceiveService", states => { return states.MoneyHelpReceiveService; }, autoSuspend: false);
        }
        private void MoneyHelpNeedService(IStates parent)
        {
            Subscribe(parent, "OCAN_Money", states => { return states.Money; }, autoSuspend: false);
            Subscribe(parent, "OCAN_MoneyHelpNeedService", states => { return states.MoneyHelpNeedService; }, autoSuspend: false);
        }

        private void MoneyComments(IStates parent)
        {
            Subscribe(parent, "OCAN_MoneyComments", states => { return states.MoneyComments; }, autoSuspend: false);
        }
        /// <summary>
        /// Money's Actions step, which also calls SumOfActions.
        /// </summary>
        private void MoneyActions(IStates parent)
        {
            Subscribe(parent, "OCAN_MoneyActions", states => { return states.MoneyActions; }, autoSuspend: false);
            SumOfActions(parent);
        }
        private void MoneyByWhom(IStates parent)
        {
            Subscribe(parent, "OCAN_MoneyByWhom", states => { return states.MoneyByWhom; }, autoSuspend: false);
        }
        private void MoneyReviewDate(IStates parent)
        {
            Subscribe(parent, "OCAN_MoneyReviewDate", states => { return states.MoneyReviewDate; }, autoSuspend: false);
        }

        /// <summary>
        /// SourceIncome and SourceIncomeOther each subscribe the same two keys in the same order.
        /// Either method therefore registers the pair. Unlike the Help groups, this pair has no
        /// third member and no Actions or Comments companions.
        /// </summary>
        private void SourceIncome(IStates parent)
        {
            Subscribe(parent, "OCAN_SourceIncome", states => { return states.SourceIncome; }, autoSuspend: false);
            Subscribe(parent, "OCAN_SourceIncomeOther", states => { return states.SourceIncomeOther; }, autoSuspend: false);
        }
        private void SourceIncomeOther(IStates parent)
        {
            Subscribe(parent, "OCAN_SourceIncome", states => { return states.SourceIncome; }, autoSuspend: false);
            Subscribe(parent, "OCAN_SourceIncomeOther", states => { return states.SourceIncomeOther; }, autoSuspend: false);
        }

        /// <summary>
        /// FamilyIncome and IncomeSupport each subscribe a single key and are not linked to
        /// SourceIncome or to the Money group.
        /// </summary>
        private void FamilyIncome(IStates parent)
        {
            Subscribe(parent, "OCAN_FamilyIncome", states => { return states.FamilyIncome; }, autoSuspend: false);
        }

        private void IncomeSupport(IStates parent)
        {
            Subscribe(parent, "OCAN_IncomeSupport", states => { return states.IncomeSupport; }, autoSuspend: false);
        }

        /// <summary>
        /// Root of the Benefits group, the last of the six groups that follow the root, Help,
        /// Comments, Actions, ByWhom and ReviewDate shape.
        /// </summary>
        private void Benefits(IStates parent)
        {
            Subscribe(parent, "OCAN_Benefits", states => { return states.Benefits; }, autoSuspend: false);
            Subscribe(parent, "OCAN_BenefitsHelpFriends", states => { return states.BenefitsHelpFriends; }, autoSuspend: false);
            Subscribe(parent, "OCAN_BenefitsHelpReceiveService", states => { return states.BenefitsHelpReceiveService; }, autoSuspend: false);
            Subscribe(parent, "OCAN_BenefitsHelpNeedService", states => { return states.BenefitsHelpNeedService; }, autoSuspend: false);
        }
        private void BenefitsHelpFriends(IStates parent)
        {
            Subscribe(parent, "OCAN_Benefits", states => { return states.Benefits; }, autoSuspend: false);
            Subscribe(parent, "OCAN_BenefitsHelpFriends", states => { return states.BenefitsHelpFriends; }, autoSuspend: false);
        }
        private void BenefitsHelpReceiveService(IStates parent)
        {
            Subscribe(parent, "OCAN_Benefits", states => { return states.Benefits; }, autoSuspend: false);
            Subscribe(parent, "OCAN_BenefitsHelpReceiveService", states => { return states.BenefitsHelpReceiveService; }, autoSuspend: false);
        }
        private void BenefitsHelpNeedService(IStates parent)
        {
            Subscribe(parent, "OCAN_Benefits", states => { return states.Benefits; }, autoSuspend: false);
            Subscribe(parent, "OCAN_BenefitsHelpNeedService", states => { return states.BenefitsHelpNeedService; }, autoSuspend: false);
        }

        private void BenefitsComments(IStates parent)
        {
            Subscribe(parent, "OCAN_BenefitsComments", states => { return states.BenefitsComments; }, autoSuspend: false);
        }
        /// <summary>
        /// Benefits' Actions step, the sixth and last method here that calls SumOfActions.
        /// </summary>
        private void BenefitsActions(IStates parent)
        {
            Subscribe(parent, "OCAN_BenefitsActions", states => { return states.BenefitsActions; }, autoSuspend: false);
            SumOfActions(parent);
        }
        private void BenefitsByWhom(IStates parent)
        {
            Subscribe(parent, "OCAN_BenefitsByWhom", states => { return states.BenefitsByWhom; }, autoSuspend: false);
        }
        private void BenefitsReviewDate(IStates parent)
        {
            Subscribe(parent, "OCAN_BenefitsReviewDate", states => { return states.BenefitsReviewDate; }, autoSuspend: false);
        }

        /// <summary>
        /// Skills, Goals, Needs, Spirituality and Culture each subscribe one key of their own, with
        /// no companions and no SumOfActions call.
        /// </summary>
        private void Skills(IStates parent)
        {
            Subscribe(parent, "OCAN_Skills", states => { return states.Skills; }, autoSuspend: false);
        }
        private void Goals(IStates parent)
        {
            Subscribe(parent, "OCAN_Goals", states => { return states.Goals; }, autoSuspend: false);
        }
        private void Needs(IStates parent)
        {
            Subscribe(parent, "OCAN_Needs", states => { return states.Needs; }, autoSuspend: false);
        }
        private void Spirituality(IStates parent)
        {
            Subscribe(parent, "OCAN_Spirituality", states => { return states.Spirituality; }, autoSuspend: false);
        }
        private void Culture(IStates parent)
        {
            Subscribe(parent, "OCAN_Culture", states => { return states.Culture; }, autoSuspend: false);
        }

        /// <summary>
        /// Fourteen PresIssues methods follow. Each subscribes one key, OCAN_ plus its own name,
        /// and reads the property of the same name. Suffixes are used as they stand, and the keys
        /// are independent of one another. In C#, the order in which the methods are declared has
        /// no effect on how any of them behaves.
        /// </summary>
        private void PresIssues_P11(IStates parent)
        {
            Subscribe(parent, "OCAN_PresIssues_P11", states => { return states.PresIssues_P11; }, autoSuspend: false);
        }
        private void PresIssues_ATMPS(IStates parent)
        {
            Subscribe(parent, "OCAN_PresIssues_ATMPS", states => { return states.PresIssues_ATMPS; }, autoSuspend: false);
        }
        private void PresIssues_P04(IStates parent)
        {
            Subscribe(parent, "OCAN_PresIssues_P04", states => { return states.PresIssues_P04; }, autoSuspend: false);
        }
        private void PresIssues_P07(IStates parent)
        {
            Subscribe(parent, "OCAN_PresIssues_P07", states => { return states.PresIssues_P07; }, autoSuspend: false);
        }
        private void PresIssues_P06(IStates parent)
        {
            Subscribe(parent, "OCAN_PresIssues_P06", states => { return states.PresIssues_P06; }, autoSuspend: false);
        }
        private void PresIssues_P08(IStates parent)
        {
            Subscribe(parent, "OCAN_PresIssues_P08", states => { return states.PresIssues_P08; }, autoSuspend: false);
        }
        private void PresIssues_P05(IStates parent)
        {
            Subscribe(parent, "OCAN_PresIssues_P05", states => { return states.PresIssues_P05; }, autoSuspend: false);
        }
        private void PresIssues_PHYSAB(IStates parent)
        {
            Subscribe(parent, "OCAN_PresIssues_PHYSAB", states => { return states.PresIssues_PHYSAB; }, autoSuspend: false);
        }
        private void PresIssues_PWA(IStates parent)
        {
            Subscribe(parent, "OCAN_PresIssues_PWA", states => { return states.PresIssues_PWA; }, autoSuspend: false);
        }
        private void PresIssues_P09(IStates parent)
        {
            Subscribe(parent, "OCAN_PresIssues_P09", states => { return states.PresIssues_P09; }, autoSuspend: false);
        }
        private void PresIssues_PWSA(IStates parent)
        {
            Subscribe(parent, "OCAN_PresIssues_PWSA", states => { return states.PresIssues_PWSA; }, autoSuspend: false);
        }
        private void PresIssues_SEXAB(IStates parent)
        {
            Subscribe(parent, "OCAN_PresIssues_SEXAB", states => { return states.PresIssues_SEXAB; }, autoSuspend: false);
        }
        private void PresIssues_P02(IStates parent)
        {
            Subscribe(parent, "OCAN_PresIssues_P02", states => { return states.PresIssues_P02; }, autoSuspend: false);
        }
        private void PresIssues_TTO(IStates parent)
        {
            Subscribe(parent, "OCAN_PresIssues_TTO", states => { return states.PresIssues_TTO; }, autoSuspend: false);
        }
    }
}
