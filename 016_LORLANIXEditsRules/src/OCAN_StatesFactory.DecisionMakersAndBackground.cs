/*
 * Declares, for each OCAN form field, which field states a rule on that field depends on, by
 * passing the parent states object to Subscribe once per state key. Every call pairs an "OCAN_"
 * key with a selector that reads the property of the same name from the states object, and every
 * call passes false as the last argument. Fields form groups headed by one field, such as
 * OtherAgencyContact, PACare, PAProperty or Guardian. The head method subscribes the head and
 * every detail field, while each detail method subscribes only the head and itself. The
 * immigration methods delegate their shared keys to SubscribeImmigrationFields.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
   public partial class OCAN_StatesFactory : IStatesFactory
   {
      /// <summary>
      /// Pairs the OtherContact head key with this field's own key, so the phone number is
      /// registered together with the contact it belongs to; any new OtherContact detail should
      /// follow the same two-call shape.
      /// </summary>
      private void OtherContactPhoneNumber(IStates parent)
      {
         Subscribe(parent, "OCAN_OtherContact", states => states.OtherContact, false);
         Subscribe(parent, "OCAN_OtherContactPhoneNumber", states => states.OtherContactPhoneNumber, false);
      }

      /// <summary>
      /// Same two-call shape as the phone number: the OtherContact head first, then the extension's
      /// own key.
      /// </summary>
      private void OtherContactPhoneExt(IStates parent)
      {
         Subscribe(parent, "OCAN_OtherContact", states => states.OtherContact, false);
         Subscribe(parent, "OCAN_OtherContactPhoneExt", states => states.OtherContactPhoneExt, false);
      }

      /// <summary>
      /// Registers the OtherContact head and the email key; sibling keys such as the phone number
      /// are not added.
      /// </summary>
      private void OtherContactEmail(IStates parent)
      {
         Subscribe(parent, "OCAN_OtherContact", states => states.OtherContact, false);
         Subscribe(parent, "OCAN_OtherContactEmail", states => states.OtherContactEmail, false);
      }

      /// <summary>
      /// Registers the OtherContact head and the last-seen key, matching the three OtherContact
      /// detail methods above it.
      /// </summary>
      private void OtherContactLastSeen(IStates parent)
      {
         Subscribe(parent, "OCAN_OtherContact", states => states.OtherContact, false);
         Subscribe(parent, "OCAN_OtherContactLastSeen", states => states.OtherContactLastSeen, false);
      }

      /// <summary>
      /// Head of the other-agency group: eleven calls, the head key followed by all ten detail
      /// keys, so this one parent sees every field in the group. If a detail field is added to the
      /// group, it needs a call here as well as its own two-call method below.
      /// </summary>
      private void OtherAgencyContact(IStates parent)
      {
         Subscribe(parent, "OCAN_OtherAgencyContact", states => states.OtherAgencyContact, false);
         Subscribe(parent, "OCAN_OtherAgencyFullName", states => states.OtherAgencyFullName, false);
         Subscribe(parent, "OCAN_OtherAgencyAddressLine1", states => states.OtherAgencyAddressLine1, false);
         Subscribe(parent, "OCAN_OtherAgencyAddressLine2", states => states.OtherAgencyAddressLine2, false);
         Subscribe(parent, "OCAN_OtherAgencyCity", states => states.OtherAgencyCity, false);
         Subscribe(parent, "OCAN_OtherAgencyProvince", states => states.OtherAgencyProvince, false);
         Subscribe(parent, "OCAN_OtherAgencyPostalCode", states => states.OtherAgencyPostalCode, false);
         Subscribe(parent, "OCAN_OtherAgencyPhoneNumber", states => states.OtherAgencyPhoneNumber, false);
         Subscribe(parent, "OCAN_OtherAgencyPhoneExt", states => states.OtherAgencyPhoneExt, false);
         Subscribe(parent, "OCAN_OtherAgencyEmail", states => states.OtherAgencyEmail, false);
         Subscribe(parent, "OCAN_OtherAgencyLastSeen", states => states.OtherAgencyLastSeen, false);
      }

      /// <summary>
      /// Each other-agency detail method registers just two keys, the OtherAgencyContact head and
      /// its own. For example, OtherAgencyCity ends up with the head and the city, not the other
      /// nine details.
      /// </summary>
      private void OtherAgencyFullName(IStates parent)
      {
         Subscribe(parent, "OCAN_OtherAgencyContact", states => states.OtherAgencyContact, false);
         Subscribe(parent, "OCAN_OtherAgencyFullName", states => states.OtherAgencyFullName, false);
      }

      private void OtherAgencyAddressLine1(IStates parent)
      {
         Subscribe(parent, "OCAN_OtherAgencyContact", states => states.OtherAgencyContact, false);
         Subscribe(parent, "OCAN_OtherAgencyAddressLine1", states => states.OtherAgencyAddressLine1, false);
      }

      private void OtherAgencyAddressLine2(IStates parent)
      {
         Subscribe(parent, "OCAN_OtherAgencyContact", states => states.OtherAgencyContact, false);
         Subscribe(parent, "OCAN_OtherAgencyAddressLine2", states => states.OtherAgencyAddressLine2, false);
      }

      /// <summary>
      /// Head plus city, following the same two-key pattern.
      /// </summary>
      private void OtherAgencyCity(IStates parent)
      {
         Subscribe(parent, "OCAN_OtherAgencyContact", states => states.OtherAgencyContact, false);
         Subscribe(parent, "OCAN_OtherAgencyCity", states => states.OtherAgencyCity, false);
      }

      /// <summary>
      /// Head plus province, with no link to city or postal code.
      /// </summary>
      private void OtherAgencyProvince(IStates parent)
      {
         Subscribe(parent, "OCAN_OtherAgencyContact", states => states.OtherAgencyContact, false);
         Subscribe(parent, "OCAN_OtherAgencyProvince", states => states.OtherAgencyProvince, false);
      }

      /// <summary>
      /// Head plus postal code only.
      /// </summary>
      private void OtherAgencyPostalCode(IStates parent)
      {
         Subscribe(parent, "OCAN_OtherAgencyContact", states => states.OtherAgencyContact, false);
         Subscribe(parent, "OCAN_OtherAgencyPostalCode", states => states.OtherAgencyPostalCode, false);
      }

      /// <summary>
      /// Head plus phone number; the extension has its own method.
      /// </summary>
      private void OtherAgencyPhoneNumber(IStates parent)
      {
         Subscribe(parent, "OCAN_OtherAgencyContact", states => states.OtherAgencyContact, false);
         Subscribe(parent, "OCAN_OtherAgencyPhoneNumber", states => states.OtherAgencyPhoneNumber, false);
      }

      /// <summary>
      /// Head plus phone extension; the phone number is not included.
      /// </summary>
      private void OtherAgencyPhoneExt(IStates parent)
      {
         Subscribe(parent, "OCAN_OtherAgencyContact", states => states.OtherAgencyContact, false);
         Subscribe(parent, "OCAN_OtherAgencyPhoneExt", states => states.OtherAgencyPhoneExt, false);
      }

      /// <summary>
      /// Head plus email, following the same two-key pattern.
      /// </summary>
      private void OtherAgencyEmail(IStates parent)
      {
         Subscribe(parent, "OCAN_OtherAgencyContact", states => states.OtherAgencyContact, false);
         Subscribe(parent, "OCAN_OtherAgencyEmail", states => states.OtherAgencyEmail, false);
      }

      /// <summary>
      /// Head plus last-seen, the final detail of the other-agency group.
      /// </summary>
      private void OtherAgencyLastSeen(IStates parent)
      {
         Subscribe(parent, "OCAN_OtherAgencyContact", states => states.OtherAgencyContact, false);
         Subscribe(parent, "OCAN_OtherAgencyLastSeen", states => states.OtherAgencyLastSeen, false);
      }

      /// <summary>
      /// Head of the PACare group: five calls covering the head and its name, address, phone and
      /// extension keys. This keeps it consistent with the four PACare detail methods that follow.
      /// </summary>
      private void PACare(IStates parent) {
         Subscribe(parent, "OCAN_PACare", states => states.PACare, false);
         Subscribe(parent, "OCAN_PACareName", states => states.PACareName, false);
         Subscribe(parent, "OCAN_PACareAddress", states => states.PACareAddress, false);
         Subscribe(parent, "OCAN_PACarePhone", states => states.PACarePhone, false);
         Subscribe(parent, "OCAN_PACareExt", states => states.PACareExt, false);
      }

      /// <summary>
      /// Each PACare detail method registers the PACare head and its own key only, two
      /// subscriptions in all.
      /// </summary>
      private void PACareName(IStates parent)
      {
         Subscribe(parent, "OCAN_PACare", states => states.PACare, false);
         Subscribe(parent, "OCAN_PACareName", states => states.PACareName, false);
      }

      /// <summary>
      /// PACare head plus address.
      /// </summary>
      private void PACareAddress(IStates parent)
      {
         Subscribe(parent, "OCAN_PACare", states => states.PACare, false);
         Subscribe(parent, "OCAN_PACareAddress", states => states.PACareAddress, false);
      }

      /// <summary>
      /// PACare head plus phone.
      /// </summary>
      private void PACarePhone(IStates parent)
      {
         Subscribe(parent, "OCAN_PACare", states => states.PACare, false);
         Subscribe(parent, "OCAN_PACarePhone", states => states.PACarePhone, false);
      }

      /// <summary>
      /// PACare head plus extension.
      /// </summary>
      private void PACareExt(IStates parent)
      {
         Subscribe(parent, "OCAN_PACare", states => states.PACare, false);
         Subscribe(parent, "OCAN_PACareExt", states => states.PACareExt, false);
      }

      /// <summary>
      /// Head of the PAProperty group, built the same way as PACare: five calls covering the head
      /// and its name, address, phone and extension keys.
      /// </summary>
      private void PAProperty(IStates parent)
      {
         Subscribe(parent, "OCAN_PAProperty", states => states.PAProperty, false);
         Subscribe(parent, "OCAN_PAPropertyName", states => states.PAPropertyName, false);
         Subscribe(parent, "OCAN_PAPropertyAddress", states => states.PAPropertyAddress, false);
         Subscribe(parent, "OCAN_PAPropertyPhone", states => states.PAPropertyPhone, false);
         Subscribe(parent, "OCAN_PAPropertyExt", states => states.PAPropertyExt, false);
      }

      /// <summary>
      /// PAProperty head plus name; the same two-key shape repeats for address, phone and extension
      /// below.
      /// </summary>
      private void PAPropertyName(IStates parent)
      {
         Subscribe(parent, "OCAN_PAProperty", states => states.PAProperty, false);
         Subscribe(parent, "OCAN_PAPropertyName", states => states.PAPropertyName, false);
      }

      /// <summary>
      /// PAProperty head plus address.
      /// </summary>
      private void PAPropertyAddress(IStates parent)
      {
         Subscribe(parent, "OCAN_PAProperty", states => states.PAProperty, false);
         Subscribe(parent, "OCAN_PAPropertyAddress", states => states.PAPropertyAddress, false);
      }

      /// <summary>
      /// PAProperty head plus phone.
      /// </summary>
      private void PAPropertyPhone(IStates parent)
      {
         Subscribe(parent, "OCAN_PAProperty", states => states.PAProperty, false);
         Subscribe(parent, "OCAN_PAPropertyPhone", states => states.PAPropertyPhone, false);
      }

      /// <summary>
      /// PAProperty head plus extension.
      /// </summary>
      private void PAPropertyExt(IStates parent)
      {
         Subscribe(parent, "OCAN_PAProperty", states => states.PAProperty, false);
         Subscribe(parent, "OCAN_PAPropertyExt", states => states.PAPropertyExt, false);
      }

      /// <summary>
      /// Head of the Guardian group: five calls, again the head and its name, address, phone and
      /// extension keys.
      /// </summary>
      private void Guardian(IStates parent)
      {
         Subscribe(parent, "OCAN_Guardian", states => states.Guardian, false);
         Subscribe(parent, "OCAN_GuardianName", states => states.GuardianName, false);
         Subscribe(parent, "OCAN_GuardianAddress", states => states.GuardianAddress, false);
         Subscribe(parent, "OCAN_GuardianPhone", states => states.GuardianPhone, false);
         Subscribe(parent, "OCAN_GuardianExt", states => states.GuardianExt, false);
      }

      /// <summary>
      /// Guardian head plus name.
      /// </summary>
      private void GuardianName(IStates parent) {
         Subscribe(parent, "OCAN_Guardian", states => states.Guardian, false);
         Subscribe(parent, "OCAN_GuardianName", states => states.GuardianName, false);
      }

      /// <summary>
      /// Guardian head plus address.
      /// </summary>
      private void GuardianAddress(IStates parent)
      {
         Subscribe(parent, "OCAN_Guardian", states => states.Guardian, false);
         Subscribe(parent, "OCAN_GuardianAddress", states => states.GuardianAddress, false);
      }

      /// <summary>
      /// Guardian head plus phone.
      /// </summary>
      private void GuardianPhone(IStates parent)
      {
         Subscribe(parent, "OCAN_Guardian", states => states.Guardian, false);
         Subscribe(parent, "OCAN_GuardianPhone", states => states.GuardianPhone, false);
      }

      /// <summary>
      /// Guardian head plus extension.
      /// </summary>
      private void GuardianExt(IStates parent)
      {
         Subscribe(parent, "OCAN_Guardian", states => states.Guardian, false);
         Subscribe(parent, "OCAN_GuardianExt", states => states.GuardianExt, false);
      }

      /// <summary>
      /// Stand-alone field: the only subscription is its own key, with no group head.
      /// </summary>
      private void FinanceProperty(IStates parent)
      {
         Subscribe(parent, "OCAN_FinanceProperty", states => states.FinanceProperty, false);
      }

      /// <summary>
      /// Stand-alone field that subscribes only its own key.
      /// </summary>
      private void TreatmentDecisions(IStates parent)
      {
         Subscribe(parent, "OCAN_TreatmentDecisions", states => states.TreatmentDecisions, false);
      }

      /// <summary>
      /// Subscribes only AgeOnsetNumber, not AgeOnset. Unlike the EthnicGroup pair further down,
      /// the two onset methods do not register each other's keys.
      /// </summary>
      private void AgeOnsetNumber(IStates parent)
      {
         Subscribe(parent, "OCAN_AgeOnsetNumber", states => states.AgeOnsetNumber, false);
      }

      /// <summary>
      /// Subscribes only AgeOnset, with no cross-link to AgeOnsetNumber.
      /// </summary>
      private void AgeOnset(IStates parent) {
         Subscribe(parent, "OCAN_AgeOnset", states => states.AgeOnset, false);
      }

      /// <summary>
      /// Subscribes only AgeHospNumber; AgeHosp has its own separate one-key method.
      /// </summary>
      private void AgeHospNumber(IStates parent)
      {
         Subscribe(parent, "OCAN_AgeHospNumber", states => states.AgeHospNumber, false);
      }

      /// <summary>
      /// Subscribes only AgeHosp.
      /// </summary>
      private void AgeHosp(IStates parent) {
         Subscribe(parent, "OCAN_AgeHosp", states => states.AgeHosp, false);
      }

      /// <summary>
      /// Subscribes only RecentEnterDate, not RecentEnter.
      /// </summary>
      private void RecentEnterDate(IStates parent)
      {
         Subscribe(parent, "OCAN_RecentEnterDate", states => states.RecentEnterDate, false);
      }

      /// <summary>
      /// Subscribes only RecentEnter.
      /// </summary>
      private void RecentEnter(IStates parent) {
         Subscribe(parent, "OCAN_RecentEnter", states => states.RecentEnter, false);
      }

      /// <summary>
      /// EthnicGroup and EthnicGroupOther each register both keys, so this method and the next
      /// produce the same pair of subscriptions.
      /// </summary>
      private void EthnicGroup(IStates parent)
      {
         Subscribe(parent, "OCAN_EthnicGroup", states => states.EthnicGroup, false);
         Subscribe(parent, "OCAN_EthnicGroupOther", states => states.EthnicGroupOther, false);
      }

      /// <summary>
      /// Same two keys as EthnicGroup, in the same order.
      /// </summary>
      private void EthnicGroupOther(IStates parent) {
         Subscribe(parent, "OCAN_EthnicGroup", states => states.EthnicGroup, false);
         Subscribe(parent, "OCAN_EthnicGroupOther", states => states.EthnicGroupOther, false);
      }

      /// <summary>
      /// Subscribes its own key only. No immigration or birthplace key is added here.
      /// </summary>
      private void CitizenshipStatus(IStates parent)
      {
         Subscribe(parent, "OCAN_CitizenshipStatus", states => states.CitizenshipStatus, false);
      }

      /// <summary>
      /// BornCanada and ArriveCanada each register both keys, so the two methods have identical
      /// bodies.
      /// </summary>
      private void BornCanada(IStates parent)
      {
         Subscribe(parent, "OCAN_BornCanada", states => states.BornCanada, false);
         Subscribe(parent, "OCAN_ArriveCanada", states => states.ArriveCanada, false);
      }

      /// <summary>
      /// Identical to BornCanada: the born key first, then the arrive key.
      /// </summary>
      private void ArriveCanada(IStates parent) {
         Subscribe(parent, "OCAN_BornCanada", states => states.BornCanada, false);
         Subscribe(parent, "OCAN_ArriveCanada", states => states.ArriveCanada, false);
      }

      /// <summary>
      /// Symmetric pair: ComfortLanguage and ComfortLanguageOther each subscribe both keys.
      /// </summary>
      private void ComfortLanguage(IStates parent) {
         Subscribe(parent, "OCAN_ComfortLanguage", states => states.ComfortLanguage, false);
         Subscribe(parent, "OCAN_ComfortLanguageOther", states => states.ComfortLanguageOther, false);
      }

      /// <summary>
      /// Same two keys as ComfortLanguage.
      /// </summary>
      private void ComfortLanguageOther(IStates parent)
      {
         Subscribe(parent, "OCAN_ComfortLanguage", states => states.ComfortLanguage, false);
         Subscribe(parent, "OCAN_ComfortLanguageOther", states => states.ComfortLanguageOther, false);
      }

      /// <summary>
      /// Symmetric pair with ServiceLanguageOther, built like the comfort-language methods.
      /// </summary>
      private void ServiceLanguage(IStates parent)
      {
         Subscribe(parent, "OCAN_ServiceLanguage", states => states.ServiceLanguage, false);
         Subscribe(parent, "OCAN_ServiceLanguageOther", states => states.ServiceLanguageOther, false);
      }

      /// <summary>
      /// Same two keys as ServiceLanguage.
      /// </summary>
      private void ServiceLanguageOther(IStates parent) {
         Subscribe(parent, "OCAN_ServiceLanguage", states => states.ServiceLanguage, false);
         Subscribe(parent, "OCAN_ServiceLanguageOther", states => states.ServiceLanguageOther, false);
      }

      /// <summary>
      /// Registers three keys: MotherTongue, MotherTongueOther and OfficialLanguage.
      /// MotherTongueOther registers the same three.
      /// </summary>
      private void MotherTongue(IStates parent) {
         Subscribe(parent, "OCAN_MotherTongue", states => states.MotherTongue, false);
         Subscribe(parent, "OCAN_MotherTongueOther", states => states.MotherTongueOther, false);
         Subscribe(parent, "OCAN_OfficialLanguage", states => states.OfficialLanguage, false);
      }

      /// <summary>
      /// Same three keys as MotherTongue, in the same order.
      /// </summary>
      private void MotherTongueOther(IStates parent)
      {
         Subscribe(parent, "OCAN_MotherTongue", states => states.MotherTongue, false);
         Subscribe(parent, "OCAN_MotherTongueOther", states => states.MotherTongueOther, false);
         Subscribe(parent, "OCAN_OfficialLanguage", states => states.OfficialLanguage, false);
      }

      /// <summary>
      /// Registers MotherTongue and OfficialLanguage only. MotherTongueOther is not part of this
      /// method's set, though both mother-tongue methods include OfficialLanguage.
      /// </summary>
      private void OfficialLanguage(IStates parent)
      {
         Subscribe(parent, "OCAN_MotherTongue", states => states.MotherTongue, false);
         Subscribe(parent, "OCAN_OfficialLanguage", states => states.OfficialLanguage, false);
      }

      /// <summary>
      /// Empty body: calling it subscribes nothing on parent.
      /// </summary>
      private void GeneralComment(IStates parent) {
      }

      /// <summary>
      /// Only the shared immigration keys from SubscribeImmigrationFields, with no experience key.
      /// CDA and UNK below have the same body.
      /// </summary>
      private void Immigration_None(IStates parent)
      {
         SubscribeImmigrationFields(parent);
      }

      /// <summary>
      /// Same body as Immigration_None.
      /// </summary>
      private void Immigration_CDA(IStates parent)
      {
         SubscribeImmigrationFields(parent);
      }

      /// <summary>
      /// Same body as Immigration_None.
      /// </summary>
      private void Immigration_UNK(IStates parent)
      {
         SubscribeImmigrationFields(parent);
      }

      /// <summary>
      /// Shared immigration keys plus ImmigrationExperience. I2, I3 and I4 have identical bodies,
      /// which is what separates them from None, CDA and UNK.
      /// </summary>
      private void Immigration_I1(IStates parent)
      {
         SubscribeImmigrationFields(parent);
         Subscribe(parent, "OCAN_ImmigrationExperience", states => states.ImmigrationExperience, false);
      }

      /// <summary>
      /// Same two steps as Immigration_I1.
      /// </summary>
      private void Immigration_I2(IStates parent)
      {
         SubscribeImmigrationFields(parent);
         Subscribe(parent, "OCAN_ImmigrationExperience", states => states.ImmigrationExperience, false);
      }

      /// <summary>
      /// Same two steps as Immigration_I1.
      /// </summary>
      private void Immigration_I3(IStates parent)
      {
         SubscribeImmigrationFields(parent);
         Subscribe(parent, "OCAN_ImmigrationExperience", states => states.ImmigrationExperience, false);
      }

      /// <summary>
      /// Same two steps as Immigration_I1: the helper first, then the experience key.
      /// </summary>
      private void Immigration_I4(IStates parent)
      {
         SubscribeImmigrationFields(parent);
         Subscribe(parent, "OCAN_ImmigrationExperience", states => states.ImmigrationExperience, false);
      }
   }
}
