/*
 * Registers named rules on a parent IEdits, one private method per field of the education,
 * communication, transport, money, income, benefits, profile and PresIssues areas. Each method
 * passes the parent it gets to Subscribe, together with a key string and a lambda that reads one
 * property of an edits object. Every key here is "OCAN_" followed by the exact name of the
 * property its lambda reads. Related fields share keys, so the same key is passed to Subscribe
 * from several methods. How Subscribe handles those repeats decides what the parent ends up
 * holding. The methods read no fields and do not call one another, so they share no state here and
 * need no set order.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public partial class OCAN_EditsFactory : IEditsFactory
    {
        /// <summary>
        /// Registers three keys: the BasicEducation_ValidValue key of the parent field, then this
        /// field's own ValidValue and Is1Or2 keys. This is the same three-key shape the Help
        /// methods of the Communication, Transport, Money and Benefits areas use. Renaming the
        /// BasicEducation rule means editing this string as well.
        /// </summary>
        private void BasicEdHelpNeedService(IEdits parent)
        {
            // The lambda body runs only when it is invoked, not when Subscribe is called.
            // BasicEducation_ValidValue is therefore read from whichever edits object the lambda
            // is given at that moment, and reflects that object's current state.
            Subscribe(parent, "OCAN_BasicEducation_ValidValue",
                (edits) => { return edits.BasicEducation_ValidValue; });
            Subscribe(parent, "OCAN_BasicEdHelpNeedService_ValidValue",
                (edits) => { return edits.BasicEdHelpNeedService_ValidValue; });
            Subscribe(parent, "OCAN_BasicEdHelpNeedService_Is1Or2",
                (edits) => { return edits.BasicEdHelpNeedService_Is1Or2; });
        }

        /// <summary>
        /// Comments, Actions and ByWhom fields each register a single Length key and nothing else.
        /// ReviewDate fields register a single ValidValue key instead. This pattern repeats for
        /// BasicEd, Communication, Transport, Money and Benefits.
        /// </summary>
        private void BasicEdComments(IEdits parent)
        {
            Subscribe(parent, "OCAN_BasicEdComments_Length",
                (edits) => { return edits.BasicEdComments_Length; });
        }

        private void BasicEdActions(IEdits parent)
        {
            Subscribe(parent, "OCAN_BasicEdActions_Length",
                (edits) => { return edits.BasicEdActions_Length; });
        }

        private void BasicEdByWhom(IEdits parent)
        {
            Subscribe(parent, "OCAN_BasicEdByWhom_Length",
                (edits) => { return edits.BasicEdByWhom_Length; });
        }

        /// <summary>
        /// Registers only the ValidValue key, with no Length or Is1Or2 check, like every ReviewDate
        /// method in this class.
        /// </summary>
        private void BasicEdReviewDate(IEdits parent)
        {
            Subscribe(parent, "OCAN_BasicEdReviewDate_ValidValue",
                (edits) => { return edits.BasicEdReviewDate_ValidValue; });
        }

        /// <summary>
        /// Registers a single key. Unlike the Communication-style group methods, no Is1Or2 keys are
        /// tied to this field.
        /// </summary>
        private void LevelEducation(IEdits parent)
        {
            Subscribe(parent, "OCAN_LevelEducation_ValidValue",
                (edits) => { return edits.LevelEducation_ValidValue; });
        }

        /// <summary>
        /// Group method for Communication. It registers the group's ValidValue plus all three Help
        /// Is1Or2 keys, but none of the Help ValidValue keys, which only the Help methods register.
        /// For example, calling both Communication and CommunicationHelpFriends passes
        /// Communication_ValidValue and CommunicationHelpFriends_Is1Or2 to Subscribe twice each.
        /// </summary>
        private void Communication(IEdits parent)
        {
            Subscribe(parent, "OCAN_Communication_ValidValue",
                (edits) => { return edits.Communication_ValidValue; });
            Subscribe(parent, "OCAN_CommunicationHelpFriends_Is1Or2",
                (edits) => { return edits.CommunicationHelpFriends_Is1Or2; });
            Subscribe(parent, "OCAN_CommunicationHelpReceiveService_Is1Or2",
                (edits) => { return edits.CommunicationHelpReceiveService_Is1Or2; });
            Subscribe(parent, "OCAN_CommunicationHelpNeedService_Is1Or2",
                (edits) => { return edits.CommunicationHelpNeedService_Is1Or2; });
        }

        /// <summary>
        /// Each Help method repeats the group ValidValue key first, then adds its own ValidValue
        /// and Is1Or2. So Communication_ValidValue is passed from four methods: the group and its
        /// three Help fields.
        /// </summary>
        private void CommunicationHelpFriends(IEdits parent)
        {
            Subscribe(parent, "OCAN_Communication_ValidValue",
                (edits) => { return edits.Communication_ValidValue; });
            Subscribe(parent, "OCAN_CommunicationHelpFriends_ValidValue",
                (edits) => { return edits.CommunicationHelpFriends_ValidValue; });
            Subscribe(parent, "OCAN_CommunicationHelpFriends_Is1Or2",
                (edits) => { return edits.CommunicationHelpFriends_Is1Or2; });
        }

        /// <summary>
        /// Same three-key shape as CommunicationHelpFriends, with ReceiveService in place of
        /// Friends in both the key strings and the property names.
        /// </summary>
        private void CommunicationHelpReceiveService(IEdits parent)
        {
            Subscribe(parent, "OCAN_Communication_ValidValue",
                (edits) => { return edits.Communication_ValidValue; });
            Subscribe(parent, "OCAN_CommunicationHelpReceiveService_ValidValue",
                (edits) => { return edits.CommunicationHelpReceiveService_ValidValue; });
            Subscribe(parent, "OCAN_CommunicationHelpReceiveService_Is1Or2",
                (edits) => { return edits.CommunicationHelpReceiveService_Is1Or2; });
        }

        /// <summary>
        /// Third Help method of the Communication group. Its Is1Or2 key matches the last one
        /// registered by Communication, so the two must be renamed together.
        /// </summary>
        private void CommunicationHelpNeedService(IEdits parent)
        {
            Subscribe(parent, "OCAN_Communication_ValidValue",
                (edits) => { return edits.Communication_ValidValue; });
            Subscribe(parent, "OCAN_CommunicationHelpNeedService_ValidValue",
                (edits) => { return edits.CommunicationHelpNeedService_ValidValue; });
            Subscribe(parent, "OCAN_CommunicationHelpNeedService_Is1Or2",
                (edits) => { return edits.CommunicationHelpNeedService_Is1Or2; });
        }

        private void CommunicationComments(IEdits parent)
        {
            Subscribe(parent, "OCAN_CommunicationComments_Length",
                (edits) => { return edits.CommunicationComments_Length; });
        }

        /// <summary>
        /// Single Length key. The key string and the property name must stay identical apart from
        /// the "OCAN_" prefix, which every method in this class follows.
        /// </summary>
        private void CommunicationActions(IEdits parent)
        {
            Subscribe(parent, "OCAN_CommunicationActions_Length",
                (edits) => { return edits.CommunicationActions_Length; });
        }

        private void CommunicationByWhom(IEdits parent)
        {
            Subscribe(parent, "OCAN_CommunicationByWhom_Length",
                (edits) => { return edits.CommunicationByWhom_Length; });
        }

        private void CommunicationReviewDate(IEdits parent)
        {
            Subscribe(parent, "OCAN_CommunicationReviewDate_ValidValue",
                (edits) => { return edits.CommunicationReviewDate_ValidValue; });
        }

        /// <summary>
        /// Group method for Transport, built the same way as Communication. Its three Is1Or2 keys
        /// must stay in step with the ones TransportHelpFriends, TransportHelpReceiveService and
        /// TransportHelpNeedService register.
        /// </summary>
        private void Transport(IEdits parent)
        {
            Subscribe(parent, "OCAN_Transport_ValidValue",
                (edits) => { return edits.Transport_ValidValue; });
            Subscribe(parent, "OCAN_TransportHelpFriends_Is1Or2",
                (edits) => { return edits.TransportHelpFriends_Is1Or2; });
            Subscribe(parent, "OCAN_TransportHelpReceiveService_Is1Or2",
                (edits) => { return edits.TransportHelpReceiveService_Is1Or2; });
            Subscribe(parent, "OCAN_TransportHelpNeedService_Is1Or2",
                (edits) => { return edits.TransportHelpNeedService_Is1Or2; });
        }

        /// <summary>
        /// Passes Transport_ValidValue again so this field also carries its group's rule, followed
        /// by its own ValidValue and Is1Or2 keys.
        /// </summary>
        private void TransportHelpFriends(IEdits parent)
        {
            Subscribe(parent, "OCAN_Transport_ValidValue",
                (edits) => { return edits.Transport_ValidValue; });
            Subscribe(parent, "OCAN_TransportHelpFriends_ValidValue",
                (edits) => { return edits.TransportHelpFriends_ValidValue; });
            Subscribe(parent, "OCAN_TransportHelpFriends_Is1Or2",
                (edits) => { return edits.TransportHelpFriends_Is1Or2; });
        }

        private void TransportHelpReceiveService(IEdits parent)
        {
            Subscribe(parent, "OCAN_Transport_ValidValue",
                (edits) => { return edits.Transport_ValidValue; });
            Subscribe(parent, "OCAN_TransportHelpReceiveService_ValidValue",
                (edits) => { return edits.TransportHelpReceiveService_ValidValue; });
            Subscribe(parent, "OCAN_TransportHelpReceiveService_Is1Or2",
                (edits) => { return edits.TransportHelpReceiveService_Is1Or2; });
        }

        /// <summary>
        /// The last Transport Help method. Together with the group method, it makes
        /// Transport_ValidValue appear in four places that must be edited together.
        /// </summary>
        private void TransportHelpNeedService(IEdits parent)
        {
            Subscribe(parent, "OCAN_Transport_ValidValue",
                (edits) => { return edits.Transport_ValidValue; });
            Subscribe(parent, "OCAN_TransportHelpNeedService_ValidValue",
                (edits) => { return edits.TransportHelpNeedService_ValidValue; });
            Subscribe(parent, "OCAN_TransportHelpNeedService_Is1Or2",
                (edits) => { return edits.TransportHelpNeedService_Is1Or2; });
        }

        private void TransportComments(IEdits parent)
        {
            Subscribe(parent, "OCAN_TransportComments_Length",
                (edits) => { return edits.TransportComments_Length; });
        }

        private void TransportActions(IEdits parent)
        {
            Subscribe(parent, "OCAN_TransportActions_Length",
                (edits) => { return edits.TransportActions_Length; });
        }

        private void TransportByWhom(IEdits parent)
        {
            Subscribe(parent, "OCAN_TransportByWhom_Length",
                (edits) => { return edits.TransportByWhom_Length; });
        }

        /// <summary>
        /// Only the ValidValue key, matching the other ReviewDate methods.
        /// </summary>
        private void TransportReviewDate(IEdits parent)
        {
            Subscribe(parent, "OCAN_TransportReviewDate_ValidValue",
                (edits) => { return edits.TransportReviewDate_ValidValue; });
        }

        /// <summary>
        /// Group method for Money, with the same key layout as Transport and Communication: one
        /// group ValidValue followed by the three Help Is1Or2 keys in the order Friends,
        /// ReceiveService, NeedService.
        /// </summary>
        private void Money(IEdits parent)
        {
            Subscribe(parent, "OCAN_Money_ValidValue",
                (edits) => { return edits.Money_ValidValue; });
            Subscribe(parent, "OCAN_MoneyHelpFriends_Is1Or2",
                (edits) => { return edits.MoneyHelpFriends_Is1Or2; });
            Subscribe(parent, "OCAN_MoneyHelpReceiveService_Is1Or2",
                (edits) => { return edits.MoneyHelpReceiveService_Is1Or2; });
            Subscribe(parent, "OCAN_MoneyHelpNeedService_Is1Or2",
                (edits) => { return edits.MoneyHelpNeedService_Is1Or2; });
        }

        private void MoneyHelpFriends(IEdits parent)
        {
            // The key is a plain string that the compiler does not check against the property the
            // lambda reads. A mismatched pair, such as one key with another field's property,
            // would still build. Only the property name in the lambda is checked at compile time.
            Subscribe(parent, "OCAN_Money_ValidValue",
                (edits) => { return edits.Money_ValidValue; });
            Subscribe(parent, "OCAN_MoneyHelpFriends_ValidValue",
                (edits) => { return edits.MoneyHelpFriends_ValidValue; });
            Subscribe(parent, "OCAN_MoneyHelpFriends_Is1Or2",
                (edits) => { return edits.MoneyHelpFriends_Is1Or2; });
        }

        private void MoneyHelpReceiveService(IEdits parent)
        {
            Subscribe(parent, "OCAN_Money_ValidValue",
                (edits) => { return edits.Money_ValidValue; });
            Subscribe(parent, "OCAN_MoneyHelpReceiveService_ValidValue",
                (edits) => { return edits.MoneyHelpReceiveService_ValidValue; });
            Subscribe(parent, "OCAN_MoneyHelpReceiveService_Is1Or2",
                (edits) => { return edits.MoneyHelpReceiveService_Is1Or2; });
        }

        /// <summary>
        /// Registers Money_ValidValue, MoneyHelpNeedService_ValidValue and
        /// MoneyHelpNeedService_Is1Or2, in the same order as the other Help methods.
        /// </summary>
        private void MoneyHelpNeedService(IEdits parent)
        {
            Subscribe(parent, "OCAN_Money_ValidValue",
                (edits) => { return edits.Money_ValidValue; });
            Subscribe(parent, "OCAN_MoneyHelpNeedService_ValidValue",
                (edits) => { return edits.MoneyHelpNeedService_ValidValue; });
            Subscribe(parent, "OCAN_MoneyHelpNeedService_Is1Or2",
                (edits) => { return edits.MoneyHelpNeedService_Is1Or2; });
        }

        private void MoneyComments(IEdits parent)
        {
            Subscribe(parent, "OCAN_MoneyComments_Length",
                (edits) => { return edits.MoneyComments_Length; });
        }

        private void MoneyActions(IEdits parent)
        {
            Subscribe(parent, "OCAN_MoneyActions_Length",
                (edits) => { return edits.MoneyActions_Length; });
        }

        private void MoneyByWhom(IEdits parent)
        {
            Subscribe(parent, "OCAN_MoneyByWhom_Length",
                (edits) => { return edits.MoneyByWhom_Length; });
        }

        /// <summary>
        /// Only the ValidValue key for the Money review date.
        /// </summary>
        private void MoneyReviewDate(IEdits parent)
        {
            Subscribe(parent, "OCAN_MoneyReviewDate_ValidValue",
                (edits) => { return edits.MoneyReviewDate_ValidValue; });
        }

        /// <summary>
        /// SourceIncome and SourceIncomeOther register the identical pair of keys. Whichever of the
        /// two fields is wired first, both the SourceIncome_ValidValue rule and the
        /// SourceIncomeOther_Other rule reach Subscribe.
        /// </summary>
        private void SourceIncome(IEdits parent)
        {
            Subscribe(parent, "OCAN_SourceIncome_ValidValue",
                (edits) => { return edits.SourceIncome_ValidValue; });
            // Unlike the other keys here, this one ends in "_Other" rather than ValidValue, Length
            // or Is1Or2. It still follows the "OCAN_" plus property-name rule.
            Subscribe(parent, "OCAN_SourceIncomeOther_Other",
                (edits) => { return edits.SourceIncomeOther_Other; });
        }

        /// <summary>
        /// Same two calls, in the same order, as SourceIncome. A change to either key has to be
        /// made in both methods.
        /// </summary>
        private void SourceIncomeOther(IEdits parent)
        {
            Subscribe(parent, "OCAN_SourceIncome_ValidValue",
                (edits) => { return edits.SourceIncome_ValidValue; });
            Subscribe(parent, "OCAN_SourceIncomeOther_Other",
                (edits) => { return edits.SourceIncomeOther_Other; });
        }

        /// <summary>
        /// Single ValidValue key; FamilyIncome has no related Help or Is1Or2 keys.
        /// </summary>
        private void FamilyIncome(IEdits parent)
        {
            Subscribe(parent, "OCAN_FamilyIncome_ValidValue",
                (edits) => { return edits.FamilyIncome_ValidValue; });
        }

        /// <summary>
        /// Single ValidValue key, like FamilyIncome.
        /// </summary>
        private void IncomeSupport(IEdits parent)
        {
            Subscribe(parent, "OCAN_IncomeSupport_ValidValue",
                (edits) => { return edits.IncomeSupport_ValidValue; });
        }

        /// <summary>
        /// Group method for Benefits, laid out like Money. It is the fourth area using the
        /// group-plus-three-Help pattern.
        /// </summary>
        private void Benefits(IEdits parent)
        {
            Subscribe(parent, "OCAN_Benefits_ValidValue",
                (edits) => { return edits.Benefits_ValidValue; });
            Subscribe(parent, "OCAN_BenefitsHelpFriends_Is1Or2",
                (edits) => { return edits.BenefitsHelpFriends_Is1Or2; });
            Subscribe(parent, "OCAN_BenefitsHelpReceiveService_Is1Or2",
                (edits) => { return edits.BenefitsHelpReceiveService_Is1Or2; });
            Subscribe(parent, "OCAN_BenefitsHelpNeedService_Is1Or2",
                (edits) => { return edits.BenefitsHelpNeedService_Is1Or2; });
        }

        /// <summary>
        /// Passes Benefits_ValidValue again before this field's own two keys, so both the group
        /// rule and the field rule are tied to this field.
        /// </summary>
        private void BenefitsHelpFriends(IEdits parent)
        {
            Subscribe(parent, "OCAN_Benefits_ValidValue",
                (edits) => { return edits.Benefits_ValidValue; });
            Subscribe(parent, "OCAN_BenefitsHelpFriends_ValidValue",
                (edits) => { return edits.BenefitsHelpFriends_ValidValue; });
            Subscribe(parent, "OCAN_BenefitsHelpFriends_Is1Or2",
                (edits) => { return edits.BenefitsHelpFriends_Is1Or2; });
        }

        private void BenefitsHelpReceiveService(IEdits parent)
        {
            Subscribe(parent, "OCAN_Benefits_ValidValue",
                (edits) => { return edits.Benefits_ValidValue; });
            Subscribe(parent, "OCAN_BenefitsHelpReceiveService_ValidValue",
                (edits) => { return edits.BenefitsHelpReceiveService_ValidValue; });
            Subscribe(parent, "OCAN_BenefitsHelpReceiveService_Is1Or2",
                (edits) => { return edits.BenefitsHelpReceiveService_Is1Or2; });
        }

        /// <summary>
        /// Last Benefits Help method. Its Is1Or2 key is also registered by Benefits, so a rename
        /// touches both methods.
        /// </summary>
        private void BenefitsHelpNeedService(IEdits parent)
        {
            Subscribe(parent, "OCAN_Benefits_ValidValue",
                (edits) => { return edits.Benefits_ValidValue; });
            Subscribe(parent, "OCAN_BenefitsHelpNeedService_ValidValue",
                (edits) => { return edits.BenefitsHelpNeedService_ValidValue; });
            Subscribe(parent, "OCAN_BenefitsHelpNeedService_Is1Or2",
                (edits) => { return edits.BenefitsHelpNeedService_Is1Or2; });
        }

        private void BenefitsComments(IEdits parent)
        {
            Subscribe(parent, "OCAN_BenefitsComments_Length",
                (edits) => { return edits.BenefitsComments_Length; });
        }

        private void BenefitsActions(IEdits parent)
        {
            Subscribe(parent, "OCAN_BenefitsActions_Length",
                (edits) => { return edits.BenefitsActions_Length; });
        }

        private void BenefitsByWhom(IEdits parent)
        {
            Subscribe(parent, "OCAN_BenefitsByWhom_Length",
                (edits) => { return edits.BenefitsByWhom_Length; });
        }

        /// <summary>
        /// Only the ValidValue key for the Benefits review date.
        /// </summary>
        private void BenefitsReviewDate(IEdits parent)
        {
            Subscribe(parent, "OCAN_BenefitsReviewDate_ValidValue",
                (edits) => { return edits.BenefitsReviewDate_ValidValue; });
        }

        /// <summary>
        /// Skills, Goals, Needs, Spirituality and Culture each register just one Length key, with
        /// no ValidValue or cross-field key.
        /// </summary>
        private void Skills(IEdits parent)
        {
            Subscribe(parent, "OCAN_Skills_Length",
                (edits) => { return edits.Skills_Length; });
        }

        private void Goals(IEdits parent)
        {
            Subscribe(parent, "OCAN_Goals_Length",
                (edits) => { return edits.Goals_Length; });
        }

        private void Needs(IEdits parent)
        {
            Subscribe(parent, "OCAN_Needs_Length",
                (edits) => { return edits.Needs_Length; });
        }

        /// <summary>
        /// Single Length key, the same shape as Skills and Goals.
        /// </summary>
        private void Spirituality(IEdits parent)
        {
            Subscribe(parent, "OCAN_Spirituality_Length",
                (edits) => { return edits.Spirituality_Length; });
        }

        private void Culture(IEdits parent)
        {
            Subscribe(parent, "OCAN_Culture_Length",
                (edits) => { return edits.Culture_Length; });
        }

        /// <summary>
        /// Each of the nine PresIssues methods pairs its own ValidValue key with the shared
        /// PresIssuesAtLeastOneIsYes key. That shared rule is therefore attached to every one of
        /// these fields, and it reads a single property covering them all.
        /// </summary>
        private void PresIssues_P11(IEdits parent)
        {
            Subscribe(parent, "OCAN_PresIssues_P11_ValidValue",
                (edits) => { return edits.PresIssues_P11_ValidValue; });
            Subscribe(parent, "OCAN_PresIssuesAtLeastOneIsYes",
                (edits) => { return edits.PresIssuesAtLeastOneIsYes; });
        }

        /// <summary>
        /// Same two-key shape as PresIssues_P11. Only the first key and property name differ.
        /// </summary>
        private void PresIssues_ATMPS(IEdits parent)
        {
            Subscribe(parent, "OCAN_PresIssues_ATMPS_ValidValue",
                (edits) => { return edits.PresIssues_ATMPS_ValidValue; });
            Subscribe(parent, "OCAN_PresIssuesAtLeastOneIsYes",
                (edits) => { return edits.PresIssuesAtLeastOneIsYes; });
        }

        private void PresIssues_P04(IEdits parent)
        {
            Subscribe(parent, "OCAN_PresIssues_P04_ValidValue",
                (edits) => { return edits.PresIssues_P04_ValidValue; });
            Subscribe(parent, "OCAN_PresIssuesAtLeastOneIsYes",
                (edits) => { return edits.PresIssuesAtLeastOneIsYes; });
        }

        private void PresIssues_P07(IEdits parent)
        {
            Subscribe(parent, "OCAN_PresIssues_P07_ValidValue",
                (edits) => { return edits.PresIssues_P07_ValidValue; });
            Subscribe(parent, "OCAN_PresIssuesAtLeastOneIsYes",
                (edits) => { return edits.PresIssuesAtLeastOneIsYes; });
        }

        /// <summary>
        /// Registers PresIssues_P06_ValidValue and then the shared PresIssuesAtLeastOneIsYes key.
        /// </summary>
        private void PresIssues_P06(IEdits parent)
        {
            Subscribe(parent, "OCAN_PresIssues_P06_ValidValue",
                (edits) => { return edits.PresIssues_P06_ValidValue; });
            Subscribe(parent, "OCAN_PresIssuesAtLeastOneIsYes",
                (edits) => { return edits.PresIssuesAtLeastOneIsYes; });
        }

        private void PresIssues_P08(IEdits parent)
        {
            Subscribe(parent, "OCAN_PresIssues_P08_ValidValue",
                (edits) => { return edits.PresIssues_P08_ValidValue; });
            Subscribe(parent, "OCAN_PresIssuesAtLeastOneIsYes",
                (edits) => { return edits.PresIssuesAtLeastOneIsYes; });
        }

        private void PresIssues_P05(IEdits parent)
        {
            Subscribe(parent, "OCAN_PresIssues_P05_ValidValue",
                (edits) => { return edits.PresIssues_P05_ValidValue; });
            Subscribe(parent, "OCAN_PresIssuesAtLeastOneIsYes",
                (edits) => { return edits.PresIssuesAtLeastOneIsYes; });
        }

        /// <summary>
        /// Same pattern as the other PresIssues methods. The shared key string must stay identical
        /// here, or this field would be tied to a different rule name.
        /// </summary>
        private void PresIssues_PHYSAB(IEdits parent)
        {
            Subscribe(parent, "OCAN_PresIssues_PHYSAB_ValidValue",
                (edits) => { return edits.PresIssues_PHYSAB_ValidValue; });
            Subscribe(parent, "OCAN_PresIssuesAtLeastOneIsYes",
                (edits) => { return edits.PresIssuesAtLeastOneIsYes; });
        }

        /// <summary>
        /// The last of the nine PresIssues methods. Renaming PresIssuesAtLeastOneIsYes means
        /// editing the key string and the property in all nine methods together.
        /// </summary>
        private void PresIssues_PWA(IEdits parent)
        {
            Subscribe(parent, "OCAN_PresIssues_PWA_ValidValue",
                (edits) => { return edits.PresIssues_PWA_ValidValue; });
            Subscribe(parent, "OCAN_PresIssuesAtLeastOneIsYes",
                (edits) => { return edits.PresIssuesAtLeastOneIsYes; });
        }
    }
}
