/*
 * Pairs string rule keys with delegate factories for many record fields by calling Subscribe, one
 * private method per field, each taking the parent IEdits to attach to. Every factory is an
 * anonymous method that receives an OCAN_EditMethodsBase instance and wraps one of its methods in
 * a new EditMethodDelegate. The method group is therefore bound to whatever instance is passed
 * when the factory is invoked, not to any instance that exists when Subscribe is called. Rules
 * that relate two fields, such as the ...IsYes, ..._Other and Immigration_None_UNK_CDA checks, are
 * subscribed from several field methods. Every call here passes false as the last argument.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public partial class OCAN_EditsFactory: IEditsFactory
	{
		/// <summary>
		/// Attaches the value check for PACare and the three PACareIsYes rules that tie the name,
		/// address and phone fields to it. The same rules also appear in those fields' own methods,
		/// so the dependency is reachable from either side.
		/// </summary>
		private void PACare(IEdits parent)
		{           
			// Converting edits.PACare_ValidValue to EditMethodDelegate needs its signature to
			// match the delegate. Changing a method's parameters or return type in
			// OCAN_EditMethodsBase breaks compilation here and in every sibling line.
			Subscribe(parent,"OCAN_PACare_ValidValue",delegate(OCAN_EditMethodsBase edits) {return new EditMethodDelegate(edits.PACare_ValidValue); },false);
			Subscribe(parent,"OCAN_PACareName_PACareIsYes",delegate(OCAN_EditMethodsBase edits) {return new EditMethodDelegate(edits.PACareName_PACareIsYes); },false);
			Subscribe(parent,"OCAN_PACareAddress_PACareIsYes",delegate(OCAN_EditMethodsBase edits) {return new EditMethodDelegate(edits.PACareAddress_PACareIsYes); },false);
			Subscribe(parent,"OCAN_PACarePhone_PACareIsYes",delegate(OCAN_EditMethodsBase edits) {return new EditMethodDelegate(edits.PACarePhone_PACareIsYes); },false);
		}
		/// <summary>
		/// Adds PACareName_Length and repeats PACare_ValidValue. It carries the address dependency
		/// rule but not PACarePhone_PACareIsYes, because each method holds its own hand-picked set.
		/// A new cross-field rule must be added to every method that should carry it.
		/// </summary>
		private void PACareName(IEdits parent)
		{       
			Subscribe(parent,"OCAN_PACare_ValidValue",delegate(OCAN_EditMethodsBase edits) {return new EditMethodDelegate(edits.PACare_ValidValue); },false);
			Subscribe(parent,"OCAN_PACareName_Length",delegate(OCAN_EditMethodsBase edits) {return new EditMethodDelegate(edits.PACareName_Length); },false);
			Subscribe(parent,"OCAN_PACareName_PACareIsYes",delegate(OCAN_EditMethodsBase edits) {return new EditMethodDelegate(edits.PACareName_PACareIsYes); },false);
			Subscribe(parent,"OCAN_PACareAddress_PACareIsYes",delegate(OCAN_EditMethodsBase edits) {return new EditMethodDelegate(edits.PACareAddress_PACareIsYes); },false);
		}
		/// <summary>
		/// Carries only its length check and its own PACareIsYes rule. PACare_ValidValue is not
		/// subscribed here, unlike in the name and phone methods.
		/// </summary>
		private void PACareAddress(IEdits parent)
		{       
			Subscribe(parent,"OCAN_PACareAddress_Length",delegate(OCAN_EditMethodsBase edits) {return new EditMethodDelegate(edits.PACareAddress_Length); },false);
			Subscribe(parent,"OCAN_PACareAddress_PACareIsYes",delegate(OCAN_EditMethodsBase edits) {return new EditMethodDelegate(edits.PACareAddress_PACareIsYes); },false);
		}
		/// <summary>
		/// Format checks come in two separate rules, length and numeric, so one phone value can
		/// fail either independently. The PACareIsYes rule links the phone back to PACare.
		/// </summary>
		private void PACarePhone(IEdits parent)
		{
			Subscribe(parent,"OCAN_PACare_ValidValue",delegate(OCAN_EditMethodsBase edits) {return new EditMethodDelegate(edits.PACare_ValidValue); },false);
			Subscribe(parent,"OCAN_PACarePhone_Length",delegate(OCAN_EditMethodsBase edits) {return new EditMethodDelegate(edits.PACarePhone_Length); },false);
			Subscribe(parent,"OCAN_PACarePhone_IsNumeric",delegate(OCAN_EditMethodsBase edits) {return new EditMethodDelegate(edits.PACarePhone_IsNumeric); },false);
			Subscribe(parent,"OCAN_PACarePhone_PACareIsYes",delegate(OCAN_EditMethodsBase edits) {return new EditMethodDelegate(edits.PACarePhone_PACareIsYes); },false);
		}
		/// <summary>
		/// The extension's numeric rule is keyed and named PACarePhoneExtension, not PACareExt.
		/// Keys are plain strings independent of method names, so anything that refers to a rule
		/// must use the exact text passed here.
		/// </summary>
		private void PACareExt(IEdits parent)
		{
			Subscribe(parent,"OCAN_PACareExt_Length",delegate(OCAN_EditMethodsBase edits) {return new EditMethodDelegate(edits.PACareExt_Length); },false);
			Subscribe(parent,"OCAN_PACarePhoneExtension_IsNumeric",delegate(OCAN_EditMethodsBase edits) {return new EditMethodDelegate(edits.PACarePhoneExtension_IsNumeric); },false);
		}


		/// <summary>
		/// Mirrors PACare for PAProperty, but only the name dependency rule is attached here. The
		/// address and phone PAPropertyIsYes rules are reached through PAPropertyName and their own
		/// field methods.
		/// </summary>
		private void PAProperty(IEdits parent)
		{
			Subscribe(parent,"OCAN_PAProperty_ValidValue",delegate(OCAN_EditMethodsBase edits) {return new EditMethodDelegate(edits.PAProperty_ValidValue); },false);
			Subscribe(parent,"OCAN_PAPropertyName_PAPropertyIsYes",delegate(OCAN_EditMethodsBase edits) {return new EditMethodDelegate(edits.PAPropertyName_PAPropertyIsYes); },false);
		}
		/// <summary>
		/// This field carries all three PAPropertyIsYes rules (name, address, phone), its length
		/// check and PAProperty_ValidValue. Of the PAProperty methods, it attaches the broadest
		/// set.
		/// </summary>
		private void PAPropertyName(IEdits parent)
		{        
			Subscribe(parent,"OCAN_PAProperty_ValidValue",delegate(OCAN_EditMethodsBase edits) {return new EditMethodDelegate(edits.PAProperty_ValidValue); },false);
			Subscribe(parent,"OCAN_PAPropertyName_Length",delegate(OCAN_EditMethodsBase edits) {return new EditMethodDelegate(edits.PAPropertyName_Length); },false);
			Subscribe(parent,"OCAN_PAPropertyName_PAPropertyIsYes",delegate(OCAN_EditMethodsBase edits) {return new EditMethodDelegate(edits.PAPropertyName_PAPropertyIsYes); },false);
			Subscribe(parent,"OCAN_PAPropertyAddress_PAPropertyIsYes",delegate(OCAN_EditMethodsBase edits) {return new EditMethodDelegate(edits.PAPropertyAddress_PAPropertyIsYes); },false);
			Subscribe(parent,"OCAN_PAPropertyPhone_PAPropertyIsYes",delegate(OCAN_EditMethodsBase edits) {return new EditMethodDelegate(edits.PAPropertyPhone_PAPropertyIsYes); },false);
		}
		/// <summary>
		/// Same pattern as PAPropertyName but limited to its own length and dependency rules, plus
		/// the PAProperty value check.
		/// </summary>
		private void PAPropertyAddress(IEdits parent)
		{        
			Subscribe(parent,"OCAN_PAProperty_ValidValue",delegate(OCAN_EditMethodsBase edits) {return new EditMethodDelegate(edits.PAProperty_ValidValue); },false);
			Subscribe(parent,"OCAN_PAPropertyAddress_Length",delegate(OCAN_EditMethodsBase edits) {return new EditMethodDelegate(edits.PAPropertyAddress_Length); },false);
			Subscribe(parent,"OCAN_PAPropertyAddress_PAPropertyIsYes",delegate(OCAN_EditMethodsBase edits) {return new EditMethodDelegate(edits.PAPropertyAddress_PAPropertyIsYes); },false);
		}
		/// <summary>
		/// Phone gets separate length and numeric rules alongside the shared value check and its
		/// PAPropertyIsYes dependency.
		/// </summary>
		private void PAPropertyPhone(IEdits parent)
		{
			Subscribe(parent,"OCAN_PAProperty_ValidValue",delegate(OCAN_EditMethodsBase edits) {return new EditMethodDelegate(edits.PAProperty_ValidValue); },false);
			Subscribe(parent,"OCAN_PAPropertyPhone_Length",delegate(OCAN_EditMethodsBase edits) {return new EditMethodDelegate(edits.PAPropertyPhone_Length); },false);
			Subscribe(parent,"OCAN_PAPropertyPhone_IsNumeric",delegate(OCAN_EditMethodsBase edits) {return new EditMethodDelegate(edits.PAPropertyPhone_IsNumeric); },false);
			Subscribe(parent,"OCAN_PAPropertyPhone_PAPropertyIsYes",delegate(OCAN_EditMethodsBase edits) {return new EditMethodDelegate(edits.PAPropertyPhone_PAPropertyIsYes); },false);
		}
		private void PAPropertyExt(IEdits parent)
		{
			// The key here is "OCAN_PAPropertyExt" with no _Length suffix, although it wraps
			// PAPropertyExt_Length. Lookups by key must use this shorter string.
			Subscribe(parent,"OCAN_PAPropertyExt",delegate(OCAN_EditMethodsBase edits) {return new EditMethodDelegate(edits.PAPropertyExt_Length); },false);
			// As with PACare, the numeric check is keyed PhoneExtension rather than Ext.
			Subscribe(parent,"OCAN_PAPropertyPhoneExtension_IsNumeric",delegate(OCAN_EditMethodsBase edits) {return new EditMethodDelegate(edits.PAPropertyPhoneExtension_IsNumeric); },false);
		}
				
		/// <summary>
		/// Attaches Guardian's value check and the name and address GuardianIsYes rules.
		/// GuardianPhone_GuardianIsYes is not subscribed here, but GuardianName and GuardianPhone
		/// attach it.
		/// </summary>
		private void Guardian(IEdits parent)
		{
            Subscribe(parent, "OCAN_Guardian_ValidValue", delegate (OCAN_EditMethodsBase edits) { return new EditMethodDelegate(edits.Guardian_ValidValue); }, false);
            Subscribe(parent, "OCAN_GuardianName_GuardianIsYes", delegate (OCAN_EditMethodsBase edits) { return new EditMethodDelegate(edits.GuardianName_GuardianIsYes); }, false);
            Subscribe(parent, "OCAN_GuardianAddress_GuardianIsYes", delegate (OCAN_EditMethodsBase edits) { return new EditMethodDelegate(edits.GuardianAddress_GuardianIsYes); }, false);
        }
        /// <summary>
        /// Alongside its length and own dependency rule, this method attaches the phone dependency
        /// rule rather than the address one. Editing the Guardian rule sets means checking all four
        /// of these methods.
        /// </summary>
        private void GuardianName(IEdits parent)
		{
            Subscribe(parent, "OCAN_Guardian_ValidValue", delegate (OCAN_EditMethodsBase edits) { return new EditMethodDelegate(edits.Guardian_ValidValue); }, false);
            Subscribe(parent, "OCAN_GuardianName_Length", delegate (OCAN_EditMethodsBase edits) { return new EditMethodDelegate(edits.GuardianName_Length); }, false);
            Subscribe(parent, "OCAN_GuardianName_GuardianIsYes", delegate (OCAN_EditMethodsBase edits) { return new EditMethodDelegate(edits.GuardianName_GuardianIsYes); }, false);
            Subscribe(parent, "OCAN_GuardianPhone_GuardianIsYes", delegate (OCAN_EditMethodsBase edits) { return new EditMethodDelegate(edits.GuardianPhone_GuardianIsYes); }, false);
        }
        /// <summary>
        /// Length and address dependency, plus the shared Guardian value check.
        /// </summary>
        private void GuardianAddress(IEdits parent)
		{
            Subscribe(parent, "OCAN_Guardian_ValidValue", delegate (OCAN_EditMethodsBase edits) { return new EditMethodDelegate(edits.Guardian_ValidValue); }, false);
            Subscribe(parent, "OCAN_GuardianAddress_Length", delegate (OCAN_EditMethodsBase edits) { return new EditMethodDelegate(edits.GuardianAddress_Length); }, false);
            Subscribe(parent, "OCAN_GuardianAddress_GuardianIsYes", delegate (OCAN_EditMethodsBase edits) { return new EditMethodDelegate(edits.GuardianAddress_GuardianIsYes); }, false);
        }
        /// <summary>
        /// Carries separate length and numeric rules for the phone, the shared value check, and the
        /// phone GuardianIsYes rule.
        /// </summary>
        private void GuardianPhone(IEdits parent)
		{
            Subscribe(parent, "OCAN_Guardian_ValidValue", delegate (OCAN_EditMethodsBase edits) { return new EditMethodDelegate(edits.Guardian_ValidValue); }, false);
            Subscribe(parent, "OCAN_GuardianPhone_Length", delegate (OCAN_EditMethodsBase edits) { return new EditMethodDelegate(edits.GuardianPhone_Length); }, false);
            Subscribe(parent, "OCAN_GuardianPhone_IsNumeric", delegate (OCAN_EditMethodsBase edits) { return new EditMethodDelegate(edits.GuardianPhone_IsNumeric); }, false);
            Subscribe(parent, "OCAN_GuardianPhone_GuardianIsYes", delegate (OCAN_EditMethodsBase edits) { return new EditMethodDelegate(edits.GuardianPhone_GuardianIsYes); }, false);
        }
        /// <summary>
        /// Unlike the PACare and PAProperty extensions, both key and method use the GuardianExt
        /// stem for the numeric rule.
        /// </summary>
        private void GuardianExt(IEdits parent)
		{
            Subscribe(parent, "OCAN_GuardianExt_Length", delegate (OCAN_EditMethodsBase edits) { return new EditMethodDelegate(edits.GuardianExt_Length); }, false);
            Subscribe(parent, "OCAN_GuardianExt_IsNumeric", delegate (OCAN_EditMethodsBase edits) { return new EditMethodDelegate(edits.GuardianExt_IsNumeric); }, false);
        }

        /// <summary>
        /// A single value-list rule with no dependent fields attached.
        /// </summary>
        private void FinanceProperty(IEdits parent)
		{
            Subscribe(parent, "OCAN_FinanceProperty_ValidValue", delegate (OCAN_EditMethodsBase edits) { return new EditMethodDelegate(edits.FinanceProperty_ValidValue); }, false);
        }

        /// <summary>
        /// A single value-list rule, registered only under this field.
        /// </summary>
        private void TreatmentDecisions(IEdits parent)
		{
            Subscribe(parent, "OCAN_TreatmentDecisions_ValidValue", delegate (OCAN_EditMethodsBase edits) { return new EditMethodDelegate(edits.TreatmentDecisions_ValidValue); }, false);
        }

        /// <summary>
        /// The number field gets length and numeric checks only. Its value-list counterpart,
        /// AgeOnset_ValidValue, is attached solely through AgeOnset, so the two fields are not
        /// cross-linked here.
        /// </summary>
        private void AgeOnsetNumber(IEdits parent)
		{
            Subscribe(parent, "OCAN_AgeOnsetNumber_Length", delegate (OCAN_EditMethodsBase edits) { return new EditMethodDelegate(edits.AgeOnsetNumber_Length); }, false);
            Subscribe(parent, "OCAN_AgeOnsetNumber_IsNumeric", delegate (OCAN_EditMethodsBase edits) { return new EditMethodDelegate(edits.AgeOnsetNumber_IsNumeric); }, false);
        }
        /// <summary>
        /// Only the value check. No rule ties this field to AgeOnsetNumber.
        /// </summary>
        private void AgeOnset(IEdits parent)
		{
            Subscribe(parent, "OCAN_AgeOnset_ValidValue", delegate (OCAN_EditMethodsBase edits) { return new EditMethodDelegate(edits.AgeOnset_ValidValue); }, false);
        }

        /// <summary>
        /// Same length-plus-numeric pair as AgeOnsetNumber.
        /// </summary>
        private void AgeHospNumber(IEdits parent)
		{
            Subscribe(parent, "OCAN_AgeHospNumber_Length", delegate (OCAN_EditMethodsBase edits) { return new EditMethodDelegate(edits.AgeHospNumber_Length); }, false);
            Subscribe(parent, "OCAN_AgeHospNumber_IsNumeric", delegate (OCAN_EditMethodsBase edits) { return new EditMethodDelegate(edits.AgeHospNumber_IsNumeric); }, false);
        }
        private void AgeHosp(IEdits parent)
		{
            // The key is just "OCAN_AgeHosp" while the wrapped method is AgeHosp_ValidValue. Code
            // that refers to this rule must use the short key.
            Subscribe(parent, "OCAN_AgeHosp", delegate (OCAN_EditMethodsBase edits) { return new EditMethodDelegate(edits.AgeHosp_ValidValue); }, false);
        }

		/// <summary>
		/// Besides the length and date-format checks, this also attaches RecentEnter_ValidValue.
		/// The key stem there is RecentEnter, not RecentEnterDate, so the rule spans both fields.
		/// </summary>
		private void RecentEnterDate(IEdits parent)
		{
            Subscribe(parent, "OCAN_RecentEnterDate_Length", delegate (OCAN_EditMethodsBase edits) { return new EditMethodDelegate(edits.RecentEnterDate_Length); }, false);
            Subscribe(parent, "OCAN_RecentEnterDate_IsDate", delegate (OCAN_EditMethodsBase edits) { return new EditMethodDelegate(edits.RecentEnterDate_IsDate); }, false);
            Subscribe(parent, "OCAN_RecentEnter_ValidValue", delegate (OCAN_EditMethodsBase edits) { return new EditMethodDelegate(edits.RecentEnter_ValidValue); }, false);
        }
        /// <summary>
        /// RecentEnterDate_IsDate is attached under this field as well, so the date format rule
        /// travels with both RecentEnter and RecentEnterDate.
        /// </summary>
        private void RecentEnter(IEdits parent)
		{
            Subscribe(parent, "OCAN_RecentEnterDate_IsDate", delegate (OCAN_EditMethodsBase edits) { return new EditMethodDelegate(edits.RecentEnterDate_IsDate); }, false);
            Subscribe(parent, "OCAN_RecentEnter_ValidValue", delegate (OCAN_EditMethodsBase edits) { return new EditMethodDelegate(edits.RecentEnter_ValidValue); }, false);
        }

        /// <summary>
        /// EthnicGroupOther_Other is attached here too, so the free-text rule is reachable from the
        /// coded field as well as the text field.
        /// </summary>
        private void EthnicGroup(IEdits parent)
		{
            Subscribe(parent, "OCAN_EthnicGroup_ValidValue", delegate (OCAN_EditMethodsBase edits) { return new EditMethodDelegate(edits.EthnicGroup_ValidValue); }, false);
            Subscribe(parent, "OCAN_EthnicGroupOther_Other", delegate (OCAN_EditMethodsBase edits) { return new EditMethodDelegate(edits.EthnicGroupOther_Other); }, false);
        }
        /// <summary>
        /// Repeats the group value check and the _Other rule, adding a length check for the free
        /// text.
        /// </summary>
        private void EthnicGroupOther(IEdits parent)
		{
            Subscribe(parent, "OCAN_EthnicGroup_ValidValue", delegate (OCAN_EditMethodsBase edits) { return new EditMethodDelegate(edits.EthnicGroup_ValidValue); }, false);
            Subscribe(parent, "OCAN_EthnicGroupOther_Length", delegate (OCAN_EditMethodsBase edits) { return new EditMethodDelegate(edits.EthnicGroupOther_Length); }, false);
            Subscribe(parent, "OCAN_EthnicGroupOther_Other", delegate (OCAN_EditMethodsBase edits) { return new EditMethodDelegate(edits.EthnicGroupOther_Other); }, false);
        }

		/// <summary>
		/// A single value-list rule; no other field method here attaches it.
		/// </summary>
		private void CitizenshipStatus(IEdits parent)
		{
            Subscribe(parent, "OCAN_CitizenshipStatus_ValidValue", delegate (OCAN_EditMethodsBase edits) { return new EditMethodDelegate(edits.CitizenshipStatus_ValidValue); }, false);
        }

		/// <summary>
		/// ArriveCanada_IsBornCanadaNo is subscribed here as well as under ArriveCanada, linking
		/// the two fields from both sides.
		/// </summary>
		private void BornCanada(IEdits parent)
		{
            Subscribe(parent, "OCAN_BornCanada_ValidValue", delegate (OCAN_EditMethodsBase edits) { return new EditMethodDelegate(edits.BornCanada_ValidValue); }, false);
            Subscribe(parent, "OCAN_ArriveCanada_IsBornCanadaNo", delegate (OCAN_EditMethodsBase edits) { return new EditMethodDelegate(edits.ArriveCanada_IsBornCanadaNo); }, false);
        }
        /// <summary>
        /// Arrival gets length and numeric checks, the BornCanada value check and the
        /// IsBornCanadaNo link, which makes four rules on this parent.
        /// </summary>
        private void ArriveCanada(IEdits parent)
		{
            Subscribe(parent, "OCAN_BornCanada_ValidValue", delegate (OCAN_EditMethodsBase edits) { return new EditMethodDelegate(edits.BornCanada_ValidValue); }, false);
            Subscribe(parent, "OCAN_ArriveCanada_Length", delegate (OCAN_EditMethodsBase edits) { return new EditMethodDelegate(edits.ArriveCanada_Length); }, false);
            Subscribe(parent, "OCAN_ArriveCanada_IsNumeric", delegate (OCAN_EditMethodsBase edits) { return new EditMethodDelegate(edits.ArriveCanada_IsNumeric); }, false);
            Subscribe(parent, "OCAN_ArriveCanada_IsBornCanadaNo", delegate (OCAN_EditMethodsBase edits) { return new EditMethodDelegate(edits.ArriveCanada_IsBornCanadaNo); }, false);
        }
        

        /// <summary>
        /// Same coded-plus-other pairing as EthnicGroup: the _Other rule is attached under the
        /// coded field too.
        /// </summary>
        private void ComfortLanguage(IEdits parent)
		{
            Subscribe(parent, "OCAN_ComfortLanguage_ValidValue", delegate (OCAN_EditMethodsBase edits) { return new EditMethodDelegate(edits.ComfortLanguage_ValidValue); }, false);
            Subscribe(parent, "OCAN_ComfortLanguageOther_Other", delegate (OCAN_EditMethodsBase edits) { return new EditMethodDelegate(edits.ComfortLanguageOther_Other); }, false);
        }
        /// <summary>
        /// Free-text field carrying its length rule plus both rules shared with ComfortLanguage.
        /// </summary>
        private void ComfortLanguageOther(IEdits parent)
		{
            Subscribe(parent, "OCAN_ComfortLanguage_ValidValue", delegate (OCAN_EditMethodsBase edits) { return new EditMethodDelegate(edits.ComfortLanguage_ValidValue); }, false);
            Subscribe(parent, "OCAN_ComfortLanguageOther_Length", delegate (OCAN_EditMethodsBase edits) { return new EditMethodDelegate(edits.ComfortLanguageOther_Length); }, false);
            Subscribe(parent, "OCAN_ComfortLanguageOther_Other", delegate (OCAN_EditMethodsBase edits) { return new EditMethodDelegate(edits.ComfortLanguageOther_Other); }, false);
        }

        /// <summary>
        /// Coded service language with its _Other link, matching the ComfortLanguage layout.
        /// </summary>
        private void ServiceLanguage(IEdits parent)
		{
            Subscribe(parent, "OCAN_ServiceLanguage_ValidValue", delegate (OCAN_EditMethodsBase edits) { return new EditMethodDelegate(edits.ServiceLanguage_ValidValue); }, false);
            Subscribe(parent, "OCAN_ServiceLanguageOther_Other", delegate (OCAN_EditMethodsBase edits) { return new EditMethodDelegate(edits.ServiceLanguageOther_Other); }, false);
        }
        /// <summary>
        /// Free-text counterpart, with length plus both shared rules.
        /// </summary>
        private void ServiceLanguageOther(IEdits parent)
		{
            Subscribe(parent, "OCAN_ServiceLanguage_ValidValue", delegate (OCAN_EditMethodsBase edits) { return new EditMethodDelegate(edits.ServiceLanguage_ValidValue); }, false);
            Subscribe(parent, "OCAN_ServiceLanguageOther_Length", delegate (OCAN_EditMethodsBase edits) { return new EditMethodDelegate(edits.ServiceLanguageOther_Length); }, false);
            Subscribe(parent, "OCAN_ServiceLanguageOther_Other", delegate (OCAN_EditMethodsBase edits) { return new EditMethodDelegate(edits.ServiceLanguageOther_Other); }, false);
        }

        /// <summary>
        /// Besides its own value check and _Other link, this attaches OfficialLanguage_ValidValue.
        /// OfficialLanguage attaches MotherTongue_ValidValue in turn, so the two value checks are
        /// cross-subscribed.
        /// </summary>
        private void MotherTongue(IEdits parent)
		{
            Subscribe(parent, "OCAN_MotherTongue_ValidValue", delegate (OCAN_EditMethodsBase edits) { return new EditMethodDelegate(edits.MotherTongue_ValidValue); }, false);
            Subscribe(parent, "OCAN_MotherTongueOther_Other", delegate (OCAN_EditMethodsBase edits) { return new EditMethodDelegate(edits.MotherTongueOther_Other); }, false);
            Subscribe(parent, "OCAN_OfficialLanguage_ValidValue", delegate (OCAN_EditMethodsBase edits) { return new EditMethodDelegate(edits.OfficialLanguage_ValidValue); }, false);
        }
        /// <summary>
        /// The same three rules as the other _Other methods, listed with the length check first.
        /// Each Subscribe call is a separate statement with its own key.
        /// </summary>
        private void MotherTongueOther(IEdits parent)
		{
            Subscribe(parent, "OCAN_MotherTongueOther_Length", delegate (OCAN_EditMethodsBase edits) { return new EditMethodDelegate(edits.MotherTongueOther_Length); }, false);
            Subscribe(parent, "OCAN_MotherTongue_ValidValue", delegate (OCAN_EditMethodsBase edits) { return new EditMethodDelegate(edits.MotherTongue_ValidValue); }, false);
            Subscribe(parent, "OCAN_MotherTongueOther_Other", delegate (OCAN_EditMethodsBase edits) { return new EditMethodDelegate(edits.MotherTongueOther_Other); }, false);
        }
        /// <summary>
        /// Mirrors MotherTongue's cross-link: both value checks are subscribed under each of the
        /// two fields.
        /// </summary>
        private void OfficialLanguage(IEdits parent)
		{
            Subscribe(parent, "OCAN_MotherTongue_ValidValue", delegate (OCAN_EditMethodsBase edits) { return new EditMethodDelegate(edits.MotherTongue_ValidValue); }, false);
            Subscribe(parent, "OCAN_OfficialLanguage_ValidValue", delegate (OCAN_EditMethodsBase edits) { return new EditMethodDelegate(edits.OfficialLanguage_ValidValue); }, false);
        }

        /// <summary>
        /// A single length rule for the free-text comment; no value or dependency checks.
        /// </summary>
        private void GeneralComment(IEdits parent)
		{
            Subscribe(parent, "OCAN_GeneralComment_Length", delegate (OCAN_EditMethodsBase edits) { return new EditMethodDelegate(edits.GeneralComment_Length); }, false);
        }

        /// <summary>
        /// Every Immigration_ method in this file subscribes Immigration_None_UNK_CDA. Each then
        /// adds its own ValidValue rule, so the shared rule reaches the parent whichever
        /// immigration field it is.
        /// </summary>
        private void Immigration_None(IEdits parent)
        {
            Subscribe(parent, "OCAN_Immigration_None_UNK_CDA", delegate (OCAN_EditMethodsBase edits) {return new EditMethodDelegate(edits.Immigration_None_UNK_CDA); }, false);
            Subscribe(parent, "OCAN_Immigration_None_ValidValue", delegate (OCAN_EditMethodsBase edits) {return new EditMethodDelegate(edits.Immigration_None_ValidValue); }, false);
        }
         /// <summary>
         /// Shared None_UNK_CDA rule plus this field's value check.
         /// </summary>
         private void Immigration_CDA(IEdits parent)
        {
            Subscribe(parent, "OCAN_Immigration_None_UNK_CDA", delegate (OCAN_EditMethodsBase edits) {return new EditMethodDelegate(edits.Immigration_None_UNK_CDA); }, false);
            Subscribe(parent, "OCAN_Immigration_CDA_ValidValue", delegate (OCAN_EditMethodsBase edits) {return new EditMethodDelegate(edits.Immigration_CDA_ValidValue); }, false);
        }
        /// <summary>
        /// Shared None_UNK_CDA rule plus this field's value check.
        /// </summary>
        private void Immigration_UNK(IEdits parent)
        {
            Subscribe(parent, "OCAN_Immigration_None_UNK_CDA", delegate (OCAN_EditMethodsBase edits) {return new EditMethodDelegate(edits.Immigration_None_UNK_CDA); }, false);
            Subscribe(parent, "OCAN_Immigration_UNK_ValidValue", delegate (OCAN_EditMethodsBase edits) {return new EditMethodDelegate(edits.Immigration_UNK_ValidValue); }, false);
        }
        /// <summary>
        /// Shared None_UNK_CDA rule plus the I1 value check. No parent-child rule is attached here.
        /// </summary>
        private void Immigration_I1(IEdits parent)
        {
            Subscribe(parent, "OCAN_Immigration_None_UNK_CDA", delegate (OCAN_EditMethodsBase edits) {return new EditMethodDelegate(edits.Immigration_None_UNK_CDA); }, false);
            Subscribe(parent, "OCAN_Immigration_I1_ValidValue", delegate (OCAN_EditMethodsBase edits) {return new EditMethodDelegate(edits.Immigration_I1_ValidValue); }, false);
        }
        /// <summary>
        /// Same as I1: the shared rule plus this field's own value check.
        /// </summary>
        private void Immigration_I2(IEdits parent)
        {
            Subscribe(parent, "OCAN_Immigration_None_UNK_CDA", delegate (OCAN_EditMethodsBase edits) {return new EditMethodDelegate(edits.Immigration_None_UNK_CDA); }, false);
            Subscribe(parent, "OCAN_Immigration_I2_ValidValue", delegate (OCAN_EditMethodsBase edits) {return new EditMethodDelegate(edits.Immigration_I2_ValidValue); }, false);
        }
        /// <summary>
        /// I3 and I4 are the only methods that attach Immigration_ParentChildHeiarchy. Changes to
        /// that rule's scope mean editing both.
        /// </summary>
        private void Immigration_I3(IEdits parent)
        {
            Subscribe(parent, "OCAN_Immigration_None_UNK_CDA", delegate (OCAN_EditMethodsBase edits) {return new EditMethodDelegate(edits.Immigration_None_UNK_CDA); }, false);
            Subscribe(parent, "OCAN_Immigration_ParentChildHeiarchy", delegate (OCAN_EditMethodsBase edits) {return new EditMethodDelegate(edits.Immigration_ParentChildHeiarchy); }, false);
            Subscribe(parent, "OCAN_Immigration_I3_ValidValue", delegate (OCAN_EditMethodsBase edits) {return new EditMethodDelegate(edits.Immigration_I3_ValidValue); }, false);
        }
        /// <summary>
        /// Mirrors I3: shared rule, parent-child rule, then its own value check.
        /// </summary>
        private void Immigration_I4(IEdits parent)
        {
            Subscribe(parent, "OCAN_Immigration_None_UNK_CDA", delegate (OCAN_EditMethodsBase edits) {return new EditMethodDelegate(edits.Immigration_None_UNK_CDA); }, false);
            Subscribe(parent, "OCAN_Immigration_ParentChildHeiarchy", delegate (OCAN_EditMethodsBase edits) {return new EditMethodDelegate(edits.Immigration_ParentChildHeiarchy); }, false);
            Subscribe(parent, "OCAN_Immigration_I4_ValidValue", delegate (OCAN_EditMethodsBase edits) {return new EditMethodDelegate(edits.Immigration_I4_ValidValue); }, false);
        }
        /// <summary>
        /// Shared None_UNK_CDA rule plus the EWIT value check, without the parent-child rule.
        /// </summary>
        private void Immigration_EWIT(IEdits parent)
        {
            Subscribe(parent, "OCAN_Immigration_None_UNK_CDA", delegate (OCAN_EditMethodsBase edits) {return new EditMethodDelegate(edits.Immigration_None_UNK_CDA); }, false);
            Subscribe(parent, "OCAN_Immigration_EWIT_ValidValue", delegate (OCAN_EditMethodsBase edits) {return new EditMethodDelegate(edits.Immigration_EWIT_ValidValue); }, false);
        }
    }
}
