/*
 * Groups rule subscriptions by form field, one private method per field. Every method takes an
 * IEdits parent and calls Subscribe once for each rule, passing the parent, a rule key string, a
 * lambda that picks the matching member from an edits object, and false. The lambdas are only
 * created here: their bodies run when the delegate is invoked later, not when the method runs.
 * Many keys are subscribed from more than one method, so a field's method can carry rules named
 * for a neighbouring field. Every call in the file passes false as its last argument.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public partial class OCAN_EditsFactory : IEditsFactory
    {
        /// <summary>
        /// Adds the parent name's valid-value rule alongside the two rules for the free-text
        /// "other" name. The second key has no _Length suffix, although the member it selects does,
        /// so a search by key text will not find that member name.
        /// </summary>
        private void FuncCentreNameOther(IEdits parent)
        {
            Subscribe(parent, "OCAN_FuncCentreName_ValidValue", (edits) => edits.FuncCentreName_ValidValue, false);
            Subscribe(parent, "OCAN_FuncCentreNameOther", (edits) => edits.FuncCentreNameOther_Length, false);
            Subscribe(parent, "OCAN_FuncCentreNameOther_Other", (edits) => edits.FuncCentreNameOther_Other, false);
        }

        /// <summary>
        /// The number field gets only its valid-value rule; its length and "other" checks sit in
        /// FuncCentreNumberOther.
        /// </summary>
        private void FuncCentreNumber(IEdits parent)
        {
            Subscribe(parent, "OCAN_FuncCentreNumber_ValidValue", (edits) => edits.FuncCentreNumber_ValidValue, false);
        }
        
        /// <summary>
        /// Here the Other rule is subscribed before the Length rule, the reverse of the order used
        /// in FuncCentreNameOther. Keep the order as written when adding rules, since Subscribe's
        /// handling of order is not visible here.
        /// </summary>
        private void FuncCentreNumberOther(IEdits parent)
        {
            Subscribe(parent, "OCAN_FuncCentreNumberOther_Other", (edits) => edits.FuncCentreNumberOther_Other, false);
            Subscribe(parent, "OCAN_FuncCentreNumberOther_Length", (edits) => edits.FuncCentreNumberOther_Length, false);
        }

        /// <summary>
        /// Pairs a length rule with a hidden rule for the sub-function field. Both selectors read
        /// members on the edits object passed in when the delegate is invoked.
        /// </summary>
        private void SubFunction(IEdits parent)
        {
            Subscribe(parent, "OCAN_SubFunction_Length", (edits) => edits.SubFunction_Length, false);
            Subscribe(parent, "OCAN_SubFunction_Hidden", (edits) => edits.SubFunction_Hidden, false);
        }

        /// <summary>
        /// Subscribes the valid-value rule and the at-least-one rule for the service delivery
        /// field. Both keys share the OCAN_ServiceDeliveryLHIN prefix.
        /// </summary>
        private void ServiceDeliveryLHIN(IEdits parent)
        {
            Subscribe(parent, "OCAN_ServiceDeliveryLHIN_ValidValue", (edits) => edits.ServiceDeliveryLHIN_ValidValue, false);
            Subscribe(parent, "OCAN_ServiceDeliveryLHIN_AtLeastOne", (edits) => edits.ServiceDeliveryLHIN_AtLeastOne, false);
        }
        /// <summary>
        /// Besides its own valid-value rule, this also subscribes the ReferralSourceOther_Other
        /// rule. That rule can therefore be reached from both the source field and the "other" text
        /// field.
        /// </summary>
        private void ReferralSource(IEdits parent)
        {
            Subscribe(parent, "OCAN_ReferralSource_ValidValue", (edits) => edits.ReferralSource_ValidValue, false);
            Subscribe(parent, "OCAN_ReferralSourceOther_Other", (edits) => edits.ReferralSourceOther_Other, false);
        }

        /// <summary>
        /// Repeats both keys from ReferralSource and adds the length rule, giving three
        /// subscriptions. A change to either shared rule's key or selector must be made in both
        /// methods to keep them matching.
        /// </summary>
        private void ReferralSourceOther(IEdits parent)
        {
            Subscribe(parent, "OCAN_ReferralSource_ValidValue", (edits) => edits.ReferralSource_ValidValue, false);
            Subscribe(parent, "OCAN_ReferralSourceOther_Length", (edits) => edits.ReferralSourceOther_Length, false);
            Subscribe(parent, "OCAN_ReferralSourceOther_Other", (edits) => edits.ReferralSourceOther_Other, false);
        }
        /// <summary>
        /// Date fields in this file subscribe the Length rule before the ValidValue rule.
        /// ServiceDecisionDate and ServiceInitiationDate follow the same order.
        /// </summary>
        private void RequestServiceDate(IEdits parent)
        {
            Subscribe(parent, "OCAN_RequestServiceDate_Length", (edits) => edits.RequestServiceDate_Length, false);
            Subscribe(parent, "OCAN_RequestServiceDate_ValidValue", (edits) => edits.RequestServiceDate_ValidValue, false);
        }

        /// <summary>
        /// Same Length-then-ValidValue pair as RequestServiceDate, applied to the decision date
        /// members.
        /// </summary>
        private void ServiceDecisionDate(IEdits parent)
        {
            Subscribe(parent, "OCAN_ServiceDecisionDate_Length", (edits) => edits.ServiceDecisionDate_Length, false);
            Subscribe(parent, "OCAN_ServiceDecisionDate_ValidValue", (edits) => edits.ServiceDecisionDate_ValidValue, false);
        }
        /// <summary>
        /// OCAN_DQE_EC6 is subscribed here and again in ServiceInitiationDate with the identical
        /// selector. A rule named by its code rather than a field can therefore be tied to both of
        /// these fields.
        /// </summary>
        private void Accepted(IEdits parent)
        {
            Subscribe(parent, "OCAN_Accepted_ValidValue", (edits) => edits.Accepted_ValidValue, false);
            Subscribe(parent, "OCAN_DQE_EC6", (edits) => edits.DQE_EC6, false);
        }
        /// <summary>
        /// The date pair is followed by the shared OCAN_DQE_EC6 rule that Accepted also subscribes.
        /// Removing it from only one of the two methods would leave the rule attached to the other
        /// field alone.
        /// </summary>
        private void ServiceInitiationDate(IEdits parent)
        {
            Subscribe(parent, "OCAN_ServiceInitiationDate_Length", (edits) => edits.ServiceInitiationDate_Length, false);
            Subscribe(parent, "OCAN_ServiceInitiationDate_ValidValue", (edits) => edits.ServiceInitiationDate_ValidValue, false);
            Subscribe(parent, "OCAN_DQE_EC6", (edits) => edits.DQE_EC6, false);
        }
        /// <summary>
        /// Covers both exit fields: the two date rules plus the disposition valid-value and
        /// required rules. That makes four subscriptions in total.
        /// </summary>
        private void ExitDate(IEdits parent)
        {
            Subscribe(parent, "OCAN_ExitDate_Length", (edits) => edits.ExitDate_Length, false);
            Subscribe(parent, "OCAN_ExitDate_ValidValue", (edits) => edits.ExitDate_ValidValue, false);
            Subscribe(parent, "OCAN_ExitDisposition_ValidValue", (edits) => edits.ExitDisposition_ValidValue, false);
            Subscribe(parent, "OCAN_ExitDisposition_Required", (edits) => edits.ExitDisposition_Required, false);
        }

        /// <summary>
        /// Holds every exit rule from ExitDate except OCAN_ExitDate_ValidValue. The date's length
        /// rule is therefore also subscribed for the disposition field.
        /// </summary>
        private void ExitDisposition(IEdits parent)
        {
            Subscribe(parent, "OCAN_ExitDate_Length", (edits) => edits.ExitDate_Length, false);
            Subscribe(parent, "OCAN_ExitDisposition_ValidValue", (edits) => edits.ExitDisposition_ValidValue, false);
            Subscribe(parent, "OCAN_ExitDisposition_Required", (edits) => edits.ExitDisposition_Required, false);
        }
        /// <summary>
        /// Unlike every other key in this file, this one is written without the OCAN_ prefix.
        /// </summary>
        private void FamilyDoctor(IEdits parent)
        {
            Subscribe(parent, "FamilyDoctor_ValidValue", (edits) => edits.FamilyDoctor_ValidValue, false);
        }
        /// <summary>
        /// Each doctor name and address line field below has a single Length rule. Only the key and
        /// the selected member change from one method to the next.
        /// </summary>
        private void DoctorFullName(IEdits parent)
        {
            Subscribe(parent, "OCAN_DoctorFullName_Length", (edits) => edits.DoctorFullName_Length, false);
        }
        private void DoctorAddressLine1(IEdits parent)
        {
            Subscribe(parent, "OCAN_DoctorAddressLine1_Length", (edits) => edits.DoctorAddressLine1_Length, false);
        }
        private void DoctorAddressLine2(IEdits parent)
        {
            Subscribe(parent, "OCAN_DoctorAddressLine2_Length", (edits) => edits.DoctorAddressLine2_Length, false);
        }
        private void DoctorCity(IEdits parent)
        {
            Subscribe(parent, "OCAN_DoctorCity_Length", (edits) => edits.DoctorCity_Length, false);
        }
        /// <summary>
        /// Province fields use a ValidValue rule rather than a Length rule, as in the psychiatrist,
        /// other-contact and other-agency groups.
        /// </summary>
        private void DoctorProvince(IEdits parent)
        {
            Subscribe(parent, "OCAN_DoctorProvince_ValidValue", (edits) => edits.DoctorProvince_ValidValue, false);
        }
        /// <summary>
        /// The doctor postal code gets a format rule and a length rule. The psychiatrist postal
        /// code further down subscribes only the format rule.
        /// </summary>
        private void DoctorPostalCode(IEdits parent)
        {
            Subscribe(parent, "OCAN_DoctorPostalCode_ValidFormat", (edits) => edits.DoctorPostalCode_ValidFormat, false);
            Subscribe(parent, "OCAN_DoctorPostalCode_Length", (edits) => edits.DoctorPostalCode_Length, false);
        }
        /// <summary>
        /// Phone number methods pair a Length rule with an IsNumeric rule, and the extension
        /// methods repeat that pattern. The extension keys are spelled PhoneNumberExt, although the
        /// methods are named PhoneExt.
        /// </summary>
        private void DoctorPhoneNumber(IEdits parent)
        {
            Subscribe(parent, "OCAN_DoctorPhoneNumber_Length", (edits) => edits.DoctorPhoneNumber_Length, false);
            Subscribe(parent, "OCAN_DoctorPhoneNumber_IsNumeric", (edits) => edits.DoctorPhoneNumber_IsNumeric, false);
        }
        private void DoctorPhoneExt(IEdits parent)
        {
            Subscribe(parent, "OCAN_DoctorPhoneNumberExt_Length", (edits) => edits.DoctorPhoneNumberExt_Length, false);
            Subscribe(parent, "OCAN_DoctorPhoneNumberExt_IsNumeric", (edits) => edits.DoctorPhoneNumberExt_IsNumeric, false);
        }
        /// <summary>
        /// Email gets only a length rule for the doctor group.
        /// </summary>
        private void DoctorEmail(IEdits parent)
        {
            Subscribe(parent, "OCAN_DoctorEmail_Length", (edits) => edits.DoctorEmail_Length, false);
        }
        /// <summary>
        /// The last-seen field is checked only by its valid-value rule.
        /// </summary>
        private void DoctorLastSeen(IEdits parent)
        {
            Subscribe(parent, "OCAN_DoctorLastSeen_ValidValue", (edits) => edits.DoctorLastSeen_ValidValue, false);
        }
        /// <summary>
        /// The psychiatrist group has the same per-field layout as the doctor group, one method per
        /// field. It differs only where noted on the methods below.
        /// </summary>
        private void Psychiatrist(IEdits parent)
        {
            Subscribe(parent, "OCAN_Psychiatrist_ValidValue", (edits) => edits.Psychiatrist_ValidValue, false);
        }
        private void PsychiatristFullName(IEdits parent)
        {
            Subscribe(parent, "OCAN_PsychiatristFullName_Length", (edits) => edits.PsychiatristFullName_Length, false);
        }
        private void PsychiatristAddressLine1(IEdits parent)
        {
            Subscribe(parent, "OCAN_PsychiatristAddressLine1_Length", (edits) => edits.PsychiatristAddressLine1_Length, false);
        }
        private void PsychiatristAddressLine2(IEdits parent)
        {
            Subscribe(parent, "OCAN_PsychiatristAddressLine2", (edits) => edits.PsychiatristAddressLine2, false);
        }
        private void PsychiatristCity(IEdits parent)
        {
            Subscribe(parent, "OCAN_PsychiatristCity_Length", (edits) => edits.PsychiatristCity_Length, false);
        }
        private void PsychiatristProvince(IEdits parent)
        {
            Subscribe(parent, "OCAN_PsychiatristProvince_ValidValue", (edits) => edits.PsychiatristProvince_ValidValue, false);
        }
        /// <summary>
        /// A single format rule; no length rule is subscribed for this postal code.
        /// </summary>
        private void PsychiatristPostalCode(IEdits parent)
        {
            Subscribe(parent, "OCAN_PsychiatristPostalCode_ValidFormat", (edits) => edits.PsychiatristPostalCode_ValidFormat, false);
        }
        /// <summary>
        /// Same Length and IsNumeric pair as DoctorPhoneNumber, reading the psychiatrist members.
        /// </summary>
        private void PsychiatristPhoneNumber(IEdits parent)
        {
            Subscribe(parent, "OCAN_PsychiatristPhoneNumber_Length", (edits) => edits.PsychiatristPhoneNumber_Length, false);
            Subscribe(parent, "OCAN_PsychiatristPhoneNumber_IsNumeric", (edits) => edits.PsychiatristPhoneNumber_IsNumeric, false);
        }
        private void PsychiatristPhoneExt(IEdits parent)
        {
            Subscribe(parent, "OCAN_PsychiatristPhoneNumberExt_Length", (edits) => edits.PsychiatristPhoneNumberExt_Length, false);
            Subscribe(parent, "OCAN_PsychiatristPhoneNumberExt_IsNumeric", (edits) => edits.PsychiatristPhoneNumberExt_IsNumeric, false);
        }
        private void PsychiatristEmail(IEdits parent)
        {
            Subscribe(parent, "OCAN_PsychiatristEmail_Length", (edits) => edits.PsychiatristEmail_Length, false);
        }
        private void PsychiatristLastSeen(IEdits parent)
        {
            Subscribe(parent, "OCAN_PsychiatristLastSeen_ValidValue", (edits) => edits.PsychiatristLastSeen_ValidValue, false);
        }
        /// <summary>
        /// Subscribes the contact's valid-value and no-other-value rules together with the contact
        /// type's valid-value and required rules. The type rules are repeated in OtherContactType.
        /// </summary>
        private void OtherContact(IEdits parent)
        {
            Subscribe(parent, "OCAN_OtherContact_ValidValue", (edits) => edits.OtherContact_ValidValue, false);
            Subscribe(parent, "OCAN_OtherContact_NoOtherValue", (edits) => edits.OtherContact_NoOtherValue, false);
            Subscribe(parent, "OCAN_OtherContactType_ValidValue", (edits) => edits.OtherContactType_ValidValue, false);
            Subscribe(parent, "OCAN_OtherContactType_IsRequired", (edits) => edits.OtherContactType_IsRequired, false);
        }
        /// <summary>
        /// With five subscriptions this is the widest method in the file. It combines the contact
        /// valid-value rule, both type rules and both full-name rules.
        /// </summary>
        private void OtherContactType(IEdits parent)
        {
            Subscribe(parent, "OCAN_OtherContact_ValidValue", (edits) => edits.OtherContact_ValidValue, false);
            Subscribe(parent, "OCAN_OtherContactType_ValidValue", (edits) => edits.OtherContactType_ValidValue, false);
            Subscribe(parent, "OCAN_OtherContactType_IsRequired", (edits) => edits.OtherContactType_IsRequired, false);
            Subscribe(parent, "OCAN_OtherContactFullName_Length", (edits) => edits.OtherContactFullName_Length, false);
            Subscribe(parent, "OCAN_OtherContactFullName_FullName", (edits) => edits.OtherContactFullName_FullName, false);
        }
        /// <summary>
        /// Repeats the contact valid-value rule and both full-name rules that OtherContactType also
        /// subscribes. The full-name rules are therefore reached from three contact-related methods
        /// counting this one.
        /// </summary>
        private void OtherContactFullName(IEdits parent)
        {
            Subscribe(parent, "OCAN_OtherContact_ValidValue", (edits) => edits.OtherContact_ValidValue, false);
            Subscribe(parent, "OCAN_OtherContactFullName_Length", (edits) => edits.OtherContactFullName_Length, false);
            Subscribe(parent, "OCAN_OtherContactFullName_FullName", (edits) => edits.OtherContactFullName_FullName, false);
        }
        private void OtherContactAddressLine1(IEdits parent)
        {
            Subscribe(parent, "OCAN_OtherContactAddressLine1_Length", (edits) => edits.OtherContactAddressLine1_Length, false);
        }
        private void OtherContactAddressLine2(IEdits parent)
        {
            Subscribe(parent, "OCAN_OtherContactAddressLine2_Length", (edits) => edits.OtherContactAddressLine2_Length, false);
        }
        private void OtherContactCity(IEdits parent)
        {
            Subscribe(parent, "OCAN_OtherContactCity_Length", (edits) => edits.OtherContactCity_Length, false);
        }
        private void OtherContactProvince(IEdits parent)
        {
            Subscribe(parent, "OCAN_OtherContactProvince_ValidValue", (edits) => edits.OtherContactProvince_ValidValue, false);
        }
        /// <summary>
        /// Unlike the psychiatrist group, other-contact postal codes subscribe both the format rule
        /// and the length rule, as the doctor group does.
        /// </summary>
        private void OtherContactPostalCode(IEdits parent)
        {
            Subscribe(parent, "OCAN_OtherContactPostalCode_ValidFormat", (edits) => edits.OtherContactPostalCode_ValidFormat, false);
            Subscribe(parent, "OCAN_OtherContactPostalCode_Length", (edits) => edits.OtherContactPostalCode_Length, false);
        }
        private void OtherContactPhoneNumber(IEdits parent)
        {
            Subscribe(parent, "OCAN_OtherContactPhoneNumber_Length", (edits) => edits.OtherContactPhoneNumber_Length, false);
            Subscribe(parent, "OCAN_OtherContactPhoneNumber_IsNumeric", (edits) => edits.OtherContactPhoneNumber_IsNumeric, false);
        }
        private void OtherContactPhoneExt(IEdits parent)
        {
            Subscribe(parent, "OCAN_OtherContactPhoneNumberExt_Length", (edits) => edits.OtherContactPhoneNumberExt_Length, false);
            Subscribe(parent, "OCAN_OtherContactPhoneNumberExt_IsNumeric", (edits) => edits.OtherContactPhoneNumberExt_IsNumeric, false);
        }
        /// <summary>
        /// The key and the selected member are used exactly as spelled. A selector must name an
        /// existing member of the edits type, so renaming the member also means editing this
        /// lambda.
        /// </summary>
        private void OtherContactEmail(IEdits parent)
        {
            Subscribe(parent, "OCAN_OtherContactEmai_Lengthl", (edits) => edits.OtherContactEmai_Lengthl, false);
        }
        private void OtherContactLastSeen(IEdits parent)
        {
            Subscribe(parent, "OCAN_OtherContactLastSeen_ValidValue", (edits) => edits.OtherContactLastSeen_ValidValue, false);
        }
        /// <summary>
        /// Besides its own valid-value and no-other-value rules, this subscribes the agency
        /// full-name length rule. It does not subscribe the FullName rule that OtherAgencyFullName
        /// adds.
        /// </summary>
        private void OtherAgencyContact(IEdits parent)
        {
            Subscribe(parent, "OCAN_OtherAgencyContact_ValidValue", (edits) => edits.OtherAgencyContact_ValidValue, false);
            Subscribe(parent, "OCAN_OtherAgencyContact_NoOtherValue", (edits) => edits.OtherAgencyContact_NoOtherValue, false);
            Subscribe(parent, "OCAN_OtherAgencyFullName_Length", (edits) => edits.OtherAgencyFullName_Length, false);
        }
        /// <summary>
        /// The agency valid-value rule is repeated here alongside both full-name rules, mirroring
        /// OtherContactFullName.
        /// </summary>
        private void OtherAgencyFullName(IEdits parent)
        {
            Subscribe(parent, "OCAN_OtherAgencyContact_ValidValue", (edits) => edits.OtherAgencyContact_ValidValue, false);
            Subscribe(parent, "OCAN_OtherAgencyFullName_Length", (edits) => edits.OtherAgencyFullName_Length, false);
            Subscribe(parent, "OCAN_OtherAgencyFullName_FullName", (edits) => edits.OtherAgencyFullName_FullName, false);
        }
        private void OtherAgencyAddressLine1(IEdits parent)
        {
            Subscribe(parent, "OCAN_OtherAgencyAddressLine1_Length", (edits) => edits.OtherAgencyAddressLine1_Length, false);
        }
        private void OtherAgencyAddressLine2(IEdits parent)
        {
            Subscribe(parent, "OCAN_OtherAgencyAddressLine2_Length", (edits) => edits.OtherAgencyAddressLine2_Length, false);
        }
        private void OtherAgencyCity(IEdits parent)
        {
            Subscribe(parent, "OCAN_OtherAgencyCity_Length", (edits) => edits.OtherAgencyCity_Length, false);
        }
        private void OtherAgencyProvince(IEdits parent)
        {
            Subscribe(parent, "OCAN_OtherAgencyProvince_ValidValue", (edits) => edits.OtherAgencyProvince_ValidValue, false);
        }
        /// <summary>
        /// Agency postal codes follow the doctor pattern of a format rule plus a length rule.
        /// </summary>
        private void OtherAgencyPostalCode(IEdits parent)
        {
            Subscribe(parent, "OCAN_OtherAgencyPostalCode_ValidFormat", (edits) => edits.OtherAgencyPostalCode_ValidFormat, false);
            Subscribe(parent, "OCAN_OtherAgencyPostalCode_Length", (edits) => edits.OtherAgencyPostalCode_Length, false);
        }
        private void OtherAgencyPhoneNumber(IEdits parent)
        {
            Subscribe(parent, "OCAN_OtherAgencyPhoneNumber_Length", (edits) => edits.OtherAgencyPhoneNumber_Length, false);
            Subscribe(parent, "OCAN_OtherAgencyPhoneNumber_IsNumeric", (edits) => edits.OtherAgencyPhoneNumber_IsNumeric, false);
        }
        /// <summary>
        /// Same Length and IsNumeric pair used for every phone extension field in this file.
        /// </summary>
        private void OtherAgencyPhoneExt(IEdits parent)
        {
            Subscribe(parent, "OCAN_OtherAgencyPhoneNumberExt_Length", (edits) => edits.OtherAgencyPhoneNumberExt_Length, false);
            Subscribe(parent, "OCAN_OtherAgencyPhoneNumberExt_IsNumeric", (edits) => edits.OtherAgencyPhoneNumberExt_IsNumeric, false);
        }
        private void OtherAgencyEmail(IEdits parent)
        {
            Subscribe(parent, "OCAN_OtherAgencyEmail_Length", (edits) => edits.OtherAgencyEmail_Length, false);
        }
        /// <summary>
        /// The final agency field gets only a valid-value rule, matching the other last-seen
        /// methods.
        /// </summary>
        private void OtherAgencyLastSeen(IEdits parent)
        {
            Subscribe(parent, "OCAN_OtherAgencyLastSeen_ValidValue", (edits) => edits.OtherAgencyLastSeen_ValidValue, false);
        }
    }
}
