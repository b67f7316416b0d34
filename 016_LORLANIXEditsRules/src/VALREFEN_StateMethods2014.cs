/*
 * Decides, for each form field of a record, whether it is enabled and what status it carries, and
 * returns that as a cStateResult built from a field key, an occurrence number, an eFieldEnabled
 * value, an eFieldStatus value and sometimes a trailing bool. Almost every rule first asks which
 * module the record belongs to (admission, discharge, interim, follow-up or post) through the
 * static Is* helpers at the end. It then reads other fields' ValidateValue through
 * Common.cCommonMethods, and for some fields it reads values looked up by the individual ID
 * through cVALREFEN_DataAccessMethods. Public overrides pick the module's field key and hand off
 * to shared private builders. Repeating fields go through wrappers that check one occurrence or
 * loop over all of them into an IStateResults.
 */
using System;
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;

using LORLANIX.DataAccess.Cache.LookUps;

namespace LORLANIX.EditsRules {
	/// <summary>
	/// Concrete rule set behind VALREFEN_StateMethodsBase; it declares no fields of its own. Each
	/// IStateResult override returns one field's state, or null where the code gives no result for
	/// the record's module, and the void overrides add one or more results to the IStateResults the
	/// caller passes in.
	/// </summary>
	public class VALREFEN_StateMethods2014 : VALREFEN_StateMethodsBase {
		/// <summary>
		/// Only forwards the cached look-ups to the base constructor. Being internal, it can only
		/// be called from within this assembly, so other assemblies reach the rules through
		/// whatever creates this class.
		/// </summary>
		internal VALREFEN_StateMethods2014(CachedLookUps cachedLookUps) : base(cachedLookUps) { }

		#region 2014 Edits from Assessor Hand

            #region FIM Instruments Private Methods
            
            /// <summary>
            /// Shared builder for the scored FIM items. A client aged 13 or less gets the item
            /// disabled with None and true as the last argument. Older clients get it enabled, with
            /// SystemRequire chosen by module: admission when FK100902 is not "4", discharge when
            /// FK100915 is "1" or "2", and any follow-up. CheckFIMValues then forces SystemRequire
            /// whenever any item in the set holds a value. Example: an admission with class "4"
            /// starts at None, but once eating is scored every item run through here reports
            /// SystemRequire.
            /// </summary>
            private IStateResult SetFIMFields(IModule module, string fieldKey, string ageYears) {
                // FK100902 and FK100915 are read at occurrence 1; the variable names treat them as
                // admission class and discharge reason, and the rest of the class tests the same
                // two keys against the same values.
                IFieldElement admissionClassFieldElement = Common.cCommonMethods.GetFieldElement(module, "FK100902", 1);
			    IFieldElement dischargeReasonFieldElement = Common.cCommonMethods.GetFieldElement(module, "FK100915", 1);
			    string admissionClassFieldValue = Common.cCommonMethods.GetFieldValidValue(admissionClassFieldElement);
			    string dischargeReasonFieldValue = Common.cCommonMethods.GetFieldValidValue(dischargeReasonFieldElement);

			    // The module ID decides which of the branches below applies; only one Is* helper
			    // can be true for a given ID.
			    eModuleID appID = module.ModuleElement.ModuleID;
			    eFieldEnabled fieldEnabled = eFieldEnabled.Disable;
			    eFieldStatus fieldStatus = eFieldStatus.None;

			    // The age comes in as text from the caller and is parsed here. The test is "13 or
			    // less", so a 13-year-old takes this disabled path, and the field reads FK100902
			    // and FK100915 above are not used.
			    if (Common.cCommonMethods.ParseInteger(ageYears) <= 13) {
				    // The trailing true is passed only on this age path; the module paths below
				    // use the four-argument form.
				    return new cStateResult(fieldKey, 1, fieldEnabled, fieldStatus, true);
			    }

			    // Past the age test the item is enabled on every module; only the status still
			    // varies.
			    fieldEnabled = eFieldEnabled.Enable;

			    // The test is "not equal to 4", so a blank admission class also qualifies and an
			    // admission with no class yet already requires the item.
			    if (IsAdmission(appID) && admissionClassFieldValue != "4") {
				    fieldStatus = eFieldStatus.SystemRequire;
			    } else if ((IsDischarge(appID) && (dischargeReasonFieldValue == "1" || dischargeReasonFieldValue == "2")) ||
						    IsFollowUp(appID)) {
				    // The discharge half needs reason "1" or "2" exactly; the follow-up half
				    // requires the item without reading any other field.
				    fieldStatus = eFieldStatus.SystemRequire;
			    } else if (IsInterim(appID) || IsPost(appID)) {
				    // Interim and post set None explicitly, so on those modules only the
				    // CheckFIMValues test below can make the item required.
				    fieldStatus = eFieldStatus.None;
			    }

			    // Runs after the module rules so it can only raise the status to SystemRequire,
			    // never lower it. Because the set CheckFIMValues reads includes this item, scoring
			    // any single item makes every item using this builder required.
			    if (CheckFIMValues(module)) {
				    fieldStatus = eFieldStatus.SystemRequire;
			    }

			    // Same key and occurrence 1 as the early return; only enabled and status differ.
			    return new cStateResult(fieldKey, 1, fieldEnabled, fieldStatus);
            }

		    /// <summary>
		    /// Reports whether any FIM item on the form already has a value, judged by a
		    /// ValidateValue length other than zero. Eighteen scored items always count. The three
		    /// mode fields (FK101832, FK101837, FK101839) count only on admission, or when
		    /// DateDiffCompare of the record's SearchDate, formatted by GetDateFormatWithBackSlash,
		    /// against the cutoff literal returns 0 or less. SetFIMFields and the walk,
		    /// comprehension and expression mode rules call this so that the whole group becomes
		    /// required once any part is filled.
		    /// </summary>
		    public bool CheckFIMValues(IModule module) {
			    // Every key read here is also the key that the matching VALREFEN_ override passes
			    // to SetFIMFields, e.g. FK101811 for eating and FK101843 for memory, so a state
			    // result for an item and this test refer to the same field.
			    IFieldElement eating = Common.cCommonMethods.GetFieldElement(module, "FK101811", 1);
			    IFieldElement grooming = Common.cCommonMethods.GetFieldElement(module, "FK101812", 1);
			    IFieldElement bathing = Common.cCommonMethods.GetFieldElement(module, "FK101813", 1);
			    IFieldElement dressUpper = Common.cCommonMethods.GetFieldElement(module, "FK101814", 1);
			    IFieldElement dressLower = Common.cCommonMethods.GetFieldElement(module, "FK101815", 1);
			    IFieldElement toileting = Common.cCommonMethods.GetFieldElement(module, "FK101816", 1);
			    IFieldElement bladder = Common.cCommonMethods.GetFieldElement(module, "FK101821", 1);
			    IFieldElement bowel = Common.cCommonMethods.GetFieldElement(module, "FK101822", 1);
			    IFieldElement bedTransfer = Common.cCommonMethods.GetFieldElement(module, "FK101826", 1);
			    IFieldElement toiletTransfer = Common.cCommonMethods.GetFieldElement(module, "FK101827", 1);
			    IFieldElement showerTransfer = Common.cCommonMethods.GetFieldElement(module, "FK101828", 1);
			    // The mode fields are fetched together with the scored items but are tested only
			    // in the second branch.
			    IFieldElement walkMode = Common.cCommonMethods.GetFieldElement(module, "FK101832", 1);
			    IFieldElement walk = Common.cCommonMethods.GetFieldElement(module, "FK101831", 1);
			    IFieldElement stairs = Common.cCommonMethods.GetFieldElement(module, "FK101833", 1);
			    IFieldElement comprehensionMode = Common.cCommonMethods.GetFieldElement(module, "FK101837", 1);
			    IFieldElement comprehension = Common.cCommonMethods.GetFieldElement(module, "FK101836", 1);
			    IFieldElement expressionMode = Common.cCommonMethods.GetFieldElement(module, "FK101839", 1);
			    IFieldElement expression = Common.cCommonMethods.GetFieldElement(module, "FK101838", 1);
			    IFieldElement socialInteraction = Common.cCommonMethods.GetFieldElement(module, "FK101841", 1);
			    IFieldElement problemSolving = Common.cCommonMethods.GetFieldElement(module, "FK101842", 1);
			    IFieldElement memory = Common.cCommonMethods.GetFieldElement(module, "FK101843", 1);

			    // Any one of the eighteen scored items being non-empty is enough, whatever the
			    // module or date. Example: only bowel filled returns true on a discharge record.
			    if (eating.ValidateValue.Length != 0 || grooming.ValidateValue.Length != 0 || bathing.ValidateValue.Length != 0 ||
					    dressUpper.ValidateValue.Length != 0 || dressLower.ValidateValue.Length != 0 || toileting.ValidateValue.Length != 0 ||
					    bladder.ValidateValue.Length != 0 || bowel.ValidateValue.Length != 0 || bedTransfer.ValidateValue.Length != 0 ||
					    toiletTransfer.ValidateValue.Length != 0 || showerTransfer.ValidateValue.Length != 0 || walk.ValidateValue.Length != 0 ||
					    stairs.ValidateValue.Length != 0 || comprehension.ValidateValue.Length != 0 || expression.ValidateValue.Length != 0 ||
					    socialInteraction.ValidateValue.Length != 0 || problemSolving.ValidateValue.Length != 0 || memory.ValidateValue.Length != 0) {
				    // Returning here skips the mode-field test entirely.
				    return true;
			    } else if (IsAdmission(module.ModuleElement.ModuleID) || Common.cCommonMethods.DateDiffCompare(Common.cCommonMethods.GetDateFormatWithBackSlash(module.ModuleElement.RecordElement.SearchDate), "2012/04/01") <= 0) {
				    // Any one of walk mode, comprehension mode or expression mode having text is
				    // enough on this path.
				    if (walkMode.ValidateValue.Length != 0 || comprehensionMode.ValidateValue.Length != 0 || expressionMode.ValidateValue.Length != 0) {
					    return true;
				    }
			    }

			    // Reached when no counted field has text; an empty form on any module gives false.
			    return false;
            }

            #endregion
            #region Administrative FieldMethods
            /// <summary>
            /// Common rule for admission-only fields. It returns null on any other module. On
            /// admission the field is always enabled, and it carries SystemRequire unless FK100902
            /// is exactly "4"; a blank FK100902 is not "4", so it also gives SystemRequire.
            /// SetLivingSetting, InformalSupport, the RP_ fields and several single fields such as
            /// primary language, referred from and date of onset use it.
            /// </summary>
            private IStateResult AdmissionClassField(IModule module, string fieldKey) {
			    if (!IsAdmission(module.ModuleElement.ModuleID)) {
				    // Null rather than a disabled result. DischargeClassField differs by returning
				    // an enabled result with None outside its modules.
				    return null;
			    }

			    // Enabled is fixed; only the status depends on the admission class below.
			    eFieldEnabled fieldEnabled = eFieldEnabled.Enable;
			    eFieldStatus fieldStatus = eFieldStatus.None;

			    IFieldElement admissionClassFieldElement = Common.cCommonMethods.GetFieldElement(module, "FK100902", 1);
			    // Reads ValidateValue directly, where SetFIMFields goes through
			    // GetFieldValidValue; both are compared with the same "4".
			    if (admissionClassFieldElement.ValidateValue != "4") {
				    fieldStatus = eFieldStatus.SystemRequire;
			    }

			    return new cStateResult(fieldKey, 1, fieldEnabled, fieldStatus);
            }


            /// <summary>
            /// Admission variant for the vocation checkboxes. It has the same null-off-admission
            /// and "4" rule as AdmissionClassField, plus the none-field rule shared by all the
            /// vocation builders. Enabled and status are decided separately, so a field disabled by
            /// the none checkbox can still report SystemRequire.
            /// </summary>
            private IStateResult AdmissionClassVocationField(IModule module, string fieldKey) {
			    if (!IsAdmission(module.ModuleElement.ModuleID)) {
				    return null;
			    }

			    // The none field's key comes from
			    // VALREFEN_Default_VocationStatus.GetVocationNoneFieldKey for this module; it is
			    // not derived from fieldKey.
			    string vocationNoneFieldKey = VALREFEN_Default_VocationStatus.GetVocationNoneFieldKey(module);
                // The none field is read from module.Fields at element 1 by its Validate value and
                // parsed to an integer, so text "1" compares equal to 1 below.
                int vocationNoneValidateValue = Common.cCommonMethods.ParseInteger(module.Fields[vocationNoneFieldKey].FieldElements[1][eFieldValueKey.Validate]);

			    eFieldEnabled fieldEnabled = eFieldEnabled.Enable;
			    // Every vocation field except the none field itself is disabled when the none
			    // field is 1. Example: FK100611 with the none field at 1 becomes disabled, while
			    // the call for the none field's own key skips this test and stays enabled.
			    if (fieldKey != vocationNoneFieldKey && vocationNoneValidateValue == 1) {
				    fieldEnabled = eFieldEnabled.Disable;
			    }

			    eFieldStatus fieldStatus = eFieldStatus.None;

			    IFieldElement admissionClassFieldElement = Common.cCommonMethods.GetFieldElement(module, "FK100902", 1);
			    // Status rule identical to AdmissionClassField and independent of the none field.
			    if (admissionClassFieldElement.ValidateValue != "4") {
				    fieldStatus = eFieldStatus.SystemRequire;
			    }

			    return new cStateResult(fieldKey, 1, fieldEnabled, fieldStatus);
            }


            /// <summary>
            /// Discharge counterpart of AdmissionClassField, also applied on interim. On discharge
            /// or interim the field is enabled and carries SystemRequire only when FK100915 is "1"
            /// or "2"; any other value, blank included, leaves None.
            /// </summary>
            private IStateResult DischargeClassField(IModule module, string fieldKey) {
			    eModuleID appID = module.ModuleElement.ModuleID;
			    eFieldEnabled fieldEnabled = eFieldEnabled.Enable;
			    eFieldStatus fieldStatus = eFieldStatus.None;
			    // Outside discharge and interim it still returns an enabled result with None, not
			    // null, so callers always get a result from this builder.
			    if (!IsDischarge(appID) && !IsInterim(appID)) {
				    return new cStateResult(fieldKey, 1, fieldEnabled, fieldStatus);
			    }

			    IFieldElement dischargeReasonFieldElement = Common.cCommonMethods.GetFieldElement(module, "FK100915", 1);
			    // GetFieldValidValue supplies the text compared below.
			    string dischargeReasonFieldValue = Common.cCommonMethods.GetFieldValidValue(dischargeReasonFieldElement);
			    // Exact text match; a reason of "3" leaves None here even though
			    // VALREFEN_ReferredTo treats "3" as requiring.
			    if (dischargeReasonFieldValue == "1" || dischargeReasonFieldValue == "2") {
				    fieldStatus = eFieldStatus.SystemRequire;
			    }

			    return new cStateResult(fieldKey, 1, fieldEnabled, fieldStatus);
            }


            /// <summary>
            /// Combines DischargeClassField's discharge-reason rule with the none-field disabling
            /// used for vocation fields. Modules other than discharge and interim get enabled with
            /// None, and the none field is not read for them.
            /// </summary>
            private IStateResult DischargeClassVocationField(IModule module, string fieldKey) {
			    eModuleID appID = module.ModuleElement.ModuleID;
			    eFieldEnabled fieldEnabled = eFieldEnabled.Enable;
			    eFieldStatus fieldStatus = eFieldStatus.None;
			    // The early return comes before the none field is read, so on other modules the
			    // none checkbox has no effect here.
			    if (!IsDischarge(appID) && !IsInterim(appID)) {
				    return new cStateResult(fieldKey, 1, fieldEnabled, fieldStatus);
			    }

			    string vocationNoneFieldKey = VALREFEN_Default_VocationStatus.GetVocationNoneFieldKey(module);
                int vocationNoneValidateValue = Common.cCommonMethods.ParseInteger(module.Fields[vocationNoneFieldKey].FieldElements[1][eFieldValueKey.Validate]);

			    // Same disabling rule as the admission variant, evaluated before the status so the
			    // two stay independent: a disabled field with reason "1" still reports
			    // SystemRequire.
			    if (fieldKey != vocationNoneFieldKey && vocationNoneValidateValue == 1) {
				    fieldEnabled = eFieldEnabled.Disable;
			    }

			    IFieldElement dischargeReasonFieldElement = Common.cCommonMethods.GetFieldElement(module, "FK100915", 1);
			    string dischargeReasonFieldValue = Common.cCommonMethods.GetFieldValidValue(dischargeReasonFieldElement);
			    // Same "1" or "2" test as DischargeClassField.
			    if (dischargeReasonFieldValue == "1" || dischargeReasonFieldValue == "2") {
				    fieldStatus = eFieldStatus.SystemRequire;
			    }

			    return new cStateResult(fieldKey, 1, fieldEnabled, fieldStatus);
            }


            /// <summary>
            /// Follow-up vocation rule: on follow-up every vocation field is SystemRequire, and
            /// enabled unless the none field is 1. Off follow-up it returns disabled with None and
            /// false as the last argument.
            /// </summary>
            private IStateResult FollowUpClassVocationField(IModule module, string fieldKey) {
			    eModuleID appID = module.ModuleElement.ModuleID;
			    eFieldEnabled fieldEnabled = eFieldEnabled.Disable;
			    eFieldStatus fieldStatus = eFieldStatus.None;
			    if (!IsFollowUp(appID)) {
				    return new cStateResult(fieldKey, 1, fieldEnabled, fieldStatus, false);
			    }

			    // The status is set before the none check, so a field disabled by that check still
			    // reports SystemRequire.
			    fieldStatus = eFieldStatus.SystemRequire;

			    string vocationNoneFieldKey = VALREFEN_Default_VocationStatus.GetVocationNoneFieldKey(module);
                int vocationNoneValidateValue = Common.cCommonMethods.ParseInteger(module.Fields[vocationNoneFieldKey].FieldElements[1][eFieldValueKey.Validate]);

			    // Enabled replaces the disabled default only once the record is known to be a
			    // follow-up.
			    fieldEnabled = eFieldEnabled.Enable;
			    // Same none-field rule as the admission and discharge variants.
			    if (fieldKey != vocationNoneFieldKey && vocationNoneValidateValue == 1) {
				    fieldEnabled = eFieldEnabled.Disable;
			    }

			    return new cStateResult(fieldKey, 1, fieldEnabled, fieldStatus);
            }


            /// <summary>
            /// Post variant: the field is enabled with None and disabled only by the none-field
            /// rule, so on post no vocation field is ever made SystemRequire here.
            /// </summary>
            private IStateResult PostClassVocationField(IModule module, string fieldKey) {
			    eModuleID appID = module.ModuleElement.ModuleID;
			    eFieldEnabled fieldEnabled = eFieldEnabled.Enable;
			    eFieldStatus fieldStatus = eFieldStatus.None;
			    if (!IsPost(appID)) {
				    // Off post it returns enabled with None and false, where the follow-up variant
				    // returns disabled.
				    return new cStateResult(fieldKey, 1, fieldEnabled, fieldStatus, false);
			    }

			    string vocationNoneFieldKey = VALREFEN_Default_VocationStatus.GetVocationNoneFieldKey(module);
                int vocationNoneValidateValue = Common.cCommonMethods.ParseInteger(module.Fields[vocationNoneFieldKey].FieldElements[1][eFieldValueKey.Validate]);

			    if (fieldKey != vocationNoneFieldKey && vocationNoneValidateValue == 1) {
				    fieldEnabled = eFieldEnabled.Disable;
			    }

			    return new cStateResult(fieldKey, 1, fieldEnabled, fieldStatus);
            }


            #endregion

            #region Social LivingFieldMethods
            /// <summary>
            /// Shared builder for the living-arrangement fields, given the key the caller picked
            /// for the module. Admission defers to AdmissionClassField. Discharge and interim defer
            /// to DischargeClassField unless FK100915 is "8", which gives a disabled field with
            /// None and updateValue true. Follow-up is enabled and required, and post is enabled
            /// with None. A module matching none of these keeps the initial disabled, None, false.
            /// </summary>
            private IStateResult SetLivingSetting(IModule module, string fieldKey) {
			    eModuleID appID = module.ModuleElement.ModuleID;
			    bool updateValue = false;
			    eFieldEnabled fieldEnabled = eFieldEnabled.Disable;
			    eFieldStatus fieldStatus = eFieldStatus.None;

			    // The admission result, which can be null only off admission, is passed back
			    // unchanged.
			    if (IsAdmission(appID)) {
				    return AdmissionClassField(module, fieldKey);
			    } else if (IsDischarge(appID) || IsInterim(appID)) {
				    // Reads FK100915, the same field DischargeClassField tests as discharge
				    // reason.
				    IFieldElement admissionClassFieldElement = Common.cCommonMethods.GetFieldElement(module, "FK100915", 1);
				    string dischargeReasonFieldValue = Common.cCommonMethods.GetFieldValidValue(admissionClassFieldElement);
				    // Only the exact text "8" takes this path. For any other value
				    // DischargeClassField decides, so "1" on interim gives enabled with
				    // SystemRequire.
				    if (dischargeReasonFieldValue == "8") {
					    // The field stays disabled with None; only the trailing flag changes from
					    // the defaults.
					    updateValue = true;
				    } else {
					    return DischargeClassField(module, fieldKey);
				    }
			    } else if (IsFollowUp(appID)) {
				    // Follow-up requires every living field without reading any other field.
				    fieldEnabled = eFieldEnabled.Enable;
				    fieldStatus = eFieldStatus.SystemRequire;
			    } else if (IsPost(appID)) {
				    // Post enables the field but never requires it.
				    fieldEnabled = eFieldEnabled.Enable;
				    fieldStatus = eFieldStatus.None;
			    }

			    // Returned on the "8" path, on follow-up and post, and for any module none of the
			    // branches covers.
			    return new cStateResult(fieldKey, 1, fieldEnabled, fieldStatus, updateValue);
            }

            #endregion
            #region Social VocationFieldMethods
            /// <summary>
            /// Vocation counterpart of SetLivingSetting: it routes each module to its own builder.
            /// Discharge and interim use the same "8" short cut, which disables the field and sets
            /// updateValue. Each builder then applies the none-field rule, so the module decides
            /// the status while the none checkbox decides enabled.
            /// </summary>
            private IStateResult SetVocationalStatus(IModule module, string fieldKey) {
			    eModuleID appID = module.ModuleElement.ModuleID;
			    bool updateValue = false;
			    eFieldEnabled fieldEnabled = eFieldEnabled.Disable;
			    eFieldStatus fieldStatus = eFieldStatus.None;

			    if (IsAdmission(appID)) {
				    return AdmissionClassVocationField(module, fieldKey);
			    } else if (IsDischarge(appID) || IsInterim(appID)) {
				    // Reads FK100915 as SetLivingSetting does; "8" is tested before the none field
				    // is consulted.
				    IFieldElement admissionClassFieldElement = Common.cCommonMethods.GetFieldElement(module, "FK100915", 1);
				    string dischargeReasonFieldValue = Common.cCommonMethods.GetFieldValidValue(admissionClassFieldElement);
				    if (dischargeReasonFieldValue == "8") {
					    // On "8" the none field is never read, and the field is disabled whatever
					    // its value.
					    updateValue = true;
				    } else {
					    // Every other reason, blank included, gets the "1"/"2" status rule and the
					    // none-field rule from DischargeClassVocationField.
					    return DischargeClassVocationField(module, fieldKey);
				    }
			    } else if (IsFollowUp(appID)) {
				    // Follow-up vocation fields are all required, subject to the none field.
				    return FollowUpClassVocationField(module, fieldKey);
			    } else if (IsPost(appID)) {
				    // Post fields are never required, subject to the none field.
				    return PostClassVocationField(module, fieldKey);
			    }

			    // Reached on the "8" path, or for a module none of the branches covers, with the
			    // disabled defaults.
			    return new cStateResult(fieldKey, 1, fieldEnabled, fieldStatus, updateValue);
            }

		    #endregion
            #region Therapy TimeFieldMethods
            /// <summary>
		    /// Sets the enabled and status of the Therapy Time field based on client 
		    /// group selection, appID and the recordView.
		    /// </summary>
		    /// <param name="module">Current Module</param>
		    /// <returns>StateResult of the fields</returns>
		    private IStateResult SetTherapyTime(IModule module, string fieldKey) {
			    // These defaults are overwritten on every path that returns a result; the two
			    // early exits below return null instead.
			    eFieldEnabled fieldEnabled = eFieldEnabled.Disable;
			    eFieldStatus fieldStatus = eFieldStatus.None;

			    // Only discharge records get a result; interim and the other modules get null.
			    if (!IsDischarge(module.ModuleElement.ModuleID)) {
				    return null;
			    }

			    // A record setting also gates the field: any ShowCDAOption value other than the
			    // exact text "ON" gives null.
			    if (module.ModuleElement.RecordElement[eRecordSettingKey.ShowCDAOption] != "ON") {
			        return null;
			    }

			    // The five codes are matched against FK101402 as exact text, so "11" would not
			    // match "011". The list is rebuilt on every call.
			    List<string> serviceItemIdList = new List<string>();
			    serviceItemIdList.Add("011");
                serviceItemIdList.Add("012");
                serviceItemIdList.Add("013");
                serviceItemIdList.Add("014");
                serviceItemIdList.Add("019");

			    // FK101402 is the same field VALREFEN_ClientGroup manages and that the ASIA scale
			    // and glass hear rules also match against code lists.
			    IFieldElement providerType = Common.cCommonMethods.GetFieldElement(module, "FK101402", 1);
			    // Every discharge record past the two gates gets the field enabled; only the
			    // status depends on the code.
			    fieldEnabled = eFieldEnabled.Enable;
			    // Example: FK101402 "019" gives SystemRequire, while "021" gives None.
			    if (serviceItemIdList.Contains(providerType.ValidateValue)) {
				    fieldStatus = eFieldStatus.SystemRequire;
			    } else {
				    fieldStatus = eFieldStatus.None;
			    }
			    return new cStateResult(fieldKey, 1, fieldEnabled, fieldStatus);

            }

            #endregion

            #region Administrative Field Methods

            /// <summary>
            /// 
            /// </summary>
            /// <param name="isFileCreate"></param>
            /// <param name="appID"></param>
            /// <returns></returns>
            public override IStateResult VALREFEN_InstitutionNumber(IFieldEdit isFileCreate, eModuleID appID) {
			    // ToUpper makes the flag test case-insensitive, so "y" also disables the field.
			    // Every branch leaves the status None; only enabled varies. The flag arrives as an
			    // IFieldEdit from the caller rather than being read from a module.
			    if (isFileCreate.ValidateValue.ToUpper() == "Y") {
				    // When the flag is Y the module does not matter: even admission gets the
				    // disabled result.
				    return new cStateResult("FK100104", 1, eFieldEnabled.Disable, eFieldStatus.None);
			    } else if (IsInterim(appID) || IsPost(appID)) {
				    // Interim and post always see the field disabled.
				    return new cStateResult("FK100104", 1, eFieldEnabled.Disable, eFieldStatus.None);
			    }
			    // Admission, discharge and follow-up reach here when the flag is not Y.
			    return new cStateResult("FK100104", 1, eFieldEnabled.Enable, eFieldStatus.None);
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="appID"></param>
            /// <returns></returns>
            public override IStateResult VALREFEN_AssessmentType(eModuleID appID) {
                // Disabled on every module; only the status differs: None on interim and post,
                // SystemRequire on admission, discharge and follow-up.
                if (IsInterim(appID) || IsPost(appID)) {
				    return new cStateResult("FK100105", 1, eFieldEnabled.Disable, eFieldStatus.None);
			    } else {
				    return new cStateResult("FK100105", 1, eFieldEnabled.Disable, eFieldStatus.SystemRequire);
			    }
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="appID"></param>
            /// <returns></returns>
            public override IStateResult VALREFEN_ProgramType(eModuleID appID) {
                // Interim and post get a disabled field and admission an enabled one; discharge
                // and follow-up fall through to null.
                if (IsInterim(appID) || IsPost(appID)) {
				    return new cStateResult("FK100106", 1, eFieldEnabled.Disable, eFieldStatus.None);
			    } else if (IsAdmission(appID)) {
				    return new cStateResult("FK100106", 1, eFieldEnabled.Enable, eFieldStatus.None);
			    }

                // Null here means no result for discharge or follow-up, unlike
                // VALREFEN_AssessmentType, which returns one for every module.
                return null;
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="appID"></param>
            /// <returns></returns>
            public override IStateResult VALREFEN_ChartNumber(eModuleID appID) {
                // Both branches build the same disabled result with None, so every module gets
                // that state for FK100107.
                if (IsInterim(appID) || IsPost(appID)) {
				    return new cStateResult("FK100107", 1, eFieldEnabled.Disable, eFieldStatus.None);
			    } else {
				    return new cStateResult("FK100107", 1, eFieldEnabled.Disable, eFieldStatus.None);
			    }
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <returns></returns>
            public override IStateResult VALREFEN_HealthCareNumber(IModule module) {
                // This test runs before the module is checked, so a FK102404 system value of
                // "9972" disables the field on every module, admission included. It reads
                // SystemValue through module.GetFieldElement, not the ValidateValue used
                // elsewhere.
                if (module.GetFieldElement("FK102404").SystemValue == "9972") {
				    return new cStateResult("FK100110", 1, eFieldEnabled.Disable, eFieldStatus.None);
			    }

			    // The module ID is read only after the "9972" test.
			    eModuleID appID = module.ModuleElement.ModuleID;

			    if (IsAdmission(appID)) {
				    // Admission is the only module where the field is both enabled and required.
				    return new cStateResult("FK100110", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
			    } else if (IsInterim(appID) || IsPost(appID)) {
				    // Interim and post get disabled with None.
				    return new cStateResult("FK100110", 1, eFieldEnabled.Disable, eFieldStatus.None);
			    }

			    // Discharge and follow-up land here: disabled, yet carrying SystemRequire.
			    return new cStateResult("FK100110", 1, eFieldEnabled.Disable, eFieldStatus.SystemRequire);
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="appID"></param>
            /// <returns></returns>
            public override IStateResult VALREFEN_HCNVersion(eModuleID appID) {
                // Enabled only on admission and never required on any module.
                if (IsAdmission(appID)) {
				    return new cStateResult("FK100111", 1, eFieldEnabled.Enable, eFieldStatus.None);
			    }

			    return new cStateResult("FK100111", 1, eFieldEnabled.Disable, eFieldStatus.None);
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="appID"></param>
            /// <returns></returns>
            public override IStateResult VALREFEN_HCNProvince(eModuleID appID) {
                // Required and enabled on admission. Every other module gets it disabled with None
                // rather than null.
                if (IsAdmission(appID)) {
				    return new cStateResult("FK100112", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
			    }

			    return new cStateResult("FK100112", 1, eFieldEnabled.Disable, eFieldStatus.None);
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="appID"></param>
            /// <returns></returns>
            public override IStateResult VALREFEN_Gender(eModuleID appID) {
                // Null outside admission. On admission it is always required, with no dependency
                // on other fields.
                if (!IsAdmission(appID)) {
				    return null;
			    }

			    return new cStateResult("FK100207", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="appID"></param>
            /// <returns></returns>
            public override IStateResult VALREFEN_BirthDate(eModuleID appID) {
                // Interim and post get a disabled field. Admission, discharge and follow-up get it
                // enabled and required, whatever the other fields hold.
                if (IsInterim(appID) || IsPost(appID)) {
				    return new cStateResult("FK100208", 1, eFieldEnabled.Disable, eFieldStatus.None);
			    }

			    return new cStateResult("FK100208", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="appID"></param>
            /// <returns></returns>
            public override IStateResult VALREFEN_BirthDateEstimated(eModuleID appID) {
                // Same module split as VALREFEN_BirthDate, for FK100209.
                if (IsInterim(appID) || IsPost(appID)) {
				    return new cStateResult("FK100209", 1, eFieldEnabled.Disable, eFieldStatus.None);
			    }

			    return new cStateResult("FK100209", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <returns></returns>
            public override IStateResult VALREFEN_PrimaryLanguage (IModule module) {
                // Delegates to AdmissionClassField: null off admission, and on admission required
                // unless FK100902 is "4".
                return AdmissionClassField(module, "FK100210");
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <returns></returns>
            public override IStateResult VALREFEN_ResidenceCountry(IModule module) {
                // Admission only; every other module gets null.
                if (!IsAdmission(module.ModuleElement.ModuleID)) {
				    return null;
			    }

			    // The four fields read here are the same four that VALREFEN_PostalCode and
			    // VALREFEN_Province test.
			    IFieldElement admissionClassFieldElement = Common.cCommonMethods.GetFieldElement(module, "FK100902", 1);
			    IFieldElement residenceCountryFieldElement = Common.cCommonMethods.GetFieldElement(module, "FK100211", 1);
			    IFieldElement provinceFieldElement = Common.cCommonMethods.GetFieldElement(module, "FK100213", 1);
			    IFieldElement postalCodeFieldElement = Common.cCommonMethods.GetFieldElement(module, "FK100212", 1);

			    // Four-way OR: a class other than "4", or any of country, postal code and province
			    // already filled. Example: class "4" with only FK100212 filled still yields
			    // SystemRequire, and class "4" with all three blank yields None.
			    if (admissionClassFieldElement.ValidateValue != "4" || residenceCountryFieldElement.ValidateValue.Length != 0 || provinceFieldElement.ValidateValue.Length != 0 || postalCodeFieldElement.ValidateValue.Length != 0) {
				    return new cStateResult("FK100211", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
			    }
			    // Enabled on either path; only the status follows the test above.
			    return new cStateResult("FK100211", 1, eFieldEnabled.Enable, eFieldStatus.None);
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <returns></returns>
            public override IStateResult VALREFEN_PostalCode(IModule module) {
                // Applies the residence rule of VALREFEN_ResidenceCountry on admission and adds
                // follow-up, where the field is always required. Discharge, interim and post get
                // null.
                eModuleID appID = module.ModuleElement.ModuleID;
			    eFieldEnabled fieldEnabled = eFieldEnabled.Disable;
			    eFieldStatus fieldStatus = eFieldStatus.None;
			    // The guard admits only admission and follow-up; the later branches rely on that.
			    if (!IsAdmission(appID) && !IsFollowUp(appID)) {
				    return null;
			    }

			    IFieldElement admissionClassFieldElement = Common.cCommonMethods.GetFieldElement(module, "FK100902", 1);
			    IFieldElement residenceCountryFieldElement = Common.cCommonMethods.GetFieldElement(module, "FK100211", 1);
			    IFieldElement provinceFieldElement = Common.cCommonMethods.GetFieldElement(module, "FK100213", 1);
			    IFieldElement postalCodeFieldElement = Common.cCommonMethods.GetFieldElement(module, "FK100212", 1);

			    // Every module past the guard is enabled, so the disabled default above never
			    // reaches a result.
			    fieldEnabled = eFieldEnabled.Enable;
			    if (IsAdmission(appID)) {
				    // Same four-field test as VALREFEN_ResidenceCountry, including the postal
				    // code's own value: once FK100212 has text it keeps itself required.
				    if (admissionClassFieldElement.ValidateValue != "4" || residenceCountryFieldElement.ValidateValue.Length != 0 || provinceFieldElement.ValidateValue.Length != 0 || postalCodeFieldElement.ValidateValue.Length != 0) {
					    fieldStatus = eFieldStatus.SystemRequire;
				    } else {
					    fieldStatus = eFieldStatus.None;
				    }
			    }
			    // Tested after the admission block. The two are exclusive, so this only sets the
			    // follow-up status.
			    if (IsFollowUp(appID)) {
				    fieldStatus = eFieldStatus.SystemRequire;
			    }
			    // The result is for FK100212 even though all four fields were read.
			    return new cStateResult("FK100212", 1, fieldEnabled, fieldStatus);
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <returns></returns>
            public override IStateResult VALREFEN_Province(IModule module) {
                // Same logic and the same four-field test as VALREFEN_PostalCode, but the result
                // is for FK100213.
                eModuleID appID = module.ModuleElement.ModuleID;
			    eFieldEnabled fieldEnabled = eFieldEnabled.Disable;
			    eFieldStatus fieldStatus = eFieldStatus.None;
			    if (!IsAdmission(appID) && !IsFollowUp(appID)) {
				    return null;
			    }

			    IFieldElement admissionClassFieldElement = Common.cCommonMethods.GetFieldElement(module, "FK100902", 1);
			    IFieldElement residenceCountryFieldElement = Common.cCommonMethods.GetFieldElement(module, "FK100211", 1);
			    IFieldElement provinceFieldElement = Common.cCommonMethods.GetFieldElement(module, "FK100213", 1);
			    IFieldElement postalCodeFieldElement = Common.cCommonMethods.GetFieldElement(module, "FK100212", 1);

			    fieldEnabled = eFieldEnabled.Enable;
			    if (IsAdmission(appID)) {
				    // A filled province keeps itself required on admission, as the postal code
				    // does.
				    if (admissionClassFieldElement.ValidateValue != "4" || residenceCountryFieldElement.ValidateValue.Length != 0 || provinceFieldElement.ValidateValue.Length != 0 || postalCodeFieldElement.ValidateValue.Length != 0) {
					    fieldStatus = eFieldStatus.SystemRequire;
				    } else {
					    fieldStatus = eFieldStatus.None;
				    }
			    }
			    // Follow-up requires the province with no dependency on any field.
			    if (IsFollowUp(appID)) {
				    fieldStatus = eFieldStatus.SystemRequire;
			    }
			    return new cStateResult("FK100213", 1, fieldEnabled, fieldStatus);
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <returns></returns>
            public override IStateResult VALREFEN_ResidenceCode (IModule module) {
                // Admission only; every other module gets null.
                if (!IsAdmission(module.ModuleElement.ModuleID)) {
				    return null;
			    }

			    // Both fields are taken as IFieldEdit through FieldEdit() here, not through
			    // Common.cCommonMethods.GetFieldElement.
			    IFieldEdit institutionNumber = module.Fields["FK100104"].FieldEdit();
			    IFieldEdit postalCode = module.Fields["FK100112"].FieldEdit();
			    // Required when Left(1) of the FK100104 edit is "3", or when FK100112, the key
			    // VALREFEN_HCNProvince returns state for, holds "NB". Otherwise the field is
			    // enabled with None.
			    if (institutionNumber.Left(1) == "3" || postalCode.ValidateValue == "NB") {
				    return new cStateResult("FK100214", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
			    }
			    return new cStateResult("FK100214", 1, eFieldEnabled.Enable, eFieldStatus.None);
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <returns></returns>
            public override IStateResult VALREFEN_LivingSpouse(IModule module) {
                // The living fields share one layout: FK1003xx on admission, FK1004xx on discharge
                // or interim and FK1005xx on follow-up or post, with the same last two digits per
                // item. Here the item is 11; SetLivingSetting then applies the module rules.
                eModuleID appID = module.ModuleElement.ModuleID;
			    // A module matching no branch keeps this initial key, and SetLivingSetting returns
			    // its default disabled result with it.
			    string fieldKey = "";

			    if (IsAdmission(appID)) {
				    fieldKey = "FK100311";
			    } else if (IsDischarge(appID) || IsInterim(appID)) {
				    fieldKey = "FK100411";
			    } else if (IsFollowUp(appID) || IsPost(appID)) {
				    fieldKey = "FK100511";
			    }

			    // The key was picked from the same module ID that SetLivingSetting branches on, so
			    // the two always agree.
			    return SetLivingSetting(module, fieldKey);
            }


            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <returns></returns>
            public override IStateResult VALREFEN_LivingFamily(IModule module) {
                // Item 12 of the living layout: FK100312, FK100412 or FK100512 by module.
                eModuleID appID = module.ModuleElement.ModuleID;
			    string fieldKey = "";

			    if (IsAdmission(appID)) {
				    fieldKey = "FK100312";
			    } else if (IsDischarge(appID) || IsInterim(appID)) {
				    fieldKey = "FK100412";
			    } else if (IsFollowUp(appID) || IsPost(appID)) {
				    fieldKey = "FK100512";
			    }

			    return SetLivingSetting(module, fieldKey);
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <returns></returns>
            public override IStateResult VALREFEN_LivingUnPaid(IModule module) {
                // Item 13 of the living layout: FK100313, FK100413 or FK100513 by module.
                eModuleID appID = module.ModuleElement.ModuleID;
			    string fieldKey = "";

			    if (IsAdmission(appID)) {
				    fieldKey = "FK100313";
			    } else if (IsDischarge(appID) || IsInterim(appID)) {
				    fieldKey = "FK100413";
			    } else if (IsFollowUp(appID) || IsPost(appID)) {
				    fieldKey = "FK100513";
			    }

			    return SetLivingSetting(module, fieldKey);
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <returns></returns>
            public override IStateResult VALREFEN_LivingPaid(IModule module) {
                // Item 14 of the living layout: FK100314, FK100414 or FK100514 by module.
                eModuleID appID = module.ModuleElement.ModuleID;
			    string fieldKey = "";

			    if (IsAdmission(appID)) {
				    fieldKey = "FK100314";
			    } else if (IsDischarge(appID) || IsInterim(appID)) {
				    fieldKey = "FK100414";
			    } else if (IsFollowUp(appID) || IsPost(appID)) {
				    fieldKey = "FK100514";
			    }

			    return SetLivingSetting(module, fieldKey);
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <returns></returns>
            public override IStateResult VALREFEN_LivingAlone(IModule module) {
                // Item 15 of the living layout: FK100315, FK100415 or FK100515 by module.
                eModuleID appID = module.ModuleElement.ModuleID;
			    string fieldKey = "";

			    if (IsAdmission(appID)) {
				    fieldKey = "FK100315";
			    } else if (IsDischarge(appID) || IsInterim(appID)) {
				    fieldKey = "FK100415";
			    } else if (IsFollowUp(appID) || IsPost(appID)) {
				    fieldKey = "FK100515";
			    }

			    return SetLivingSetting(module, fieldKey);
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <returns></returns>
            public override IStateResult VALREFEN_LivingHospital(IModule module) {
                // Item 16 of the living layout: FK100316, FK100416 or FK100516 by module.
                eModuleID appID = module.ModuleElement.ModuleID;
			    string fieldKey = "";

			    if (IsAdmission(appID)) {
				    fieldKey = "FK100316";
			    } else if (IsDischarge(appID) || IsInterim(appID)) {
				    fieldKey = "FK100416";
			    } else if (IsFollowUp(appID) || IsPost(appID)) {
				    fieldKey = "FK100516";
			    }

			    return SetLivingSetting(module, fieldKey);
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <returns></returns>
            public override IStateResult VALREFEN_LivingOther(IModule module) {
                // Item 17 of the living layout: FK100317, FK100417 or FK100517 by module.
                eModuleID appID = module.ModuleElement.ModuleID;
			    string fieldKey = "";

			    if (IsAdmission(appID)) {
				    fieldKey = "FK100317";
			    } else if (IsDischarge(appID) || IsInterim(appID)) {
				    fieldKey = "FK100417";
			    } else if (IsFollowUp(appID) || IsPost(appID)) {
				    fieldKey = "FK100517";
			    }

			    return SetLivingSetting(module, fieldKey);
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <returns></returns>
            public override IStateResult VALREFEN_LivingTemp(IModule module) {
                // Only discharge and interim have this field, so the key is fixed at FK100418 and
                // other modules return null before SetLivingSetting. There the "8" rule or
                // DischargeClassField decides.
                eModuleID appID = module.ModuleElement.ModuleID;
			    if (!IsDischarge(appID) && !IsInterim(appID)) {
				    return null;
			    }

			    return SetLivingSetting(module, "FK100418");
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <returns></returns>
            public override IStateResult VALREFEN_LivingAcute(IModule module) {
                // Same pattern as VALREFEN_LivingTemp with FK100419: null outside discharge and
                // interim.
                eModuleID appID = module.ModuleElement.ModuleID;
			    if (!IsDischarge(appID) && !IsInterim(appID)) {
				    return null;
			    }

			    return SetLivingSetting(module, "FK100419");
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <returns></returns>
            public override IStateResult VALREFEN_LivingSetting(IModule module) {
                // Uses a different key series from the other living fields: FK100215 on admission,
                // FK100216 on discharge or interim, FK100217 on follow-up or post, under the same
                // SetLivingSetting rules.
                eModuleID appID = module.ModuleElement.ModuleID;
			    string fieldKey = "";

			    if (IsAdmission(appID)) {
				    fieldKey = "FK100215";
			    } else if (IsDischarge(appID) || IsInterim(appID)) {
				    fieldKey = "FK100216";
			    } else if (IsFollowUp(appID) || IsPost(appID)) {
				    fieldKey = "FK100217";
			    }

			    return SetLivingSetting(module, fieldKey);
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <returns></returns>
            public override IStateResult VALREFEN_InformalSupport(IModule module) {
                // FK100219 combines three inputs: the age from the record settings, the current
                // form's admission class and discharge reason, and, on follow-up, values looked up
                // by the individual ID in FK100006 through cVALREFEN_DataAccessMethods. Interim
                // and post end with the initial null stateResult, because no branch assigns it for
                // them.
                eFieldEnabled enabled = eFieldEnabled.Disable;
			    eFieldStatus status = eFieldStatus.None;
			    string fieldKey = "FK100219";
			    IStateResult stateResult = null;

			    // The age is read from RecordElement's AgeYears here, not passed in by the caller
			    // as it is for the FIM items; 13 or less disables the field with true.
			    if (Common.cCommonMethods.ParseInteger(module.ModuleElement.RecordElement[eRecordSettingKey.AgeYears]) <= 13) {
				    return new cStateResult(fieldKey, 1, enabled, status, true);
			    }

			    IFieldElement admissionClassFieldElement = Common.cCommonMethods.GetFieldElement(module, "FK100902", 1);
			    IFieldElement dischargeReasonFieldElement = Common.cCommonMethods.GetFieldElement(module, "FK100915", 1);
			    // Only the discharge reason value is compared in this method; admission goes
			    // through AdmissionClassField, which reads FK100902 itself.
			    string admissionClassFieldValue = Common.cCommonMethods.GetFieldValidValue(admissionClassFieldElement);

			    string dischargeReasonFieldValue = Common.cCommonMethods.GetFieldValidValue(dischargeReasonFieldElement);
			    eModuleID appID = module.ModuleElement.ModuleID;
			    enabled = eFieldEnabled.Disable;
			    status = eFieldStatus.None;
			    bool updateValue = false;
			    // Stored rather than returned, then handed back through the else at the end.
			    if (IsAdmission(appID)) {
				    stateResult = AdmissionClassField(module, fieldKey);
				    
			    } else if (IsDischarge(appID)) {
				    // On discharge with reason "8" the field is disabled with None and updateValue
				    // true, and the method returns at once.
				    if (dischargeReasonFieldValue == "8") {
					    updateValue = true;
					    return new cStateResult(fieldKey, 1, enabled, status, updateValue);
				    }
				    // Any other discharge reason gets DischargeClassField's "1" or "2" rule.
				    stateResult = DischargeClassField(module, fieldKey);
			    }

			    // Follow-up ignores the form's class and reason and starts from enabled with None.
			    if (IsFollowUp(appID)) {
				    status = eFieldStatus.None;
				    enabled = eFieldEnabled.Enable;
				    // The individual ID is FK100006's ValidateValue parsed with ParseLong; both
				    // look-ups below use it.
				    long individualID = Common.cCommonMethods.ParseLong(Common.cCommonMethods.GetFieldElement(module, "FK100006",1).ValidateValue);
				    // Both look-ups call CheckRehabDischValue: one for InformalSupport from
				    // VALREFEN_Demographic, one for DischReason from VALREFEN_Administrative.
				    string rehabDischVal = VALREFEN.cVALREFEN_DataAccessMethods.CheckRehabDischValue("InformalSupport", "VALREFEN_Demographic", individualID);
				    string rehabAdmitVal = VALREFEN.cVALREFEN_DataAccessMethods.CheckRehabDischValue("DischReason", "VALREFEN_Administrative", individualID);
				    // Required only when the looked-up informal support value is non-empty and not
				    // "0", and the looked-up discharge reason is "9451" or "9452". Example: "2"
				    // with "9452" requires the field, while "0" with "9451" does not.
				    if (rehabDischVal != "0" && rehabDischVal.Length > 0) {
					    if (rehabAdmitVal == "9451" || rehabAdmitVal == "9452") {
						    status = eFieldStatus.SystemRequire;
					    }
				    }
				    // On follow-up this result replaces anything computed above.
				    return new cStateResult(fieldKey, 1, enabled, status);
			    } else {
				    // Returns the admission or discharge result, or null for interim and post.
				    return stateResult;
			    }
            }

		    #endregion

            #region Social Vocation Methods
            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <returns></returns>
            public override IStateResult VALREFEN_PaidFullTime(IModule module) {
                // The vocation fields share one layout: FK1006xx on admission, FK1007xx on
                // discharge or interim and FK1008xx on follow-up or post, with the same last two
                // digits per item. Here the item is 11; SetVocationalStatus applies the module and
                // none-field rules.
                eModuleID appID = module.ModuleElement.ModuleID;
			    string fieldKey = "";

			    if (IsAdmission(appID)) {
				    fieldKey = "FK100611";
			    } else if (IsDischarge(appID) || IsInterim(appID)) {
				    fieldKey = "FK100711";
			    } else if (IsFollowUp(appID) || IsPost(appID)) {
				    fieldKey = "FK100811";
			    }

			    // A module matching no branch passes the initial key, and SetVocationalStatus
			    // returns its disabled default with it.
			    return SetVocationalStatus(module, fieldKey);
            }


            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <returns></returns>
            public override IStateResult VALREFEN_PaidPartTime(IModule module) {
                // Item 12 of the vocation layout: FK100612, FK100712 or FK100812 by module.
                eModuleID appID = module.ModuleElement.ModuleID;
			    string fieldKey = "";

			    if (IsAdmission(appID)) {
				    fieldKey = "FK100612";
			    } else if (IsDischarge(appID) || IsInterim(appID)) {
				    fieldKey = "FK100712";
			    } else if (IsFollowUp(appID) || IsPost(appID)) {
				    fieldKey = "FK100812";
			    }

			    return SetVocationalStatus(module, fieldKey);
            }


            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <returns></returns>
            public override IStateResult VALREFEN_PaidAdjusted(IModule module) {
                // Item 13 of the vocation layout: FK100613, FK100713 or FK100813 by module.
                eModuleID appID = module.ModuleElement.ModuleID;
			    string fieldKey = "";

			    if (IsAdmission(appID)) {
				    fieldKey = "FK100613";
			    } else if (IsDischarge(appID) || IsInterim(appID)) {
				    fieldKey = "FK100713";
			    } else if (IsFollowUp(appID) || IsPost(appID)) {
				    fieldKey = "FK100813";
			    }

			    return SetVocationalStatus(module, fieldKey);
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <returns></returns>
            public override IStateResult VALREFEN_UnPaidFullTime(IModule module) {
                // Item 14 of the vocation layout: FK100614, FK100714 or FK100814 by module.
                eModuleID appID = module.ModuleElement.ModuleID;
			    string fieldKey = "";

			    if (IsAdmission(appID)) {
				    fieldKey = "FK100614";
			    } else if (IsDischarge(appID) || IsInterim(appID)) {
				    fieldKey = "FK100714";
			    } else if (IsFollowUp(appID) || IsPost(appID)) {
				    fieldKey = "FK100814";
			    }

			    return SetVocationalStatus(module, fieldKey);
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <returns></returns>
            public override IStateResult VALREFEN_UnPaidPartTime(IModule module) {
                // Item 15 of the vocation layout: FK100615, FK100715 or FK100815 by module.
                eModuleID appID = module.ModuleElement.ModuleID;
			    string fieldKey = "";

			    if (IsAdmission(appID)) {
				    fieldKey = "FK100615";
			    } else if (IsDischarge(appID) || IsInterim(appID)) {
				    fieldKey = "FK100715";
			    } else if (IsFollowUp(appID) || IsPost(appID)) {
				    fieldKey = "FK100815";
			    }

			    return SetVocationalStatus(module, fieldKey);
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <returns></returns>
            public override IStateResult VALREFEN_UnPaidAdjusted(IModule module) {
                // Item 16 of the vocation layout: FK100616, FK100716 or FK100816 by module.
                eModuleID appID = module.ModuleElement.ModuleID;
			    string fieldKey = "";

			    if (IsAdmission(appID)) {
				    fieldKey = "FK100616";
			    } else if (IsDischarge(appID) || IsInterim(appID)) {
				    fieldKey = "FK100716";
			    } else if (IsFollowUp(appID) || IsPost(appID)) {
				    fieldKey = "FK100816";
			    }

			    return SetVocationalStatus(module, fieldKey);
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <returns></returns>
            public override IStateResult VALREFEN_StudentFullTime(IModule module) {
                // Item 17 of the vocation layout: FK100617, FK100717 or FK100817 by module.
                eModuleID appID = module.ModuleElement.ModuleID;
			    string fieldKey = "";

			    if (IsAdmission(appID)) {
				    fieldKey = "FK100617";
			    } else if (IsDischarge(appID) || IsInterim(appID)) {
				    fieldKey = "FK100717";
			    } else if (IsFollowUp(appID) || IsPost(appID)) {
				    fieldKey = "FK100817";
			    }

			    return SetVocationalStatus(module, fieldKey);
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <returns></returns>
            public override IStateResult VALREFEN_StudentPartTime(IModule module) {
                // Item 18 of the vocation layout: FK100618, FK100718 or FK100818 by module.
                eModuleID appID = module.ModuleElement.ModuleID;
			    string fieldKey = "";

			    if (IsAdmission(appID)) {
				    fieldKey = "FK100618";
			    } else if (IsDischarge(appID) || IsInterim(appID)) {
				    fieldKey = "FK100718";
			    } else if (IsFollowUp(appID) || IsPost(appID)) {
				    fieldKey = "FK100818";
			    }

			    return SetVocationalStatus(module, fieldKey);
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <returns></returns>
            public override IStateResult VALREFEN_StudentAdjusted(IModule module) {
                // Item 19 of the vocation layout: FK100619, FK100719 or FK100819 by module.
                eModuleID appID = module.ModuleElement.ModuleID;
			    string fieldKey = "";

			    if (IsAdmission(appID)) {
				    fieldKey = "FK100619";
			    } else if (IsDischarge(appID) || IsInterim(appID)) {
				    fieldKey = "FK100719";
			    } else if (IsFollowUp(appID) || IsPost(appID)) {
				    fieldKey = "FK100819";
			    }

			    return SetVocationalStatus(module, fieldKey);
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <returns></returns>
            public override IStateResult VALREFEN_UnEmployed(IModule module) {
                // Item 20 of the vocation layout: FK100620, FK100720 or FK100820 by module.
                eModuleID appID = module.ModuleElement.ModuleID;
			    string fieldKey = "";

			    if (IsAdmission(appID)) {
				    fieldKey = "FK100620";
			    } else if (IsDischarge(appID) || IsInterim(appID)) {
				    fieldKey = "FK100720";
			    } else if (IsFollowUp(appID) || IsPost(appID)) {
				    fieldKey = "FK100820";
			    }

			    return SetVocationalStatus(module, fieldKey);
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <returns></returns>
            public override IStateResult VALREFEN_RetiredAge(IModule module) {
                // Item 21 of the vocation layout: FK100621, FK100721 or FK100821 by module.
                eModuleID appID = module.ModuleElement.ModuleID;
			    string fieldKey = "";

			    if (IsAdmission(appID)) {
				    fieldKey = "FK100621";
			    } else if (IsDischarge(appID) || IsInterim(appID)) {
				    fieldKey = "FK100721";
			    } else if (IsFollowUp(appID) || IsPost(appID)) {
				    fieldKey = "FK100821";
			    }

			    return SetVocationalStatus(module, fieldKey);
            }


            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <returns></returns>
            public override IStateResult VALREFEN_RetiredDisable(IModule module) {
                // Item 22 of the vocation layout: FK100622, FK100722 or FK100822 by module.
                eModuleID appID = module.ModuleElement.ModuleID;
			    string fieldKey = "";

			    if (IsAdmission(appID)) {
				    fieldKey = "FK100622";
			    } else if (IsDischarge(appID) || IsInterim(appID)) {
				    fieldKey = "FK100722";
			    } else if (IsFollowUp(appID) || IsPost(appID)) {
				    fieldKey = "FK100822";
			    }

			    return SetVocationalStatus(module, fieldKey);
            }


            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <returns></returns>
            public override IStateResult VALREFEN_VocationNone(IModule module) {
                // Item 23 of the vocation layout. When this key equals the one
                // GetVocationNoneFieldKey returns, the vocation builders skip the disabling test
                // for it, so this field stays enabled while the others follow its value.
                eModuleID appID = module.ModuleElement.ModuleID;
			    string fieldKey = "";

			    if (IsAdmission(appID)) {
				    fieldKey = "FK100623";
			    } else if (IsDischarge(appID) || IsInterim(appID)) {
				    fieldKey = "FK100723";
			    } else if (IsFollowUp(appID) || IsPost(appID)) {
				    fieldKey = "FK100823";
			    }

			    return SetVocationalStatus(module, fieldKey);
            }

		    #endregion

            #region Admission Field Methods
            /// <summary>
            /// 
            /// </summary>
            /// <param name="appID"></param>
            /// <returns></returns>
            public override IStateResult VALREFEN_AdmitClass(eModuleID appID) {
                // Required and enabled on both admission and discharge; other modules get null. It
                // takes only the module ID, so no field value affects it.
                if (!IsDischarge(appID) && !IsAdmission(appID)) {
				    return null;
			    }

			    return new cStateResult("FK100902", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <returns></returns>
            public override IStateResult VALREFEN_ReAdmit(IModule module) {
                // Admission only. FK100903 opens only when FK100902 is exactly "3" and is then
                // required; otherwise it is disabled with true as the last argument.
                if (!IsAdmission(module.ModuleElement.ModuleID)) {
				    return null;
			    }

			    // VALREFEN_PlanReAdmit in turn reads FK100903, so the admission class drives a
			    // two-step chain: FK100902, then FK100903, then FK100904.
			    IFieldElement admissionClassFieldElement = Common.cCommonMethods.GetFieldElement(module, "FK100902", 1);
			    if (admissionClassFieldElement.ValidateValue == "3") {
				    return new cStateResult("FK100903", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
			    }
			    return new cStateResult("FK100903", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <returns></returns>
            public override IStateResult VALREFEN_PlanReAdmit(IModule module) {
                // Second link of that chain: FK100904 is required only when FK100903 is "1"; any
                // other value, blank included, disables it with true.
                if (!IsAdmission(module.ModuleElement.ModuleID)) {
				    return null;
			    }

			    IFieldElement reAdmitFieldElement = Common.cCommonMethods.GetFieldElement(module, "FK100903", 1);
			    if (reAdmitFieldElement.ValidateValue == "1") {
				    return new cStateResult("FK100904", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
			    }
			    return new cStateResult("FK100904", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <returns></returns>
            public override IStateResult VALREFEN_ReadyAdmitKnown(IModule module) {
                // Uses AdmissionClassField for FK100906, whose value VALREFEN_ReadyAdmitDate then
                // tests.
                return AdmissionClassField(module, "FK100906");
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <returns></returns>
            public override IStateResult VALREFEN_ReadyAdmitDate(IModule module) {
                // Admission only. FK100907 opens and is required only when FK100906 is "1";
                // otherwise it is disabled with true.
                if (!IsAdmission(module.ModuleElement.ModuleID)) {
				    return null;
			    }

			    IFieldElement admissionReadyFieldElement = Common.cCommonMethods.GetFieldElement(module, "FK100906", 1);
			    if (admissionReadyFieldElement.ValidateValue == "1") {
				    return new cStateResult("FK100907", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
			    }
			    return new cStateResult("FK100907", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }


            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <returns></returns>
            public override IStateResult VALREFEN_AdmissionDate(IModule module) {
                // Same "9972" test on FK102404's SystemValue as VALREFEN_HealthCareNumber, checked
                // before the module, so it disables the admission date on admission too.
                if (module.GetFieldElement("FK102404").SystemValue == "9972") {
				    return new cStateResult("FK100908", 1, eFieldEnabled.Disable, eFieldStatus.None);
			    }

			    eModuleID appID = module.ModuleElement.ModuleID;

			    // Admission enables the date but never requires it here.
			    if (IsAdmission(appID)) {
				    return new cStateResult("FK100908", 1, eFieldEnabled.Enable, eFieldStatus.None);
			    } else if (IsInterim(appID) || IsPost(appID)) {
				    // Interim and post, and after them every other module, get the same disabled
				    // result with None.
				    return new cStateResult("FK100908", 1, eFieldEnabled.Disable, eFieldStatus.None);
			    }
			    return new cStateResult("FK100908", 1, eFieldEnabled.Disable, eFieldStatus.None);
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <returns></returns>
            public override IStateResult VALREFEN_ReferredFrom (IModule module) {
                // Uses AdmissionClassField for FK100909; its value later feeds the code test in
                // VALREFEN_ReferralSourceFacilityNumber.
                return AdmissionClassField(module, "FK100909");
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <returns></returns>
            public override IStateResult VALREFEN_ReferredTo(IModule module) {
                // Discharge only. Reasons "1", "2" and "3" require FK100916, a wider set than the
                // "1" or "2" used by DischargeClassField. The field is enabled in both cases.
                if (!IsDischarge(module.ModuleElement.ModuleID)) {
				    return null;
			    }

			    IFieldElement dischargeReasonFieldElement = Common.cCommonMethods.GetFieldElement(module, "FK100915", 1);
			    if (dischargeReasonFieldElement.ValidateValue == "1" || dischargeReasonFieldElement.ValidateValue == "2" || dischargeReasonFieldElement.ValidateValue == "3") {
				    return new cStateResult("FK100916", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
			    }
			    return new cStateResult("FK100916", 1, eFieldEnabled.Enable, eFieldStatus.None);
            }


            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <returns></returns>
            public override IStateResult VALREFEN_ReferralProvince(IModule module) {
                // Admission only. FK100910 is required unless FK100902 is "4"; its value feeds
                // VALREFEN_ReferralSourceFacilityNumber.
                if (!IsAdmission(module.ModuleElement.ModuleID)) {
				    return null;
			    }

			    IFieldElement admissionClassFieldElement = Common.cCommonMethods.GetFieldElement(module, "FK100902", 1);
			    if (admissionClassFieldElement.ValidateValue != "4") {
				    return new cStateResult("FK100910", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
			    }
			    return new cStateResult("FK100910", 1, eFieldEnabled.Enable, eFieldStatus.None);
            }


            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <returns></returns>
            public override IStateResult VALREFEN_ReferralSourceFacilityNumber (IModule module) {
                // Admission only; every other module gets null.
                if (!IsAdmission(module.ModuleElement.ModuleID)) {
				    return null;
			    }

			    IFieldElement referredFromFieldElement = Common.cCommonMethods.GetFieldElement(module, "FK100909", 1);
			    IFieldElement referralProvinceFieldElement = Common.cCommonMethods.GetFieldElement(module, "FK100910", 1);

			    // Admission-side match on the FK100909 codes and on the FK100910 values "-50",
			    // "-70" and "-90". A miss here disables the field with true, whereas
			    // VALREFEN_ReferredToFacilityNumber leaves its field enabled on a miss.
			    if (referredFromFieldElement.ValidateValue == "02" || referredFromFieldElement.ValidateValue == "03" || referredFromFieldElement.ValidateValue == "04" || referredFromFieldElement.ValidateValue == "05" ||
				    referredFromFieldElement.ValidateValue == "06" || referredFromFieldElement.ValidateValue == "10" || referralProvinceFieldElement.ValidateValue == "-50" ||
				    referralProvinceFieldElement.ValidateValue == "-70" || referralProvinceFieldElement.ValidateValue == "-90") {
				    return new cStateResult("FK100911", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
			    }
			    // Disabled with true as the last argument, the form used throughout for a field
			    // whose opening condition failed.
			    return new cStateResult("FK100911", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }

            #endregion

            #region Discharge Field Methods

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <returns></returns>
            public override IStateResult VALREFEN_DateReadyDischarge(IModule module) {
                // Discharge only. FK100912 is required for reason "1" or "2" and always enabled;
                // its value is later compared with the discharge date in
                // VALREFEN_PrimaryReasonWaiting.
                if (!IsDischarge(module.ModuleElement.ModuleID)) {
				    return null;
			    }

			    IFieldElement dischargeReasonFieldElement = Common.cCommonMethods.GetFieldElement(module, "FK100915", 1);
			    if (dischargeReasonFieldElement.ValidateValue == "1" || dischargeReasonFieldElement.ValidateValue == "2") {
				    return new cStateResult("FK100912", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
			    }
			    return new cStateResult("FK100912", 1, eFieldEnabled.Enable, eFieldStatus.None);
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <returns></returns>
            public override IStateResult VALREFEN_DischReason(IModule module) {
                // Required on every discharge record with no dependency; other modules get null.
                // Most discharge rules in this class read FK100915, so this is the field that
                // drives them.
                if (!IsDischarge(module.ModuleElement.ModuleID)) {
				    return null;
			    }

			    IFieldElement dischargeReasonFieldElement = Common.cCommonMethods.GetFieldElement(module, "FK100915", 1);
			    return new cStateResult("FK100915", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
            }

		    #endregion

            #region Preadmission FieldMethods
            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <returns></returns>
            public override IStateResult VALREFEN_RP_ProvincePlan(IModule module) {
                // Admission uses AdmissionClassField and discharge uses DischargeClassField for
                // FK101021. Interim, follow-up and post get null.
                eModuleID appID = module.ModuleElement.ModuleID;
			    if (IsAdmission(appID)) {
				    return AdmissionClassField(module, "FK101021");
			    } else if (IsDischarge(appID)) {
				    return DischargeClassField(module, "FK101021");
			    }
			    return null;
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <returns></returns>
            public override IStateResult VALREFEN_RP_PELRARO_WSIB(IModule module) {
                // Same admission/discharge split as VALREFEN_RP_ProvincePlan, for FK101022.
                eModuleID appID = module.ModuleElement.ModuleID;
			    if (IsAdmission(appID)) {
				    return AdmissionClassField(module, "FK101022");
			    } else if (IsDischarge(appID)) {
				    return DischargeClassField(module, "FK101022");
			    }
			    return null;
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <returns></returns>
            public override IStateResult VALREFEN_RP_OtherProvince(IModule module) {
                // Same admission/discharge split, for FK101023.
                eModuleID appID = module.ModuleElement.ModuleID;
			    if (IsAdmission(appID)) {
				    return AdmissionClassField(module, "FK101023");
			    } else if (IsDischarge(appID)) {
				    return DischargeClassField(module, "FK101023");
			    }
			    return null;
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <returns></returns>
            public override IStateResult VALREFEN_RP_Fed_DVA(IModule module) {
                // Same admission/discharge split, for FK101024.
                eModuleID appID = module.ModuleElement.ModuleID;
			    if (IsAdmission(appID)) {
				    return AdmissionClassField(module, "FK101024");
			    } else if (IsDischarge(appID)) {
				    return DischargeClassField(module, "FK101024");
			    }
			    return null;
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <returns></returns>
            public override IStateResult VALREFEN_RP_Fed_FNIHB(IModule module) {
                // Same admission/discharge split, for FK101025.
                eModuleID appID = module.ModuleElement.ModuleID;
			    if (IsAdmission(appID)) {
				    return AdmissionClassField(module, "FK101025");
			    } else if (IsDischarge(appID)) {
				    return DischargeClassField(module, "FK101025");
			    }
			    return null;
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <returns></returns>
            public override IStateResult VALREFEN_RP_Fed_Other(IModule module) {
                // Same admission/discharge split, for FK101026.
                eModuleID appID = module.ModuleElement.ModuleID;
			    if (IsAdmission(appID)) {
				    return AdmissionClassField(module, "FK101026");
			    } else if (IsDischarge(appID)) {
				    return DischargeClassField(module, "FK101026");
			    }
			    return null;
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <returns></returns>
            public override IStateResult VALREFEN_RP_CanadaSelf(IModule module) {
                // Same admission/discharge split, for FK101027.
                eModuleID appID = module.ModuleElement.ModuleID;
			    if (IsAdmission(appID)) {
				    return AdmissionClassField(module, "FK101027");
			    } else if (IsDischarge(appID)) {
				    return DischargeClassField(module, "FK101027");
			    }
			    return null;
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <returns></returns>
            public override IStateResult VALREFEN_RP_CanadaInsure(IModule module) {
                // Same admission/discharge split, for FK101028.
                eModuleID appID = module.ModuleElement.ModuleID;
			    if (IsAdmission(appID)) {
				    return AdmissionClassField(module, "FK101028");
			    } else if (IsDischarge(appID)) {
				    return DischargeClassField(module, "FK101028");
			    }
			    return null;
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <returns></returns>
            public override IStateResult VALREFEN_RP_OtherSelf(IModule module) {
                // Same admission/discharge split, for FK101029.
                eModuleID appID = module.ModuleElement.ModuleID;
			    if (IsAdmission(appID)) {
				    return AdmissionClassField(module, "FK101029");
			    } else if (IsDischarge(appID)) {
				    return DischargeClassField(module, "FK101029");
			    }
			    return null;
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <returns></returns>
            public override IStateResult VALREFEN_RP_ProvinceDefinition(IModule module) {
                // Same admission/discharge split, for FK101030, the last of the RP_ series.
                eModuleID appID = module.ModuleElement.ModuleID;
			    if (IsAdmission(appID)) {
				    return AdmissionClassField(module, "FK101030");
			    } else if (IsDischarge(appID)) {
				    return DischargeClassField(module, "FK101030");
			    }
			    return null;
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="stateResults"></param>
            /// <param name="module"></param>
            /// <param name="occurrenceNumber"></param>
            public override void VALREFEN_ServiceInterruptionStart(IStateResults stateResults, IModule module, int occurrenceNumber) {
                // A positive occurrence checks just that interruption row. Zero or a negative
                // number re-checks every row, taking the occurrence numbers from FK101103's field
                // edits. Each result, including a null from a non-discharge module, is passed to
                // stateResults.Include as it is.
                if (occurrenceNumber > 0) {
				    stateResults.Include(CheckServiceInterruptionStart(module, occurrenceNumber));
				    // Returns so that a single-row check never also runs the full loop.
				    return;
			    }

			    // FK101103's rows define which occurrences exist, even though the result is for
			    // FK101104.
			    foreach (IFieldEdit fieldEdit in module.Fields["FK101103"].FieldEdits()) {
				    stateResults.Include(CheckServiceInterruptionStart(module, fieldEdit.OccurrenceNumber));
			    }
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <param name="occurrenceNumber"></param>
            /// <returns></returns>
            private IStateResult CheckServiceInterruptionStart(IModule module, int occurrenceNumber) {
                // Start date FK101104 of one interruption row, on discharge only.
                if (!IsDischarge(module.ModuleElement.ModuleID)) {
				    return null;
			    }

			    IFieldElement conditionFieldElement = Common.cCommonMethods.GetFieldElement(module, "FK101105", occurrenceNumber);
			    IFieldElement reasonFieldElement = Common.cCommonMethods.GetFieldElement(module, "FK101106", occurrenceNumber);
			    // Required when the same row's FK101105 or FK101106 has any text. Text length is
			    // used, not IsDate, so a return entry that is not a date still counts. Example:
			    // row 2 with only a reason filled makes row 2's start SystemRequire, and row 1 is
			    // unaffected.
			    if (conditionFieldElement.ValidateValue.Length > 0 || reasonFieldElement.ValidateValue.Length > 0) {
				    return new cStateResult("FK101104", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
			    }
			    // Enabled in both cases; only the status follows the other two fields.
			    return new cStateResult("FK101104", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None);
            }


            /// <summary>
            /// 
            /// </summary>
            /// <param name="stateResults"></param>
            /// <param name="module"></param>
            /// <param name="occurrenceNumber"></param>
            public override void VALREFEN_ServiceInterruptionReturn(IStateResults stateResults, IModule module, int occurrenceNumber) {
                // Same single-row or all-rows dispatch over FK101103 as the start-date wrapper.
                if (occurrenceNumber > 0) {
				    stateResults.Include(CheckServiceInterruptionReturn(module, occurrenceNumber));
				    return;
			    }

			    foreach (IFieldEdit fieldEdit in module.Fields["FK101103"].FieldEdits()) {
				    stateResults.Include(CheckServiceInterruptionReturn(module, fieldEdit.OccurrenceNumber));
			    }
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <param name="occurrenceNumber"></param>
            /// <returns></returns>
            private IStateResult CheckServiceInterruptionReturn(IModule module, int occurrenceNumber) {
                // Return date FK101105 of one interruption row, on discharge only.
                if (!IsDischarge(module.ModuleElement.ModuleID)) {
				    return null;
			    }

			    IFieldElement startDateFieldElement = Common.cCommonMethods.GetFieldElement(module, "FK101104", occurrenceNumber);
			    IFieldElement reasonFieldElement = Common.cCommonMethods.GetFieldElement(module, "FK101106", occurrenceNumber);
			    // Required when the row's start date passes IsDate or its reason has text. Unlike
			    // the start rule, a start entry that is not a date does not count.
			    if (Common.cCommonMethods.IsDate(startDateFieldElement.ValidateValue) || reasonFieldElement.ValidateValue.Length > 0) {
				    return new cStateResult("FK101105", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
			    }
			    return new cStateResult("FK101105", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None);
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="stateResults"></param>
            /// <param name="module"></param>
            /// <param name="occurrenceNumber"></param>
            public override void VALREFEN_ServiceInterruptionReasonOld(IStateResults stateResults, IModule module, int occurrenceNumber) {
                // Same dispatch over FK101103 as the other interruption wrappers.
                if (occurrenceNumber > 0) {
				    stateResults.Include(CheckServiceInterruptionReasonOld(module, occurrenceNumber));
				    return;
			    }

			    foreach (IFieldEdit fieldEdit in module.Fields["FK101103"].FieldEdits()) {
				    stateResults.Include(CheckServiceInterruptionReasonOld(module, fieldEdit.OccurrenceNumber));
			    }
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <param name="occurrenceNumber"></param>
            /// <returns></returns>
            private IStateResult CheckServiceInterruptionReasonOld(IModule module, int occurrenceNumber) {
                // Disabled with None on every discharge row, with no field read; other modules get
                // null.
                if (!IsDischarge(module.ModuleElement.ModuleID)) {
				    return null;
			    }
			    return new cStateResult("FK101108", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None);
            }



            /// <summary>
            /// 
            /// </summary>
            /// <param name="stateResults"></param>
            /// <param name="module"></param>
            /// <param name="occurrenceNumber"></param>
            public override void VALREFEN_ServiceInterruptionReasonICD10(IStateResults stateResults, IModule module, int occurrenceNumber) {
                // Same dispatch over FK101103 as the other interruption wrappers.
                if (occurrenceNumber > 0) {
				    stateResults.Include(CheckServiceInterruptionReasonICD10(module, occurrenceNumber));
				    return;
			    }

			    foreach (IFieldEdit fieldEdit in module.Fields["FK101103"].FieldEdits()) {
				    stateResults.Include(CheckServiceInterruptionReasonICD10(module, fieldEdit.OccurrenceNumber));
			    }
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <param name="occurrenceNumber"></param>
            /// <returns></returns>
            private IStateResult CheckServiceInterruptionReasonICD10(IModule module, int occurrenceNumber) {
                // Reason FK101106 of one interruption row, on discharge only.
                if (!IsDischarge(module.ModuleElement.ModuleID)) {
				    return null;
			    }
			    IFieldElement startDateFieldElement = Common.cCommonMethods.GetFieldElement(module, "FK101104", occurrenceNumber);
			    IFieldElement returnDateFieldElement = Common.cCommonMethods.GetFieldElement(module, "FK101105", occurrenceNumber);
			    // Required when either date of the row passes IsDate. The transfer status in
			    // FK101107 plays no part.
			    if (Common.cCommonMethods.IsDate(startDateFieldElement.ValidateValue) || Common.cCommonMethods.IsDate(returnDateFieldElement.ValidateValue)) {
				    return new cStateResult("FK101106", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
			    }
			    return new cStateResult("FK101106", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None);
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="stateResults"></param>
            /// <param name="module"></param>
            /// <param name="occurrenceNumber"></param>
            public override void VALREFEN_ServiceInterruptionTransferStatus(IStateResults stateResults, IModule module, int occurrenceNumber) {
                // Same dispatch over FK101103 as the other interruption wrappers.
                if (occurrenceNumber > 0) {
				    stateResults.Include(CheckServiceInterruptionTransferStatus(module, occurrenceNumber));
				    return;
			    }

			    foreach (IFieldEdit fieldEdit in module.Fields["FK101103"].FieldEdits()) {
				    stateResults.Include(CheckServiceInterruptionTransferStatus(module, fieldEdit.OccurrenceNumber));
			    }
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <param name="occurrenceNumber"></param>
            /// <returns></returns>
            private IStateResult CheckServiceInterruptionTransferStatus(IModule module, int occurrenceNumber) {
                // Transfer status FK101107 of one interruption row, on discharge only.
                if (!IsDischarge(module.ModuleElement.ModuleID)) {
				    return null;
			    }
			    IFieldElement startDateFieldElement = Common.cCommonMethods.GetFieldElement(module, "FK101104", occurrenceNumber);
			    IFieldElement returnDateFieldElement = Common.cCommonMethods.GetFieldElement(module, "FK101105", occurrenceNumber);
			    IFieldElement reasonFieldElement = Common.cCommonMethods.GetFieldElement(module, "FK101106", occurrenceNumber);
			    // Looks at start, return and reason together: either valid date or any reason text
			    // makes it required, so it is required whenever any of the other three row rules
			    // has input.
			    if (Common.cCommonMethods.IsDate(startDateFieldElement.ValidateValue) || Common.cCommonMethods.IsDate(returnDateFieldElement.ValidateValue) || reasonFieldElement.ValidateValue.Length > 0) {
				    return new cStateResult("FK101107", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
			    }
			    return new cStateResult("FK101107", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None);
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <returns></returns>
            public override IStateResult VALREFEN_ReferredToProvince(IModule module) {
                // Discharge only; every other module gets null.
                if (!IsDischarge(module.ModuleElement.ModuleID)) {
				    return null;
			    }

			    IFieldElement referredToFieldElement = Common.cCommonMethods.GetFieldElement(module, "FK100916", 1);
			    // FK100916 is parsed as an integer, so "05" and "5" both give 5. It is required
			    // for 2 through 13 inclusive or for 97; 1, 14 or 96 leave None. The field is
			    // enabled in every case.
			    if ((Common.cCommonMethods.ParseInteger(referredToFieldElement.ValidateValue) >= 2 && Common.cCommonMethods.ParseInteger(referredToFieldElement.ValidateValue) <= 13) || Common.cCommonMethods.ParseInteger(referredToFieldElement.ValidateValue) == 97) {
				    return new cStateResult("FK100917", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
			    }
			    return new cStateResult("FK100917", 1, eFieldEnabled.Enable, eFieldStatus.None);
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <returns></returns>
		    public override IStateResult VALREFEN_ReferredToFacilityNumber(IModule module) {
                // Discharge counterpart of VALREFEN_ReferralSourceFacilityNumber: required when
                // FK100916 is one of the listed codes or FK100917 is "-50", "-70" or "-90", and
                // otherwise enabled with None.
                if (!IsDischarge(module.ModuleElement.ModuleID)) {
				    return null;
			    }

			    // The six codes are the same ones the admission-side rule tests on FK100909,
			    // rebuilt on every call.
			    List<string> referredToList = new List<string>();
			    referredToList.Add("02");
			    referredToList.Add("03");
			    referredToList.Add("04");
			    referredToList.Add("05");
			    referredToList.Add("06");
			    referredToList.Add("10");

			    IFieldElement referredToFieldElement = Common.cCommonMethods.GetFieldElement(module, "FK100916", 1);
			    IFieldElement referredToProvinceFieldElement = Common.cCommonMethods.GetFieldElement(module, "FK100917", 1);
			    // This is a string match, so the list entries need their leading zero. "02"
			    // matches but "2" does not, which is unlike the integer range test in
			    // VALREFEN_ReferredToProvince.
			    if (referredToList.Contains(referredToFieldElement.ValidateValue) || referredToProvinceFieldElement.ValidateValue == "-50" || referredToProvinceFieldElement.ValidateValue == "-70" || referredToProvinceFieldElement.ValidateValue == "-90") {
				    // Reached by a listed code or by one of the three FK100917 values, whichever
				    // is set.
				    return new cStateResult("FK100918", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
			    }
			    return new cStateResult("FK100918", 1, eFieldEnabled.Enable, eFieldStatus.None);
            }


		    /// <summary>
		    /// Sets the enabled and status of the Discharge Date field based on admission
		    /// class selection, appID and the recordView.
		    /// </summary>
		    /// <param name="module">Current Module</param>
		    /// <returns>StateResult of the Discharge Date field</returns>
		    public override IStateResult VALREFEN_DischargeDate(IModule module) {
			    // FK100905 is open and required on admission only when FK100902 is "4"; any other
			    // class leaves it disabled with updateValue true. Discharge and follow-up get it
			    // enabled with None, and interim and post keep the disabled, None, false defaults.
			    eModuleID appID = module.ModuleElement.ModuleID;
			    eFieldEnabled fieldEnabled = eFieldEnabled.Disable;
			    eFieldStatus fieldStatus = eFieldStatus.None;
			    bool updateValue = false;

			    if (IsAdmission(appID)) {
				    // The GetFieldValidValue overload taking module, key and occurrence reads the
				    // class without fetching the element first.
				    if (Common.cCommonMethods.GetFieldValidValue(module, "FK100902", 1) == "4") {
					    fieldEnabled = eFieldEnabled.Enable;
					    fieldStatus = eFieldStatus.SystemRequire;
				    } else {
					    // A blank class also lands here, since only exactly "4" opens the field.
					    updateValue = true;
				    }
			    } else if (IsDischargeOnly(appID) || IsFollowUp(appID)) {
				    // IsDischargeOnly compares with the same module ID as IsDischarge, so this
				    // branch covers discharge records together with follow-up.
				    fieldEnabled = eFieldEnabled.Enable;
				    fieldStatus = eFieldStatus.None;
			    }

			    // Always a result for FK100905, never null, on any module.
			    return new cStateResult("FK100905", 1, fieldEnabled, fieldStatus, updateValue);
		    }

		    #endregion

            #region 
            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <returns></returns>
            public override IStateResult VALREFEN_InterimDate(IModule module) {
                eModuleID appID = module.ModuleElement.ModuleID;
                // Interim only: enabled, None, false. Every other module gets null.
                if (IsInterim(appID)) {
                    return new cStateResult("FK100926", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                }
                return null;
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <returns></returns>
            public override IStateResult VALREFEN_FollowUpDate(IModule module) {
                eModuleID appID = module.ModuleElement.ModuleID;
                // Follow-up and post share this date field, enabled and never required.
                if (IsFollowUp(appID) || IsPost(appID)) {
                    return new cStateResult("FK100919", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                }
                return null;
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <returns></returns>
            public override IStateResult VALREFEN_ClientGroup(IModule module) {
                eModuleID appID = module.ModuleElement.ModuleID;
                // Always enabled. It is required except on interim and post. FK101402's value is
                // matched against code lists by SetTherapyTime, VALREFEN_ASIAScale,
                // CheckAdmitClass_ClientGroup and VALREFEN_GlassHear.
                if (IsInterim(appID) || IsPost(appID)) {
                    return new cStateResult("FK101402", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                }
                return new cStateResult("FK101402", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
            }

            /// <summary>
            /// Sets the status and enabled of the ASIA Scale Field based on client group.
            /// </summary>
            /// <param name="module">Current module</param>
            /// <returns>StateResult of the field</returns>
            public override IStateResult VALREFEN_ASIAScale(IModule module) {
                // Admission only; every other module gets null.
                if (!IsAdmission(module.ModuleElement.ModuleID)) {
                    return null;
                }
                IFieldElement providerTypeField = Common.cCommonMethods.GetFieldElement(module, "FK101402", 1);
                // Codes in serviceItemID make the scale required. Those in serviceItemID2 leave it
                // enabled but optional, and anything else, blank included, disables it with true.
                // Matching is exact text, so each sub-code is listed on its own rather than
                // matched by prefix.
                List<string> serviceItemID = new List<string>();
                serviceItemID.Add("042");
                serviceItemID.Add("04210");
                serviceItemID.Add("04211");
                serviceItemID.Add("04212");
                serviceItemID.Add("04220");
                serviceItemID.Add("042211");
                serviceItemID.Add("042212");
                serviceItemID.Add("042221");
                serviceItemID.Add("042222");
                serviceItemID.Add("04230");
                serviceItemID.Add("141");
                serviceItemID.Add("143");
                List<string> serviceItemID2 = new List<string>() { "041", "04110", "04111", "04112", "04120", "041211", "041212", "041221", "041222", "04130" };

                // Tested first, so a code in both lists would take the required path.
                if (serviceItemID.Contains(providerTypeField.ValidateValue)) {
                    return new cStateResult("FK101403", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
                } else if (serviceItemID2.Contains(providerTypeField.ValidateValue)) {
                    return new cStateResult("FK101403", 1, eFieldEnabled.Enable, eFieldStatus.None);
                }
                return new cStateResult("FK101403", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <returns></returns>
            public override IStateResult VALREFEN_DateOnset(IModule module) {
                // Uses AdmissionClassField for FK101404: null off admission, and required there
                // unless FK100902 is "4".
                return AdmissionClassField(module, "FK101404");
            }

            /// <summary>
            /// Sets the status and enabled of the height field based on
            /// admission class, discharge reason and the admission and discharge dates
            /// </summary>
            /// <param name="module">Current Module</param>
            /// <returns>StateResult for the field</returns>
            public override IStateResult VALREFEN_Height (IModule module) {
                // Enabled on every module and never null. On admission it is required unless
                // FK100902 is "4". On discharge it is required only when FK100915 is "1" or "2",
                // both FK100908 and FK100905 pass IsDate, and DateDiffDays between them exceeds
                // 30; a difference of exactly 30 leaves None. Interim, follow-up and post stay
                // None.
                eModuleID appID = module.ModuleElement.ModuleID;
                eFieldEnabled fieldEnabled = eFieldEnabled.Enable;
                eFieldStatus fieldStatus = eFieldStatus.None;
                if (IsAdmission(appID)) {
                    if (Common.cCommonMethods.GetFieldElement(module, "FK100902", 1).ValidateValue != "4") {
                        fieldStatus = eFieldStatus.SystemRequire;
                    }
                } else if (IsDischarge(appID)) {
                    IFieldElement dischargeReason = Common.cCommonMethods.GetFieldElement(module, "FK100915", 1);
                    IFieldElement admissionDate = Common.cCommonMethods.GetFieldElement(module, "FK100908", 1);
                    IFieldElement dischargeDate = Common.cCommonMethods.GetFieldElement(module, "FK100905", 1);
                    if (dischargeReason.ValidateValue == "1" || dischargeReason.ValidateValue == "2") {
                        // IsDate checks both values before DateDiffDays is called on them, so an
                        // entry that is not a date just leaves None.
                        if (Common.cCommonMethods.IsDate(admissionDate.ValidateValue) && Common.cCommonMethods.IsDate(dischargeDate.ValidateValue)) {
                            // Arguments go admission date first and discharge date second; only a
                            // result above 30 requires the field.
                            if (Common.cCommonMethods.DateDiffDays(admissionDate.ValidateValue, dischargeDate.ValidateValue) > 30) {
                                fieldStatus = eFieldStatus.SystemRequire;
                            }
                        }
                    }
                }
                return new cStateResult("FK101405", 1, fieldEnabled, fieldStatus);
            }

            /// <summary>
            /// Sets the status and enabled of the weight field based on
            /// admission class, discharge reason and the admission and discharge dates
            /// </summary>
            /// <param name="module">Current Module</param>
            /// <returns>StateResult for the field</returns>
            public override IStateResult VALREFEN_Weight(IModule module) {
                // Same rule as VALREFEN_Height, including the 30-day test, for FK101406.
                eModuleID appID = module.ModuleElement.ModuleID;
                eFieldEnabled fieldEnabled = eFieldEnabled.Enable;
                eFieldStatus fieldStatus = eFieldStatus.None;

                if (IsAdmission(appID)) {
                    if (Common.cCommonMethods.GetFieldElement(module, "FK100902", 1).ValidateValue != "4") {
                        fieldStatus = eFieldStatus.SystemRequire;
                    }

                } else if (IsDischarge(appID)) {
                    IFieldElement dischargeReason = Common.cCommonMethods.GetFieldElement(module, "FK100915", 1);
                    IFieldElement admissionDate = Common.cCommonMethods.GetFieldElement(module, "FK100908", 1);
                    IFieldElement dischargeDate = Common.cCommonMethods.GetFieldElement(module, "FK100905", 1);
                    if (dischargeReason.ValidateValue == "1" || dischargeReason.ValidateValue == "2") {
                        if (Common.cCommonMethods.IsDate(admissionDate.ValidateValue) && Common.cCommonMethods.IsDate(dischargeDate.ValidateValue)) {
                            // Same strict "> 30" as for height.
                            if (Common.cCommonMethods.DateDiffDays(admissionDate.ValidateValue, dischargeDate.ValidateValue) > 30) {
                                fieldStatus = eFieldStatus.SystemRequire;
                            }
                        }
                    }
                }

                return new cStateResult("FK101406", 1, fieldEnabled, fieldStatus);
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <param name="ageYears"></param>
            /// <returns></returns>
            public override IStateResult VALREFEN_Eating(IModule module, string ageYears) {
                // The FIM items delegate to SetFIMFields with their own key and the age string
                // from the caller; FK101811 is also one of the eighteen items CheckFIMValues
                // reads.
                return SetFIMFields(module, "FK101811", ageYears);
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <param name="ageYears"></param>
            /// <returns></returns>
            public override IStateResult VALREFEN_Grooming(IModule module, string ageYears) {
                // FIM item FK101812 through SetFIMFields.
                return SetFIMFields(module, "FK101812", ageYears);
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <param name="ageYears"></param>
            /// <returns></returns>
            public override IStateResult VALREFEN_Bathing(IModule module, string ageYears) {
                // FIM item FK101813 through SetFIMFields.
                return SetFIMFields(module, "FK101813", ageYears);
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <param name="ageYears"></param>
            /// <returns></returns>
            public override IStateResult VALREFEN_DressUpper(IModule module, string ageYears) {
                // FIM item FK101814 through SetFIMFields.
                return SetFIMFields(module, "FK101814", ageYears);
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <param name="ageYears"></param>
            /// <returns></returns>
            public override IStateResult VALREFEN_DressLower(IModule module, string ageYears) {
                // FIM item FK101815 through SetFIMFields.
                return SetFIMFields(module, "FK101815", ageYears);
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <param name="ageYears"></param>
            /// <returns></returns>
            public override IStateResult VALREFEN_Toileting(IModule module, string ageYears) {
                // FIM item FK101816 through SetFIMFields.
                return SetFIMFields(module, "FK101816", ageYears);
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <param name="ageYears"></param>
            /// <returns></returns>
            public override IStateResult VALREFEN_Bladder(IModule module, string ageYears) {
                // FIM item FK101821 through SetFIMFields.
                return SetFIMFields(module, "FK101821", ageYears);
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <param name="ageYears"></param>
            /// <returns></returns>
            public override IStateResult VALREFEN_Bowel(IModule module, string ageYears) {
                // FIM item FK101822 through SetFIMFields.
                return SetFIMFields(module, "FK101822", ageYears);
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <param name="ageYears"></param>
            /// <returns></returns>
            public override IStateResult VALREFEN_BedTransfer(IModule module, string ageYears) {
                // FIM item FK101826 through SetFIMFields.
                return SetFIMFields(module, "FK101826", ageYears);
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <param name="ageYears"></param>
            /// <returns></returns>
            public override IStateResult VALREFEN_ToiletTransfer(IModule module, string ageYears) {
                // FIM item FK101827 through SetFIMFields.
                return SetFIMFields(module, "FK101827", ageYears);
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <param name="ageYears"></param>
            /// <returns></returns>
            public override IStateResult VALREFEN_ShowerTransfer(IModule module, string ageYears) {
                // FIM item FK101828 through SetFIMFields.
                return SetFIMFields(module, "FK101828", ageYears);
            }

            /// <summary>
            /// Sets the status and enabled for the walkMode field
            /// </summary>
            /// <param name="module">Current module</param>
            /// <param name="ageYears">Client's age</param>
            /// <returns> StateResult for the walkMode field </returns>
            public override IStateResult VALREFEN_WalkMode(IModule module, string ageYears) {
                // Walk mode FK101832 has its own rule instead of SetFIMFields. It is disabled for
                // ages 13 or less, otherwise enabled. Discharge with reason "1" or "2" requires
                // it, and CheckFIMValues requires it on every module once any counted FIM field
                // has text.
                eModuleID appID = module.ModuleElement.ModuleID;
                eFieldEnabled fieldEnabled = eFieldEnabled.Disable;

                eFieldStatus fieldStatus = eFieldStatus.None;

                // Same "13 or less" age boundary as SetFIMFields.
                if (Common.cCommonMethods.ParseInteger(ageYears) <= 13) {
                    return new cStateResult("FK101832", 1, fieldEnabled, fieldStatus, true);
                }

                fieldEnabled = eFieldEnabled.Enable;
                // Both assignments in this branch set None, the status already held, so on
                // admission only the CheckFIMValues test below can make the mode required.
                // Example: admission class "1" with no FIM entry gives None.
                if (IsAdmission(appID)) {
                    if (Common.cCommonMethods.GetFieldValidValue(Common.cCommonMethods.GetFieldElement(module, "FK100902", 1)) != "4") {
                        fieldStatus = eFieldStatus.None;
                    }
                    if (CheckFIMValues(module)) {
                        fieldStatus = eFieldStatus.None;
                    }
                } else if (IsDischarge(appID)) {
                    // The discharge reason decides on discharge; interim and post take no branch
                    // and stay None.
                    string dischargeReasonValidValue = Common.cCommonMethods.GetFieldValidValue(Common.cCommonMethods.GetFieldElement(module, "FK100915", 1));
                    if (dischargeReasonValidValue == "1" || dischargeReasonValidValue == "2") {
                        fieldStatus = eFieldStatus.SystemRequire;
                    }
                } else if (IsFollowUp(appID)) {
                    // Follow-up keeps None, unlike SetFIMFields, which requires scored items on
                    // every follow-up.
                    fieldStatus = eFieldStatus.None;
                }

                // Applied last on every module, so any scored item on a discharge record requires
                // walk mode even when the reason is neither "1" nor "2".
                if (CheckFIMValues(module)) {
                    fieldStatus = eFieldStatus.SystemRequire;
                }

                return new cStateResult("FK101832", 1, fieldEnabled, fieldStatus);
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <param name="ageYears"></param>
            /// <returns></returns>
            public override IStateResult VALREFEN_Walk(IModule module, string ageYears) {
                return SetFIMFields(module, "FK101831", ageYears);
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <param name="ageYears"></param>
            /// <returns></returns>
            public override IStateResult VALREFEN_Stairs(IModule module, string ageYears) {
                return SetFIMFields(module, "FK101833", ageYears);
            }

            /// <summary>
            /// Sets the status and enabled of the comprehensionMode field
            /// </summary>
            /// <param name="module">Current Module</param>
            /// <param name="ageYears">Client's age</param>
            /// <returns>StateResult of the comprehensionMode field</returns>
            public override IStateResult VALREFEN_ComprehensionMode (IModule module, string ageYears) {
                // Comprehension mode FK101837 layers several rules, each of which can only raise
                // the status to SystemRequire until the interim/post reset at the end. After the
                // age test, admission with a class other than "4" is required, as is any module
                // whose FK100902 is "4" while CheckFIMValues is true. Non-discharge modules then
                // compare a class value with "4". Discharge adds reason "1"/"2" only when
                // DateDiffCompare of the SearchDate against the first cutoff is 0 or less.
                IFieldElement admissionClass = Common.cCommonMethods.GetFieldElement(module, "FK100902", 1);
                IFieldElement dischargeReasonElement = Common.cCommonMethods.GetFieldElement(module, "FK100915", 1);
                string admissionClassValidValue = Common.cCommonMethods.GetFieldValidValue(admissionClass);
                string dischargeReasonValidValue = Common.cCommonMethods.GetFieldValidValue(dischargeReasonElement);
                eModuleID appID = module.ModuleElement.ModuleID;
                eFieldEnabled fieldEnabled = eFieldEnabled.Disable;
                eFieldStatus fieldStatus = eFieldStatus.None;
                // Same "13 or less" boundary as the other FIM rules; the class and reason reads
                // above happen first but are unused on this path.
                if (Common.cCommonMethods.ParseInteger(ageYears) <= 13) {
                    return new cStateResult("FK101837", 1, fieldEnabled, fieldStatus, true);
                }
                fieldEnabled = eFieldEnabled.Enable;

                string setValue = "";
                // The individual ID from FK100006 is only used on follow-up, for
                // GetAdmissionClassValue.
                long individualID = Common.cCommonMethods.ParseLong(Common.cCommonMethods.GetFieldElement(module, "FK100006", 1).ValidateValue);
                // Grouped as (admission and class not "4") or (class "4" and any counted FIM field
                // filled); the second half applies on every module, not only admission.
                if ((IsAdmission(appID)) && admissionClassValidValue != "4" || (admissionClassValidValue == "4" && CheckFIMValues(module))) {
                    fieldStatus = eFieldStatus.SystemRequire;
                }

                if (!IsDischarge(appID)) {
                    // Follow-up has no admission class on its own form, so the value compared with
                    // "4" comes from elsewhere.
                    if (IsFollowUp(appID)) {
                        // When DateDiffCompare of SearchDate.ToString() against the first cutoff
                        // is 0 or less, setValue is "1", which always requires the field below.
                        if (Common.cCommonMethods.DateDiffCompare(module.ModuleElement.RecordElement.SearchDate.ToString(), "2012/04/01") <= 0) {
                            setValue = "1";
                        } else {
                            // Otherwise the class comes from cVALREFEN_DataAccessMethods for the
                            // individual ID; any result other than "4", blank included, requires
                            // the field.
                            setValue = VALREFEN.cVALREFEN_DataAccessMethods.GetAdmissionClassValue(individualID);
                        }
                    } else {
                        // Admission, interim and post compare the form's own FK100902.
                        setValue = Common.cCommonMethods.GetFieldValidValue(admissionClass);
                    }
                    // Example: a post record whose FK100902 is blank has setValue "", not "4", so
                    // it is required here.
                    if (setValue != "4") {
                        fieldStatus = eFieldStatus.SystemRequire;
                    }
                } else if (Common.cCommonMethods.DateDiffCompare(module.ModuleElement.RecordElement.SearchDate.ToString(), "2012/04/01") <= 0) {
                    if (dischargeReasonValidValue == "1" || dischargeReasonValidValue == "2") {
                        fieldStatus = eFieldStatus.SystemRequire;
                    }
                }

                // A DateDiffCompare result above 0 against the second cutoff literal returns here,
                // so the FIM recheck and the interim/post reset below run only when it is 0 or
                // less. Example: the post record above with a blank class leaves here still
                // carrying SystemRequire.
                if (Common.cCommonMethods.DateDiffCompare(module.ModuleElement.RecordElement.SearchDate.ToString(), "2008/04/01") > 0) {
                    return new cStateResult("FK101837", 1, fieldEnabled, fieldStatus);
                }

                // CheckFIMValues is rechecked for admission, and for discharge under the first
                // cutoff rule.
                if (IsAdmission(appID) || (IsDischarge(appID) && Common.cCommonMethods.DateDiffCompare(module.ModuleElement.RecordElement.SearchDate.ToString(), "2012/04/01") <= 0)) {
                    if (CheckFIMValues(module)) {
                        fieldStatus = eFieldStatus.SystemRequire;
                    }
                }

                // Interim and post end with None only on this path.
                if (IsInterim(appID) || IsPost(appID)) {
                    fieldStatus = eFieldStatus.None;
                }

                return new cStateResult("FK101837", 1, fieldEnabled, fieldStatus);
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <param name="ageYears"></param>
            /// <returns></returns>
            public override IStateResult VALREFEN_Comprehension (IModule module, string ageYears) {
                // FIM item FK101836 through SetFIMFields.
                return SetFIMFields(module, "FK101836", ageYears);
            }

            /// <summary>
            /// Sets the status and enabled of the expression mode field
            /// </summary>
            /// <param name="module">Current module</param>
            /// <param name="ageYears">Client age</param>
            /// <returns>StateResult of the expression mode field</returns>
            public override IStateResult VALREFEN_ExpressionMode (IModule module, string ageYears) {
                // Expression mode FK101839 has its own rule. It is disabled for ages 13 or less,
                // otherwise enabled. Discharge or interim with reason "1" or "2" requires it, and
                // CheckFIMValues requires it on every module.
                eModuleID appID = module.ModuleElement.ModuleID;
                eFieldEnabled fieldEnabled = eFieldEnabled.Disable;
                eFieldStatus fieldStatus = eFieldStatus.None;

                if (Common.cCommonMethods.ParseInteger(ageYears) <= 13) {
                    return new cStateResult("FK101839", 1, fieldEnabled, fieldStatus, true);
                }

                // Enabled for every module once past the age test.
                fieldEnabled = eFieldEnabled.Enable;

                // Every assignment in the admission block sets None, so admission behaves like
                // follow-up and post until the CheckFIMValues test at the end.
                if (IsAdmission(appID)) {
                    IFieldElement expressionFieldElement = Common.cCommonMethods.GetFieldElement(module, "FK101838", 1);
                    IFieldElement admissionClass = Common.cCommonMethods.GetFieldElement(module, "FK100902", 1);
                    string admissionValidValue = Common.cCommonMethods.GetFieldValidValue(admissionClass);
                    if (admissionValidValue != "4") {
                        fieldStatus = eFieldStatus.None;
                    }
                    if ((admissionValidValue == "4") && expressionFieldElement.ValidateValue.Length == 0) {
                        fieldStatus = eFieldStatus.None;
                    }
                    if (CheckFIMValues(module)) {
                        fieldStatus = eFieldStatus.None;
                    }
                } else if (IsDischarge(appID) || IsInterim(appID)) {
                    // Interim is included with discharge here, unlike VALREFEN_WalkMode, which
                    // tests the reason on discharge only.
                    IFieldElement dischargeReasonField = Common.cCommonMethods.GetFieldElement(module, "FK100915", 1);
                    string dischargeReasonValidValue = Common.cCommonMethods.GetFieldValidValue(dischargeReasonField);
                    // Exact "1" or "2"; any other reason, blank included, keeps None until the
                    // final test.
                    if (dischargeReasonValidValue == "1" || dischargeReasonValidValue == "2") {
                        fieldStatus = eFieldStatus.SystemRequire;
                    }
                } else if (IsFollowUp(appID) || IsPost(appID)) {
                    // Follow-up and post never require the mode on their own.
                    fieldStatus = eFieldStatus.None;
                }

                // Last word on every module: any counted FIM field with text requires the mode.
                if (CheckFIMValues(module)) {
                    fieldStatus = eFieldStatus.SystemRequire;
                }


                return new cStateResult("FK101839", 1, fieldEnabled, fieldStatus);
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <param name="ageYears"></param>
            /// <returns></returns>
            public override IStateResult VALREFEN_Expression (IModule module, string ageYears) {
                // FIM item FK101838 through SetFIMFields.
                return SetFIMFields(module, "FK101838", ageYears);
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <param name="ageYears"></param>
            /// <returns></returns>
            public override IStateResult VALREFEN_SocialInteract (IModule module, string ageYears) {
                // FIM item FK101841 through SetFIMFields.
                return SetFIMFields(module, "FK101841", ageYears);
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <param name="ageYears"></param>
            /// <returns></returns>
            public override IStateResult VALREFEN_ProblemSolve (IModule module, string ageYears) {
                // FIM item FK101842 through SetFIMFields.
                return SetFIMFields(module, "FK101842", ageYears);
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <param name="ageYears"></param>
            /// <returns></returns>
            public override IStateResult VALREFEN_Memory(IModule module, string ageYears) {
                // FIM item FK101843 through SetFIMFields.
                return SetFIMFields(module, "FK101843", ageYears);
            }

            /// <summary>
            /// Sets the status and enabled of the painPresence field
            /// </summary>
            /// <param name="module">Current module</param>
            /// <param name="ageYears">Client Age</param>
            /// <returns>StateResult of the painPresence field</returns>
            public override IStateResult VALREFEN_PainPresence(IModule module, string ageYears) {
                // Pain presence FK101846 is disabled for ages 13 or less, otherwise enabled. It is
                // required on admission when FK100902 is not "4". On discharge or interim and on
                // follow-up or post, it is required only when looked-up values for the individual
                // match the codes tested below.
                IFieldElement admissionClass = Common.cCommonMethods.GetFieldElement(module, "FK100902", 1);
                IFieldElement dischargeReasonField = Common.cCommonMethods.GetFieldElement(module, "FK100915", 1);

                string admissionClassValidValue = Common.cCommonMethods.GetFieldValidValue(admissionClass);
                string dischargeReasonValidValue = Common.cCommonMethods.GetFieldValidValue(dischargeReasonField);
                // The individual ID from FK100006 keys both look-ups below.
                long individualID = Common.cCommonMethods.ParseLong(Common.cCommonMethods.GetFieldElement(module, "FK100006", 1).ValidateValue);

                eModuleID appID = module.ModuleElement.ModuleID;
                eFieldEnabled fieldEnabled = eFieldEnabled.Disable;

                eFieldStatus fieldStatus = eFieldStatus.None;

                // Uses "13 or less" here, while the pain detail fields use "less than 13".
                if (Common.cCommonMethods.ParseInteger(ageYears) <= 13) {
                    return new cStateResult("FK101846", 1, fieldEnabled, fieldStatus, true);
                }

                fieldEnabled = eFieldEnabled.Enable;
                if (IsAdmission(appID)) {
                    if (admissionClassValidValue != "4") {
                        fieldStatus = eFieldStatus.SystemRequire;
                    }
                } else if (IsDischarge(appID) || IsInterim(appID)) {
                    // Discharge and interim compare the admission-side look-up for PainPresence
                    // with "9802" or "9803", and the current form's FK100915 with "1" or "2"; both
                    // must match.
                    string rehabAdmitVal = VALREFEN.cVALREFEN_DataAccessMethods.CheckRehabAdmitValue("PainPresence", "VALREFEN_Activity", individualID);
                    if (rehabAdmitVal == "9802" || rehabAdmitVal == "9803") {
                        if (dischargeReasonValidValue == "1" || dischargeReasonValidValue == "2") {
                            fieldStatus = eFieldStatus.SystemRequire;
                        }
                    }
                } else if (IsFollowUp(appID) || IsPost(appID)) {
                    // Follow-up and post use discharge-side look-ups for both values, overwriting
                    // the form's reason read above, so the reason codes compared become "9451" or
                    // "9452". Example: a looked-up pain value of "9803" with a reason of "9451"
                    // gives SystemRequire.
                    string rehabDischVal = VALREFEN.cVALREFEN_DataAccessMethods.CheckRehabDischValue("PainPresence", "VALREFEN_Activity", individualID);
                    dischargeReasonValidValue = VALREFEN.cVALREFEN_DataAccessMethods.CheckRehabDischValue("DischReason", "VALREFEN_Administrative", individualID);
                    if (rehabDischVal == "9802" || rehabDischVal == "9803") {
                        if (dischargeReasonValidValue == "9451" || dischargeReasonValidValue == "9452") {
                            fieldStatus = eFieldStatus.SystemRequire;
                        }
                    }
                }
                // Enabled on every module past the age test; only the status varies.
                return new cStateResult("FK101846", 1, fieldEnabled, fieldStatus);
            }

            /// <summary>
            /// Sets the status and enabled of the painIntensity field
            /// </summary>
            /// <param name="ageYears">Client age</param>
            /// <param name="painPresence">fieldEdit of the painPresence field to check values</param>
            /// <returns>StateResult of the painIntensity field</returns>
            public override IStateResult VALREFEN_PainIntensity(string ageYears, IFieldEdit painPresence) {
                // Pain intensity FK101847 depends only on the age string and the pain presence
                // edit passed in. Pain presence "1" opens and requires it; any other value, blank
                // included, disables it with true as the last argument.
                eFieldEnabled fieldEnabled = eFieldEnabled.Disable;
			    eFieldStatus fieldStatus = eFieldStatus.None;

			    // Age 12 returns here; age 13 goes on to the pain presence test.
			    if (Common.cCommonMethods.ParseInteger(ageYears) < 13) {
				    return new cStateResult("FK101847", 1, fieldEnabled, fieldStatus, true);
			    } else if (painPresence.ValidateValue == "1") {
				    // Only the exact text "1" opens the field.
				    return new cStateResult("FK101847", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
			    }
			    return new cStateResult("FK101847", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }

            /// <summary>
            /// Sets the status and enabled of the painImpact field
            /// </summary>
            /// <param name="ageYears">Client age</param>
            /// <param name="painPresence">fieldEdit of the painPresence field to check values</param>
            /// <returns>StateResult of the painImpact field</returns>
            public override IStateResult VALREFEN_PainImpact(string ageYears, IFieldEdit painPresence) {
                // Same rule as VALREFEN_PainIntensity, for FK101848, keyed off the same pain
                // presence edit.
                eFieldEnabled fieldEnabled = eFieldEnabled.Disable;
			    eFieldStatus fieldStatus = eFieldStatus.None;

			    // This is the same "< 13" boundary as pain intensity, so age 13 is treated
			    // differently here than in VALREFEN_PainPresence.
			    if (Common.cCommonMethods.ParseInteger(ageYears) < 13) {
				    return new cStateResult("FK101848", 1, fieldEnabled, fieldStatus, true);
			    } else if (painPresence.ValidateValue == "1") {
				    // Only the exact text "1" opens the field.
				    return new cStateResult("FK101848", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
			    }
			    return new cStateResult("FK101848", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }

            /// <summary>
            /// Checks the activity fields (sections 6 - 0 - 2). Sets the enabled and status based on
            /// the assessment type, discharge reason and the admission record.
            /// </summary>
            /// <param name="module">Current module</param>
            /// <param name="fieldKey">Current field key</param>
            /// <param name="activityName">The selected activity to check</param>
            /// <returns>StateResult of the field</returns>
		    private IStateResult Check_60_61_62(IModule module, string fieldKey, string activityName) {
			    // Shared rule for the activity fields, keyed by the activity name also used for
			    // the admission-side look-up. Follow-up and post get enabled, None and false
			    // straight away, and admission gets enabled with None. Discharge and interim are
			    // required only when CheckRehabAdmitValue(activityName, "VALREFEN_Activity", id)
			    // parses to a non-zero integer and FK100915 is "1" or "2".
			    eFieldEnabled enabled = eFieldEnabled.Enable;
			    eFieldStatus status = eFieldStatus.None;

			    eModuleID appID = module.ModuleElement.ModuleID;
			    //all pages but follow up and post
			    if (!IsAdmission(appID) && !IsDischarge(appID) && !IsInterim(appID)) {
				    // The trailing false is passed only on this path; the final return uses the
				    // four-argument form.
				    return new cStateResult(fieldKey, 1, enabled, status, false);
			    }
			    enabled = eFieldEnabled.Enable;
			    status = eFieldStatus.None;

			    // interim or discharge page with discharge reason in (1,2)
			    if (IsDischarge(appID) || IsInterim(appID)) {
				    IFieldElement dischargeReasonField = Common.cCommonMethods.GetFieldElement(module, "FK100915", 1);
				    // The individual ID comes from FK100006, as in the other look-up rules.
				    long individualID = Common.cCommonMethods.ParseLong(Common.cCommonMethods.GetFieldElement(module, "FK100006", 1).ValidateValue);

				    // Example: a looked-up "3" with reason "2" gives SystemRequire, while "0", or
				    // any value ParseInteger turns into 0, leaves None.
				    if (Common.cCommonMethods.ParseInteger(VALREFEN.cVALREFEN_DataAccessMethods.CheckRehabAdmitValue(activityName, "VALREFEN_Activity", individualID)) != 0) {
					    if (dischargeReasonField.ValidateValue == "1" || dischargeReasonField.ValidateValue == "2") {
						    status = eFieldStatus.SystemRequire;
					    }
				    }
			    }

			    // Admission always arrives here with enabled and None.
			    return new cStateResult(fieldKey, 1, enabled, status);
            }


            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <returns></returns>
            public override IStateResult VALREFEN_MealPreparation(IModule module) {
                // Activity FK101851, with "MealPreparation" as the look-up name.
                return Check_60_61_62(module, "FK101851", "MealPreparation");
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <returns></returns>
            public override IStateResult VALREFEN_HouseWorkLight(IModule module) {
                // Activity FK101852, with "HouseWorkLight" as the look-up name.
                return Check_60_61_62(module, "FK101852", "HouseWorkLight");
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <returns></returns>
            public override IStateResult VALREFEN_HouseWorkHeavy(IModule module) {
                // Activity FK101853, with "HouseWorkHeavy" as the look-up name.
                return Check_60_61_62(module, "FK101853", "HouseWorkHeavy");
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <returns></returns>
            public override IStateResult VALREFEN_ImpairmentPresence(IModule module) {
                // Disabled with None on every module, with no field read.
                return new cStateResult("FK101854", 1, eFieldEnabled.Disable, eFieldStatus.None);
            }


            /// <summary>
            /// Checks instrument healthCog fields (section 6 - 0 - 3) to determine fieldStatuses.
            /// Based on the client age and the assessment type.
            /// </summary>
            /// <param name="module">Current Module</param>
            /// <param name="fieldKey">Current field key</param>
            /// <param name="tableName">Name of the activity value to look up</param>
            /// <returns>StateResult of the field</returns>
		    private IStateResult CheckCognitiveInstrument(IModule module, string fieldKey, string tableName) {
			    // Shared rule for the six cognitive instrument fields: ages 13 or less get them
			    // disabled with true, then each module has its own helper. The tableName string is
			    // forwarded to the discharge and follow-up helpers, which use it as the look-up
			    // name.
			    eModuleID appID = module.ModuleElement.ModuleID;
			    // The age is read from the record settings, since the cognitive overrides take
			    // only the module.
			    string ageYears = module.ModuleElement.RecordElement[eRecordSettingKey.AgeYears];
			    eFieldEnabled enabled = eFieldEnabled.Disable;
			    eFieldStatus status = eFieldStatus.None;

			    if (Common.cCommonMethods.ParseInteger(ageYears) <= 13) {
				    return new cStateResult(fieldKey, 1, enabled, status, true);
			    }

			    if (IsAdmission(appID)) {
                    // Admission uses the client-group and cognitive score test, not the look-ups.
                    return CognitiveInstrumentAdmit(module, fieldKey);
                } else if (IsDischarge(appID) || IsInterim(appID)) {
                    // Discharge and interim share one helper.
                    return CognitiveInstrumentDisch(module, fieldKey, tableName);
                } else if (IsFollowUp(appID) || IsPost(appID)) {
                    // Follow-up and post share one helper.
                    return CognitiveInstrumentFollow(module, fieldKey, tableName);
                }

			    // Reached only for a module none of the helpers covers.
			    return new cStateResult(fieldKey, 1, eFieldEnabled.Enable, eFieldStatus.None);
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <param name="fieldKey"></param>
            /// <returns></returns>
            public override IStateResult CognitiveInstrumentAdmit(IModule module, string fieldKey) {
                // Admission rule for a cognitive instrument. It is required when
                // CheckAdmitClass_ClientGroup is true, or when any of FK101856 through FK101861
                // already has text. It is always enabled.
                eFieldEnabled enabled = eFieldEnabled.Enable;
                eFieldStatus status = eFieldStatus.None;

                if (CheckAdmitClass_ClientGroup(module)) {
                    status = eFieldStatus.SystemRequire;
                }

                IFieldElement verbalCom = Common.cCommonMethods.GetFieldElement(module, "FK101856", 1);
                IFieldElement writtenCom = Common.cCommonMethods.GetFieldElement(module, "FK101857", 1);
                IFieldElement auditoryCom = Common.cCommonMethods.GetFieldElement(module, "FK101858", 1);
                IFieldElement readingCom = Common.cCommonMethods.GetFieldElement(module, "FK101859", 1);
                IFieldElement finance = Common.cCommonMethods.GetFieldElement(module, "FK101860", 1);
                IFieldElement orientation = Common.cCommonMethods.GetFieldElement(module, "FK101861", 1);

                // The six keys include the field being built, so once any one of FK101856 to
                // FK101861 has text, all six report SystemRequire.
                if (verbalCom.ValidateValue.Length != 0 || writtenCom.ValidateValue.Length != 0 || auditoryCom.ValidateValue.Length != 0 ||
                readingCom.ValidateValue.Length != 0 || finance.ValidateValue.Length != 0 || orientation.ValidateValue.Length != 0) {
                    status = eFieldStatus.SystemRequire;
                }

                return new cStateResult(fieldKey, 1, enabled, status);
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <param name="fieldKey"></param>
            /// <param name="fieldName"></param>
            /// <returns></returns>
            public override IStateResult CognitiveInstrumentDisch(IModule module, string fieldKey, string fieldName) {
                // Discharge and interim rule: required when the admission-side look-up of the
                // instrument name parses to non-zero and FK100915 is "1" or "2", or when any of
                // the six instruments has text.
                eFieldEnabled enabled = eFieldEnabled.Enable;
                eFieldStatus status = eFieldStatus.None;

                long individualID = Common.cCommonMethods.ParseLong(Common.cCommonMethods.GetFieldElement(module, "FK100006", 1).ValidateValue);
			    IFieldElement dischargeReasonField = Common.cCommonMethods.GetFieldElement(module, "FK100915", 1);
			    IFieldElement cogtype = Common.cCommonMethods.GetFieldElement(module, fieldName, 1);

			    // Example: look-up "2" with reason "1" requires the field, and the same look-up
			    // with reason "3" does not, unless an instrument is filled.
			    if (Common.cCommonMethods.ParseInteger(VALREFEN.cVALREFEN_DataAccessMethods.CheckRehabAdmitValue(fieldName, "VALREFEN_Activity", individualID)) != 0) {
				    if (dischargeReasonField.ValidateValue == "1" || dischargeReasonField.ValidateValue == "2") {
					    status = eFieldStatus.SystemRequire;
				    }
			    }
			    IFieldElement verbalCom = Common.cCommonMethods.GetFieldElement(module, "FK101856", 1);
			    IFieldElement writtenCom = Common.cCommonMethods.GetFieldElement(module, "FK101857", 1);
			    IFieldElement auditoryCom = Common.cCommonMethods.GetFieldElement(module, "FK101858", 1);
			    IFieldElement readingCom = Common.cCommonMethods.GetFieldElement(module, "FK101859", 1);
			    IFieldElement finance = Common.cCommonMethods.GetFieldElement(module, "FK101860", 1);
			    IFieldElement orientation = Common.cCommonMethods.GetFieldElement(module, "FK101861", 1);
			    // Same six-field rule as on admission, applied after the look-up test, so either
			    // can raise the status.
			    if (verbalCom.ValidateValue.Length != 0 || writtenCom.ValidateValue.Length != 0 || auditoryCom.ValidateValue.Length != 0 ||
					    readingCom.ValidateValue.Length != 0 || finance.ValidateValue.Length != 0 || orientation.ValidateValue.Length != 0) {
				    status = eFieldStatus.SystemRequire;
			    }
			    return new cStateResult(fieldKey, 1, enabled, status);
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <param name="fieldKey"></param>
            /// <param name="fieldName"></param>
            /// <returns></returns>
            public override IStateResult CognitiveInstrumentFollow(IModule module, string fieldKey, string fieldName) {
                // Follow-up and post rule: required when both the admission-side and the
                // discharge-side look-ups for the instrument name parse to non-zero, or when any
                // of the six instruments has text.
                eFieldEnabled enabled = eFieldEnabled.Enable;
                eFieldStatus status = eFieldStatus.None;

                long individualID = Common.cCommonMethods.ParseLong(Common.cCommonMethods.GetFieldElement(module, "FK100006", 1).ValidateValue);

                IFieldElement cogtype = Common.cCommonMethods.GetFieldElement(module, fieldName, 1);

                string rehabAdmitVal = VALREFEN.cVALREFEN_DataAccessMethods.CheckRehabAdmitValue(fieldName, "VALREFEN_Activity", individualID);
                string rehabDischVal = VALREFEN.cVALREFEN_DataAccessMethods.CheckRehabDischValue(fieldName, "VALREFEN_Activity", individualID);

                // Both look-ups must be non-zero; one alone does not require the field.
                if (Common.cCommonMethods.ParseInteger(rehabAdmitVal) != 0 && Common.cCommonMethods.ParseInteger(rehabDischVal) != 0) {
                    status = eFieldStatus.SystemRequire;
                }
                IFieldElement verbalCom = Common.cCommonMethods.GetFieldElement(module, "FK101856", 1);
                IFieldElement writtenCom = Common.cCommonMethods.GetFieldElement(module, "FK101857", 1);
                IFieldElement auditoryCom = Common.cCommonMethods.GetFieldElement(module, "FK101858", 1);
                IFieldElement readingCom = Common.cCommonMethods.GetFieldElement(module, "FK101859", 1);
                IFieldElement finance = Common.cCommonMethods.GetFieldElement(module, "FK101860", 1);
                IFieldElement orientation = Common.cCommonMethods.GetFieldElement(module, "FK101861", 1);
                // Same six-field rule as the other instrument helpers.
                if (verbalCom.ValidateValue.Length != 0 || writtenCom.ValidateValue.Length != 0 || auditoryCom.ValidateValue.Length != 0 ||
                        readingCom.ValidateValue.Length != 0 || finance.ValidateValue.Length != 0 || orientation.ValidateValue.Length != 0) {
                    status = eFieldStatus.SystemRequire;
                }
                return new cStateResult(fieldKey, 1, enabled, status);
            }


            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <returns></returns>
            private bool CheckAdmitClass_ClientGroup(IModule module) {
                // Decides the admission-side requirement for the cognitive instruments. It is true
                // when the admission class is set, is not "4" and the client group is in the
                // fifteen-code list. Otherwise it is true when any of the five cognitive FIM
                // scores is 1 through 6 and FK101855 is "0" or blank.
                IFieldElement admissionClass = Common.cCommonMethods.GetFieldElement(module, "FK100902", 1);
			    IFieldElement clientGroup = Common.cCommonMethods.GetFieldElement(module, "FK101402", 1);

			    string admissionClassValidValue = Common.cCommonMethods.GetFieldValidValue(admissionClass);
			    string clientGroupValidValues = Common.cCommonMethods.GetFieldValidValue(clientGroup);

			    // Exact-text codes matched against FK101402, rebuilt on every call.
			    List<string> serviceItemID = new List<string>() { "011", "012", "013", "014", "019", "021", "0211", "0212",
			         "022", "0221", "0222", "029", "151", "141", "142" };

			    // Length > 0 excludes a blank class, unlike the plain != "4" tests elsewhere, so a
			    // missing class never passes this first test. Example: class "1" with client group
			    // "021" returns true at once.
			    if (admissionClassValidValue.Length > 0 && admissionClassValidValue != "4" && serviceItemID.Contains(clientGroupValidValues)) {
				    return true;
			    }

			    IFieldElement comprehension = Common.cCommonMethods.GetFieldElement(module, "FK101836", 1);
			    IFieldElement expression = Common.cCommonMethods.GetFieldElement(module, "FK101838", 1);
			    IFieldElement socialInteraction = Common.cCommonMethods.GetFieldElement(module, "FK101841", 1);
			    IFieldElement problemSolving = Common.cCommonMethods.GetFieldElement(module, "FK101842", 1);
			    IFieldElement memory = Common.cCommonMethods.GetFieldElement(module, "FK101843", 1);

			    string comprehensionValidValue = Common.cCommonMethods.GetFieldValidValue(module, "FK101836", 1);
			    string expressionValidValue = Common.cCommonMethods.GetFieldValidValue(module, "FK101838", 1);
			    string socialInteractionValidValue = Common.cCommonMethods.GetFieldValidValue(module, "FK101841", 1);
			    string problemSolvingValidValue = Common.cCommonMethods.GetFieldValidValue(module, "FK101842", 1);
			    string memoryValidValue = Common.cCommonMethods.GetFieldValidValue(module, "FK101843", 1);

			    // Each score is parsed to an integer for the range test below.
			    int comp = Common.cCommonMethods.ParseInteger(comprehensionValidValue);
			    int exp = Common.cCommonMethods.ParseInteger(expressionValidValue);
			    int socInt = Common.cCommonMethods.ParseInteger(socialInteractionValidValue);
			    int probS = Common.cCommonMethods.ParseInteger(problemSolvingValidValue);
			    int mem = Common.cCommonMethods.ParseInteger(memoryValidValue);

			    IFieldElement memoryNotAssessed = Common.cCommonMethods.GetFieldElement(module, "FK101855", 1);
			    string memoryNotAssessedValidValue = Common.cCommonMethods.GetFieldValidValue(module, "FK101855", 1);

			    // Any one of the five scores in 1 to 6 inclusive counts, but only when FK101855,
			    // the field VALREFEN_GlassHear controls, is "0" or blank. Example: memory "4" with
			    // FK101855 blank returns true, while all five at 7 returns false.
			    if ((comp >= 1 && comp <= 6) || (exp >= 1 && exp <= 6) || (socInt >= 1 && socInt <= 6) ||
					    (probS >= 1 && probS <= 6) || (mem >= 1 && mem <= 6)) {
				    if (memoryNotAssessed.ValidateValue == "0" || memoryNotAssessed.ValidateValue.Length == 0) {
					    return true;
				    }
			    }

			    // Reached when the class or group test failed and no score qualified, or FK101855
			    // holds some other value.
			    return false;
            }


            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <returns></returns>
            public override IStateResult VALREFEN_VerbalCom (IModule module) {
                // Instrument FK101856, with "VerbalCom" as the look-up name.
                return CheckCognitiveInstrument(module, "FK101856", "VerbalCom");
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <returns></returns>
            public override IStateResult VALREFEN_WrittenCom (IModule module) {
                // Instrument FK101857, with "WrittenCom" as the look-up name.
                return CheckCognitiveInstrument(module, "FK101857", "WrittenCom");
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <returns></returns>
            public override IStateResult VALREFEN_AuditoryCom (IModule module) {
                // Instrument FK101858, with "AuditoryCom" as the look-up name.
                return CheckCognitiveInstrument(module, "FK101858", "AuditoryCom");
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <returns></returns>
            public override IStateResult VALREFEN_ReadingCom(IModule module) {
                // Instrument FK101859, with "ReadingCom" as the look-up name.
                return CheckCognitiveInstrument(module, "FK101859", "ReadingCom");
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <returns></returns>
            public override IStateResult VALREFEN_FinanceManage(IModule module) {
                // Instrument FK101860, with "FinanceManage" as the look-up name.
                return CheckCognitiveInstrument(module, "FK101860", "FinanceManage");
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <returns></returns>
            public override IStateResult VALREFEN_Orientation(IModule module) {
                // Instrument FK101861, with "Orientation" as the look-up name.
                return CheckCognitiveInstrument(module, "FK101861", "Orientation");
            }


            #region Reintegration Questions
            /// <summary>
            /// Follow-up only; other modules get null. With the age from the record settings, 13 or
            /// less disables the field with true, 14 to 17 enables it with None, and 18 and over
            /// enables and requires it. Example: age "17" gives None and "18" gives SystemRequire.
            /// </summary>
            private IStateResult CheckReintegrationFields(IModule module, string fieldKey) {
                if (!IsFollowUp(module.ModuleElement.ModuleID)) {
                    return null;
                }


                // The age is read from the record settings, since the reintegration overrides take
                // only the module.
                string ageYears = module.ModuleElement.RecordElement[eRecordSettingKey.AgeYears];

                eFieldEnabled enabled = eFieldEnabled.Disable;
                eFieldStatus status = eFieldStatus.None;

                if (Common.cCommonMethods.ParseInteger(ageYears) <= 13) {
                    return new cStateResult(fieldKey, 1, enabled, status, true);
                }
                enabled = eFieldEnabled.Enable;
                // The lower bound repeats the age test above; together the two tests split enabled
                // ages at 17.
                if (Common.cCommonMethods.ParseInteger(ageYears) > 13 && Common.cCommonMethods.ParseInteger(ageYears) <= 17) {
                    status = eFieldStatus.None;
                }
                // Any parsed age above 17 requires the item.
                if (Common.cCommonMethods.ParseInteger(ageYears) > 17) {
                    status = eFieldStatus.SystemRequire;
                }

                return new cStateResult(fieldKey, 1, enabled, status);
            }

            /// <summary>
            /// Sets the enabled and status of the healthStatRespondent field based on
            /// assessment type, admission class and discharge reason.
            /// </summary>
            /// <param name="module">Current Module</param>
            /// <returns>StateResult for the healthStatRespondent field</returns>
            public override IStateResult VALREFEN_HealthStatRespondent(IModule module) {
                // Health status respondent FK101862 is disabled for ages 13 or less, otherwise
                // enabled. It is required on admission with a class other than "4", on discharge
                // with reason "1" or "2", and on every follow-up. Interim and post stay None.
                eFieldEnabled enabled = eFieldEnabled.Disable;
                eFieldStatus status = eFieldStatus.None;
                eModuleID appID = module.ModuleElement.ModuleID;
                // Age comes from the record settings, with the same "13 or less" boundary as the
                // other rules.
                if (Common.cCommonMethods.ParseInteger(module.ModuleElement.RecordElement[eRecordSettingKey.AgeYears]) <= 13) {
                    return new cStateResult("FK101862", 1, enabled, status, true);
                }

                string admissionClassValidValue = Common.cCommonMethods.GetFieldValidValue(Common.cCommonMethods.GetFieldElement(module, "FK100902", 1));
                string dischargeReasonValidValue = Common.cCommonMethods.GetFieldValidValue(Common.cCommonMethods.GetFieldElement(module, "FK100915", 1));

                enabled = eFieldEnabled.Enable;
                status = eFieldStatus.None;

                if (IsAdmission(appID) && admissionClassValidValue != "4") {
                    status = eFieldStatus.SystemRequire;

                } else if (IsDischarge(appID) && (dischargeReasonValidValue == "1" || dischargeReasonValidValue == "2")) {
                    status = eFieldStatus.SystemRequire;
                } else if (IsFollowUp(appID)) {
                    // Follow-up requires it regardless of any field.
                    status = eFieldStatus.SystemRequire;
                }
                return new cStateResult("FK101862", 1, enabled, status);
            }

            /// <summary>
            /// Sets the enabled and status of the healthStatus field based on
            /// age and healthstatrespondent selection
            /// </summary>
            /// <param name="ageYears">Client age</param>
            /// <param name="healthStatRespondent">fieldEdit of healthStatRespondent to check values</param>
            /// <returns>StateResult for the healthStatus field</returns>
            public override IStateResult VALREFEN_HealthStatus(string ageYears, IFieldEdit healthStatRespondent) {
                // Health status FK101863 depends on the age string and the respondent edit passed
                // in. Respondent "1", "2" or "3" opens and requires it; any other value, blank
                // included, disables it with true.
                eFieldEnabled enabled = eFieldEnabled.Disable;
                eFieldStatus status = eFieldStatus.None;

                // "13 or less", unlike the "less than 13" of the pain detail fields.
                if (Common.cCommonMethods.ParseInteger(ageYears) <= 13) {
                    return new cStateResult("FK101863", 1, enabled, status, true);
                }

                if (healthStatRespondent.ValidateValue == "1" || healthStatRespondent.ValidateValue == "2" ||
                    healthStatRespondent.ValidateValue == "3") {
                    return new cStateResult("FK101863", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
                }
                return new cStateResult("FK101863", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <returns></returns>
            public override IStateResult VALREFEN_ReintegrationToNormalLivingIndex_LivingQuarters(IModule module) {
                // Reintegration item FK101902 through CheckReintegrationFields.
                return CheckReintegrationFields(module, "FK101902");
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <returns></returns>
            public override IStateResult VALREFEN_ReintegrationToNormalLivingIndex_Community(IModule module) {
                // Reintegration item FK101903 through CheckReintegrationFields.
                return CheckReintegrationFields(module, "FK101903");
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <returns></returns>
            public override IStateResult VALREFEN_ReintegrationToNormalLivingIndex_OutOfTownTrips(IModule module) {
                // Reintegration item FK101904 through CheckReintegrationFields.
                return CheckReintegrationFields(module, "FK101904");
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <returns></returns>
            public override IStateResult VALREFEN_ReintegrationToNormalLivingIndex_SelfCareNeeds(IModule module) {
                // Reintegration item FK101905 through CheckReintegrationFields.
                return CheckReintegrationFields(module, "FK101905");
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <returns></returns>
            public override IStateResult VALREFEN_ReintegrationToNormalLivingIndex_WorkActivity(IModule module) {
                // Reintegration item FK101906 through CheckReintegrationFields.
                return CheckReintegrationFields(module, "FK101906");
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <returns></returns>
            public override IStateResult VALREFEN_ReintegrationToNormalLivingIndex_Recreational(IModule module) {
                // Reintegration item FK101907 through CheckReintegrationFields.
                return CheckReintegrationFields(module, "FK101907");
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <returns></returns>
            public override IStateResult VALREFEN_ReintegrationToNormalLivingIndex_SocialActivities(IModule module) {
                // Reintegration item FK101908 through CheckReintegrationFields.
                return CheckReintegrationFields(module, "FK101908");
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <returns></returns>
            public override IStateResult VALREFEN_ReintegrationToNormalLivingIndex_FamilyRole(IModule module) {
                // Reintegration item FK101909 through CheckReintegrationFields.
                return CheckReintegrationFields(module, "FK101909");
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <returns></returns>
            public override IStateResult VALREFEN_ReintegrationToNormalLivingIndex_PersonalRelationships(IModule module) {
                // Reintegration item FK101910 through CheckReintegrationFields.
                return CheckReintegrationFields(module, "FK101910");
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <returns></returns>
            public override IStateResult VALREFEN_ReintegrationToNormalLivingIndex_PersonalComfort(IModule module) {
                // Reintegration item FK101911 through CheckReintegrationFields.
                return CheckReintegrationFields(module, "FK101911");
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <returns></returns>
            public override IStateResult VALREFEN_ReintegrationToNormalLivingIndex_LifeEvents(IModule module) {
                // Reintegration item FK101912, the last of the eleven handled by
                // CheckReintegrationFields.
                return CheckReintegrationFields(module, "FK101912");
            }

            /// <summary>
            /// Sets status and enabled of the glass hear field based on the
            /// values of comprehension, expression, socialInteraction, problemSolving, memory and provider type
            /// </summary>
            /// <param name="module">Current module</param>
            /// <returns>StateResult for the glassHear field</returns>
            public override IStateResult VALREFEN_GlassHear(IModule module) {
                // FK101855 is decided from the five cognitive FIM scores and the service item in
                // FK101402, on every module. CheckAdmitClass_ClientGroup reads FK101855's value,
                // so this state feeds the cognitive instrument rules.
                IFieldElement comprehensionElement = Common.cCommonMethods.GetFieldElement(module, "FK101836", 1);
                IFieldElement expressionElement = Common.cCommonMethods.GetFieldElement(module, "FK101838", 1);
                IFieldElement socialInteractionElement = Common.cCommonMethods.GetFieldElement(module, "FK101841", 1);
                IFieldElement problemSolvingElement = Common.cCommonMethods.GetFieldElement(module, "FK101842", 1);
                IFieldElement memElement = Common.cCommonMethods.GetFieldElement(module, "FK101843", 1);
                IFieldElement serviceItemElement = Common.cCommonMethods.GetFieldElement(module, "FK101402", 1);

                // Each score is parsed to an integer; the tests below compare against 5, 6 and 7.
                int c = Common.cCommonMethods.ParseInteger(comprehensionElement.ValidateValue);
                int ex = Common.cCommonMethods.ParseInteger(expressionElement.ValidateValue);
                int so = Common.cCommonMethods.ParseInteger(socialInteractionElement.ValidateValue);
                int p = Common.cCommonMethods.ParseInteger(problemSolvingElement.ValidateValue);
                int m = Common.cCommonMethods.ParseInteger(memElement.ValidateValue);

                // The first test disables the field with true when any score is 5 or less, all
                // five are 7, or the service item's first two characters are "01" or "02", or it
                // is "151", "141" or "142". Example: scores 7,7,7,7,7 disable it, while 6,7,7,7,7
                // with service item "041" go on to the next test.
                if (c <= 5 || ex <= 5 || so <= 5 || p <= 5 || m <= 5 || (c == 7 && ex == 7 && so == 7 && p == 7 && m == 7) ||
                    (Common.cCommonMethods.Left(serviceItemElement.ValidateValue, 2) == "01" || Common.cCommonMethods.Left(serviceItemElement.ValidateValue, 2) == "02" ||
                    serviceItemElement.ValidateValue == "151" || serviceItemElement.ValidateValue == "141" || serviceItemElement.ValidateValue == "142")) {

                    // Disabled with true, the form used when the field's opening condition fails.
                    return new cStateResult("FK101855", 1, eFieldEnabled.Disable, eFieldStatus.None, true);

                } else if (((c == 6 && (ex == 6 || ex == 7) && (so == 6 || so == 7) && (p == 6 || p == 7) && (m == 6 || m == 7)) ||
                            (ex == 6 && (c == 6 || c == 7) && (so == 6 || so == 7) && (p == 6 || p == 7) && (m == 6 || m == 7)) ||
                            (so == 6 && (c == 6 || c == 7) && (ex == 6 || ex == 7) && (p == 6 || p == 7) && (m == 6 || m == 7)) ||
                            (p == 6 && (c == 6 || c == 7) && (ex == 6 || ex == 7) && (so == 6 || so == 7) && (m == 6 || m == 7)) ||
                            (m == 6 && (c == 6 || c == 7) && (ex == 6 || ex == 7) && (so == 6 || so == 7) && (p == 6 || p == 7)))) {

                    // Reached when every score is 6 or 7 with at least one 6, e.g. 7,6,7,7,7. With
                    // a service item outside the listed prefixes and codes, the field becomes
                    // required.
                    if (Common.cCommonMethods.Left(serviceItemElement.ValidateValue, 2) != "01" && Common.cCommonMethods.Left(serviceItemElement.ValidateValue, 2) != "02" &&
                        serviceItemElement.ValidateValue != "151" && serviceItemElement.ValidateValue != "141" && serviceItemElement.ValidateValue != "142") {

                        return new cStateResult("FK101855", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);

                    }


                }
                // Reached when no score is 5 or less, not all are 7, and some score is neither 6
                // nor 7; e.g. 8,7,7,7,7 with service item "041" gives enabled with None.
                return new cStateResult("FK101855", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            #endregion



            #endregion

            #region Preadmission FieldMethods

		    /// <summary>
		    /// Checks values in administrative Diagnostic table.
		    /// Sets status and enabled of the fields.
		    /// </summary>
		    /// <param name="stateResults">Current state results</param>
		    /// <param name="module">Current module</param>
		    /// <param name="occurrenceNumber">Number of occurrences</param>
		    public override void VALREFEN_DiagnosticCode(IStateResults stateResults, IModule module, int occurrenceNumber) {
                // Unlike the service interruption wrappers, a negative occurrence does nothing
                // here, because the loop runs only for exactly 0. The loop walks FK101504's
                // FieldElements and checks each by its own occurrence number.
                if (occurrenceNumber > 0) {
				    stateResults.Include(CheckVALREFEN_DiagnosticCode(module, occurrenceNumber));
				    return;
			    }

			    if (occurrenceNumber == 0) {
				    // Iterates FieldElements, where the service interruption wrappers iterate
				    // FieldEdits().
				    foreach (IFieldElement fieldElement in module.Fields["FK101504"].FieldElements) {
					    stateResults.Include(CheckVALREFEN_DiagnosticCode(module, fieldElement.OccurrenceNumber));
				    }
			    }
            }

		    /// <summary>
		    /// Checks field based on a given occurrence number. Returns a state result.
		    /// </summary>
		    /// <param name="module">Current module</param>
		    /// <param name="occNum">Occurrence Number to check</param>
		    /// <returns>StateResults for the specific field</returns>
		    private IStateResult CheckVALREFEN_DiagnosticCode(IModule module, int occNum) {
			    // Code FK101504 for one diagnosis row. Row 1 is required on admission and
			    // discharge, and on follow-up only when FK100920 is "1"; FK100920 is the field
			    // VALREFEN_HospitalizationSinceDischarge manages. Any row whose FK101505 has text
			    // is also required, on every module.
			    eModuleID appID = module.ModuleElement.ModuleID;
			    eFieldEnabled enabled = eFieldEnabled.Enable;
			    eFieldStatus status = eFieldStatus.None;

			    if (IsAdmission(appID) || IsDischarge(appID)) {
				    // Only occurrence 1 is required by module; later rows depend on their type
				    // field.
				    if (occNum == 1) {
					    status = eFieldStatus.SystemRequire;
				    }
			    } else if (IsFollowUp(appID) && Common.cCommonMethods.GetFieldElement(module, "FK100920", 1).ValidateValue == "1" && occNum == 1) {
				    status = eFieldStatus.SystemRequire;
			    }
                // Example: row 3 with a type chosen needs its code, even on interim or post.
                if (Common.cCommonMethods.GetFieldElement(module, "FK101505", occNum).ValidateValue.Length > 0) {
                    status = eFieldStatus.SystemRequire;
                }
			    // Always enabled; the result carries the row's own occurrence number.
			    return new cStateResult("FK101504", occNum, enabled, status);
            }


		    /// <summary>
		    /// Checks values in administrative Diagnostic table.
		    /// Sets status and enabled of the fields.
		    /// </summary>
		    /// <param name="stateResults">Current state results</param>
		    /// <param name="module">Current module</param>
		    /// <param name="occurrenceNumber">Number of occurrences</param>
		    public override void VALREFEN_DiagnosticType(IStateResults stateResults, IModule module, int occurrenceNumber) {
                // Same dispatch as VALREFEN_DiagnosticCode, but looping over FK101505's elements.
                if (occurrenceNumber > 0) {
				    stateResults.Include(CheckVALREFEN_DiagnosticType(module, occurrenceNumber));
				    return;
			    }

			    if (occurrenceNumber == 0) {
				    foreach (IFieldElement fieldElement in module.Fields["FK101505"].FieldElements) {
					    stateResults.Include(CheckVALREFEN_DiagnosticType(module, fieldElement.OccurrenceNumber));
				    }
			    }

            }

		    /// <summary>
		    /// Checks field based on a given occurrence number. Returns a state result.
		    /// </summary>
		    /// <param name="module">Current module</param>
		    /// <param name="occNum">Occurrence Number to check</param>
		    /// <returns>StateResults for the specific field</returns>
		    private IStateResult CheckVALREFEN_DiagnosticType(IModule module, int occNum) {
			    // Same row-1 rule as the diagnostic code, without the reverse dependency: a filled
			    // code does not make its type required.
			    eModuleID appID = module.ModuleElement.ModuleID;
			    eFieldEnabled enabled = eFieldEnabled.Enable;
			    eFieldStatus status = eFieldStatus.None;


			    if (IsAdmission(appID) || IsDischarge(appID)) {
				    if (occNum == 1) {
					    status = eFieldStatus.SystemRequire;
				    }
			    } else if (IsFollowUp(appID) && Common.cCommonMethods.GetFieldElement(module, "FK100920", 1).ValidateValue == "1" && occNum == 1) {
				    status = eFieldStatus.SystemRequire;
			    }

			    return new cStateResult("FK101505", occNum, enabled, status);
		    }



            /// <summary>
            /// Sets state of diagnostic condition code to disabled
            /// </summary>
            /// <param name="appID">Current Module</param>
            /// <param name="occNum">occurrence number to set</param>
            /// <returns>StateResults </returns>
            public override IStateResult VALREFEN_DiagnosticConditionCode(eModuleID appID, int occNum) {
                // Disabled with None for the given occurrence on every module.
                return new cStateResult("FK101506", occNum, eFieldEnabled.Disable, eFieldStatus.None);
            }


            /// <summary>
            /// Sets the status and enabled of the intervention code field.
            /// </summary>
            /// <returns>StateResult</returns>
            public override IStateResult VALREFEN_InterventionCode() {
                // Enabled with None at occurrence 1, with no inputs.
                return new cStateResult("FK101610", 1, eFieldEnabled.Enable, eFieldStatus.None);
            }

		    /// <summary>
		    /// Checks admissionClass to determine set.
		    /// </summary>
		    /// <param name="appID">Current Module</param>
		    /// <param name="admissionClass">fieldEdit of admission class</param>
		    /// <returns></returns>
            public override IStateResult VALREFEN_AboriginalStatus(eModuleID appID, IFieldEdit admissionClass) {
                // Admission only. The class arrives as an IFieldEdit from the caller; a blank
                // class also differs from "4" and so requires the field.
                if (!IsAdmission(appID)) {
				    return null;
			    }
                if (admissionClass.ValidateValue != "4") {
				    return new cStateResult("FK100206", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
			    }
			    return new cStateResult("FK100206", 1, eFieldEnabled.Enable, eFieldStatus.None);
            }

            #endregion
            #region Admission Field Methods

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <param name="stateResults"></param>
            /// <param name="occurrenceNumber"></param>
            /// <param name="projectNumbers"></param>
            public override void VALREFEN_ProjectNumber(IModule module, IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> projectNumbers) {
                // A positive occurrence checks one row. Exactly 0 checks every edit in
                // projectNumbers by its own OccurrenceNumber, and a negative number adds nothing.
                if (occurrenceNumber > 0) {
				    stateResults.Include(CheckVALREFEN_ProjectNumber(module, occurrenceNumber));
				    return;
			    }

			    if (occurrenceNumber == 0) {
				    foreach (IFieldEdit fieldEdit in projectNumbers) {
					    stateResults.Include(CheckVALREFEN_ProjectNumber(module, fieldEdit.OccurrenceNumber));
				    }
			    }
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <param name="occurrenceNumber"></param>
            /// <returns></returns>
            private IStateResult CheckVALREFEN_ProjectNumber(IModule module, int occurrenceNumber) {
                // Reads FK102004's current FieldStatus for the row. None gives enabled with None;
                // otherwise a non-empty value on row 1 or 2 gives SystemRequire, and rows 3 and up
                // or an empty value give None.
                IFieldElement projectNumber = Common.cCommonMethods.GetFieldElement(module, "FK102004", occurrenceNumber);
			    if (projectNumber.FieldStatus == eFieldStatus.None) {
				    return new cStateResult("FK102004", 1, eFieldEnabled.Enable, eFieldStatus.None);
			    } else if (projectNumber.ValidateValue.Length > 0 && occurrenceNumber <= 2) {
				    return new cStateResult("FK102004", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
			    }
			    return new cStateResult("FK102004", 1, eFieldEnabled.Enable, eFieldStatus.None);
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <param name="stateResults"></param>
            /// <param name="occurrenceNumber"></param>
            /// <param name="instutionType"></param>
            /// <param name="institutionNumber"></param>
            /// <param name="projectNumbers"></param>
            /// <param name="projectDataField1s"></param>
            public override void VALREFEN_ProjectDataField1(IModule module, IStateResults stateResults, int occurrenceNumber, string instutionType, IFieldEdit institutionNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField1s) {
                // The lists are zero-based while occurrence numbers start at 1, hence the - 1:
                // occurrence 3 reads projectNumbers[2] and projectDataField1s[2]. Each list needs
                // an entry for every occurrence used, or the List indexer throws
                // ArgumentOutOfRangeException.
                if (occurrenceNumber > 0) {
				    stateResults.Include(CheckVALREFEN_ProjectDataField1(module, occurrenceNumber, instutionType, institutionNumber, projectNumbers[occurrenceNumber - 1], projectDataField1s[occurrenceNumber - 1]));
				    return;
			    }

			    if (occurrenceNumber == 0) {
				    foreach (IFieldEdit fieldEdit in projectNumbers) {
					    // In the loop the occurrence comes from each project number edit, so
					    // projectDataField1s must line up with projectNumbers by position.
					    stateResults.Include(CheckVALREFEN_ProjectDataField1(module, fieldEdit.OccurrenceNumber, instutionType, institutionNumber, fieldEdit, projectDataField1s[fieldEdit.OccurrenceNumber - 1]));
				    }
			    }
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <param name="occurrenceNumber"></param>
            /// <param name="instutionType"></param>
            /// <param name="institutionNumber"></param>
            /// <param name="projectNumber"></param>
            /// <param name="projectDataField1"></param>
            /// <returns></returns>
            private IStateResult CheckVALREFEN_ProjectDataField1(IModule module, int occurrenceNumber, string instutionType, IFieldEdit institutionNumber, IFieldEdit projectNumber, IFieldEdit projectDataField1) {
                // CheckProjectDataField decides the state from the data field edit, the occurrence
                // and the project number's SystemValueAsInt.
                IStateResult stateresults = CheckProjectDataField(projectDataField1, occurrenceNumber, projectNumber.SystemValueAsInt);
                if (stateresults.FieldStatus == eFieldStatus.None) {
                    return stateresults;
                }
                return stateresults;
            }


            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <param name="stateResults"></param>
            /// <param name="occurrenceNumber"></param>
            /// <param name="projectNumbers"></param>
            /// <param name="projectDataField2s"></param>
            public override void VALREFEN_ProjectDataField2(IModule module, IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField2s) {
                // Same one-row or all-rows dispatch as data field 1, pairing projectNumbers with
                // projectDataField2s by occurrence minus 1.
                if (occurrenceNumber > 0) {
				    stateResults.Include(CheckVALREFEN_ProjectDataField2(module, occurrenceNumber, projectNumbers[occurrenceNumber - 1], projectDataField2s[occurrenceNumber - 1]));
				    return;
			    }

			    if (occurrenceNumber == 0) {
				    foreach (IFieldEdit fieldEdit in projectNumbers) {
					    // Each project number edit's OccurrenceNumber picks the matching
					    // projectDataField2s entry.
					    stateResults.Include(CheckVALREFEN_ProjectDataField2(module, fieldEdit.OccurrenceNumber, fieldEdit, projectDataField2s[fieldEdit.OccurrenceNumber - 1]));

				    }
			    }
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <param name="occurrenceNumber"></param>
            /// <param name="projectNumber"></param>
            /// <param name="projectDataField2"></param>
            /// <returns></returns>
            private IStateResult CheckVALREFEN_ProjectDataField2(IModule module, int occurrenceNumber, IFieldEdit projectNumber, IFieldEdit projectDataField2) {
                // Delegates to CheckProjectDataField with data field 2, the occurrence and the
                // project number as an integer.
                IStateResult stateresults = CheckProjectDataField(projectDataField2, occurrenceNumber, projectNumber.SystemValueAsInt);
			    if (stateresults.FieldStatus == eFieldStatus.None) {
                    return stateresults;
                }
                return stateresults;
            }



            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <param name="stateResults"></param>
            /// <param name="occurrenceNumber"></param>
            /// <param name="projectNumbers"></param>
            /// <param name="projectDataField3s"></param>
            public override void VALREFEN_ProjectDataField3(IModule module, IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField3s) {
                // Same dispatch, pairing projectNumbers with projectDataField3s.
                if (occurrenceNumber > 0) {
				    stateResults.Include(CheckVALREFEN_ProjectDataField3(module, occurrenceNumber, projectNumbers[occurrenceNumber - 1], projectDataField3s[occurrenceNumber - 1]));
				    return;
			    }

			    if (occurrenceNumber == 0) {
				    foreach (IFieldEdit fieldEdit in projectNumbers) {
					    // Each project number edit's OccurrenceNumber picks the matching
					    // projectDataField3s entry.
					    stateResults.Include(CheckVALREFEN_ProjectDataField3(module, fieldEdit.OccurrenceNumber, fieldEdit, projectDataField3s[fieldEdit.OccurrenceNumber - 1]));
				    }
			    }
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <param name="occurrenceNumber"></param>
            /// <param name="projectNumber"></param>
            /// <param name="projectDataField3"></param>
            /// <returns></returns>
		    private IStateResult CheckVALREFEN_ProjectDataField3(IModule module, int occurrenceNumber, IFieldEdit projectNumber, IFieldEdit projectDataField3) {
			    // Delegates to CheckProjectDataField with data field 3.
			    IStateResult stateresults = CheckProjectDataField(projectDataField3, occurrenceNumber, projectNumber.SystemValueAsInt);
			    if (stateresults.FieldStatus == eFieldStatus.None) {
				    return stateresults;
			    }
			    return stateresults;
		    }


            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <param name="stateResults"></param>
            /// <param name="occurrenceNumber"></param>
            /// <param name="projectNumbers"></param>
            /// <param name="projectDataField4s"></param>
            public override void VALREFEN_ProjectDataField4(IModule module, IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField4s) {
                // Same dispatch, pairing projectNumbers with projectDataField4s.
                if (occurrenceNumber > 0) {
				    stateResults.Include(CheckVALREFEN_ProjectDataField4(module, occurrenceNumber, projectNumbers[occurrenceNumber - 1], projectDataField4s[occurrenceNumber - 1]));
				    return;
			    }

			    if (occurrenceNumber == 0) {
				    foreach (IFieldEdit fieldEdit in projectNumbers) {
					    // Each project number edit's OccurrenceNumber picks the matching
					    // projectDataField4s entry.
					    stateResults.Include(CheckVALREFEN_ProjectDataField4(module, fieldEdit.OccurrenceNumber, fieldEdit, projectDataField4s[fieldEdit.OccurrenceNumber - 1]));
				    }
			    }
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <param name="occurrenceNumber"></param>
            /// <param name="projectNumber"></param>
            /// <param name="projectDataField4"></param>
            /// <returns></returns>
            private IStateResult CheckVALREFEN_ProjectDataField4(IModule module, int occurrenceNumber, IFieldEdit projectNumber, IFieldEdit projectDataField4) {
                // Delegates to CheckProjectDataField with data field 4.
                IStateResult stateresults = CheckProjectDataField(projectDataField4, occurrenceNumber, projectNumber.SystemValueAsInt);
			    if (stateresults.FieldStatus == eFieldStatus.None) {
				    return stateresults;
			    }
			    return stateresults;
            }


            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <param name="stateResults"></param>
            /// <param name="occurrenceNumber"></param>
            /// <param name="projectNumbers"></param>
            /// <param name="projectDataField5s"></param>
            public override void VALREFEN_ProjectDataField5(IModule module, IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField5s) {
                // Same dispatch, pairing projectNumbers with projectDataField5s.
                if (occurrenceNumber > 0) {
				    stateResults.Include(CheckVALREFEN_ProjectDataField5(module, occurrenceNumber, projectNumbers[occurrenceNumber - 1], projectDataField5s[occurrenceNumber - 1]));
				    return;
			    }

			    if (occurrenceNumber == 0) {
				    foreach (IFieldEdit fieldEdit in projectNumbers) {
					    // Each project number edit's OccurrenceNumber picks the matching
					    // projectDataField5s entry.
					    stateResults.Include(CheckVALREFEN_ProjectDataField5(module, fieldEdit.OccurrenceNumber, fieldEdit, projectDataField5s[fieldEdit.OccurrenceNumber - 1]));
				    }
			    }
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <param name="occurrenceNumber"></param>
            /// <param name="projectNumber"></param>
            /// <param name="projectDataField5"></param>
            /// <returns></returns>
            private IStateResult CheckVALREFEN_ProjectDataField5(IModule module, int occurrenceNumber, IFieldEdit projectNumber, IFieldEdit projectDataField5) {
                // Delegates to CheckProjectDataField with data field 5.
                IStateResult stateresults = CheckProjectDataField(projectDataField5, occurrenceNumber, projectNumber.SystemValueAsInt);
			    if (stateresults.FieldStatus == eFieldStatus.None) {
				    return stateresults;
			    }
			    return stateresults;
            }


            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <param name="stateResults"></param>
            /// <param name="occurrenceNumber"></param>
            /// <param name="projectNumbers"></param>
            /// <param name="projectDataField6s"></param>
            public override void VALREFEN_ProjectDataField6(IModule module, IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField6s) {
                // Same dispatch, pairing projectNumbers with projectDataField6s.
                if (occurrenceNumber > 0) {
				    stateResults.Include(CheckVALREFEN_ProjectDataField6(module, occurrenceNumber, projectNumbers[occurrenceNumber - 1], projectDataField6s[occurrenceNumber - 1]));
				    return;
			    }

			    if (occurrenceNumber == 0) {
				    foreach (IFieldEdit fieldEdit in projectNumbers) {
					    // Each project number edit's OccurrenceNumber picks the matching
					    // projectDataField6s entry.
					    stateResults.Include(CheckVALREFEN_ProjectDataField6(module, fieldEdit.OccurrenceNumber, fieldEdit, projectDataField6s[fieldEdit.OccurrenceNumber - 1]));
				    }
			    }
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <param name="occurrenceNumber"></param>
            /// <param name="projectNumber"></param>
            /// <param name="projectDataField6"></param>
            /// <returns></returns>
            private IStateResult CheckVALREFEN_ProjectDataField6(IModule module, int occurrenceNumber, IFieldEdit projectNumber, IFieldEdit projectDataField6) {
                // Delegates to CheckProjectDataField with data field 6.
                IStateResult stateresults = CheckProjectDataField(projectDataField6, occurrenceNumber, projectNumber.SystemValueAsInt);
			    if (stateresults.FieldStatus == eFieldStatus.None) {
				    return stateresults;
			    }
			    return stateresults;
            }


            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <param name="stateResults"></param>
            /// <param name="occurrenceNumber"></param>
            /// <param name="instutionType"></param>
            /// <param name="institutionNumber"></param>
            /// <param name="projectNumbers"></param>
            /// <param name="projectDataField7s"></param>
            /// <param name="projectDataField1s"></param>
            public override void VALREFEN_ProjectDataField7(IModule module, IStateResults stateResults, int occurrenceNumber, string instutionType, IFieldEdit institutionNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField7s, List<IFieldEdit> projectDataField1s) {
                // Same dispatch. Both projectDataField7s and projectDataField1s are indexed by
                // occurrence minus 1, so both must be as long as the highest occurrence used.
                if (occurrenceNumber > 0) {
				    stateResults.Include(CheckVALREFEN_ProjectDataField7(module, occurrenceNumber, instutionType, institutionNumber, projectNumbers[occurrenceNumber - 1], projectDataField7s[occurrenceNumber - 1], projectDataField1s[occurrenceNumber - 1]));
				    return;
			    }

			    if (occurrenceNumber == 0) {
				    foreach (IFieldEdit fieldEdit in projectNumbers) {
					    // Each project number edit's OccurrenceNumber picks the matching entries
					    // of both data field lists.
					    stateResults.Include(CheckVALREFEN_ProjectDataField7(module, fieldEdit.OccurrenceNumber, instutionType, institutionNumber, fieldEdit, projectDataField7s[fieldEdit.OccurrenceNumber - 1], projectDataField1s[fieldEdit.OccurrenceNumber - 1]));
				    }
			    }

            }


            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <param name="occurrenceNumber"></param>
            /// <param name="instutionType"></param>
            /// <param name="institutionNumber"></param>
            /// <param name="projectNumber"></param>
            /// <param name="projectDataField7"></param>
            /// <param name="projectDataField1"></param>
            /// <returns></returns>
            private IStateResult CheckVALREFEN_ProjectDataField7(IModule module, int occurrenceNumber, string instutionType, IFieldEdit institutionNumber, IFieldEdit projectNumber, IFieldEdit projectDataField7, IFieldEdit projectDataField1) {
                // Delegates to CheckProjectDataField with data field 7.
                IStateResult stateresults = CheckProjectDataField( projectDataField7, occurrenceNumber, projectNumber.SystemValueAsInt);
                if (stateresults.FieldStatus == eFieldStatus.None) {
                    return stateresults;
                }
                return stateresults;
            }


            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <param name="stateResults"></param>
            /// <param name="occurrenceNumber"></param>
            /// <param name="instutionType"></param>
            /// <param name="institutionNumber"></param>
            /// <param name="projectNumbers"></param>
            /// <param name="projectDataField8s"></param>
            /// <param name="projectDataField7s"></param>
            public override void VALREFEN_ProjectDataField8(IModule module, IStateResults stateResults, int occurrenceNumber, string instutionType, IFieldEdit institutionNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField8s, List<IFieldEdit> projectDataField7s) {
                // Same dispatch. projectDataField8s and projectDataField7s are both indexed by
                // occurrence minus 1.
                if (occurrenceNumber > 0) {
				    stateResults.Include(CheckVALREFEN_ProjectDataField8(module, occurrenceNumber, instutionType, institutionNumber, projectNumbers[occurrenceNumber - 1], projectDataField8s[occurrenceNumber - 1], projectDataField7s[occurrenceNumber - 1]));
				    return;
			    }

			    if (occurrenceNumber == 0) {
				    foreach (IFieldEdit fieldEdit in projectNumbers) {
					    // Each project number edit's OccurrenceNumber picks the matching entries
					    // of both lists.
					    stateResults.Include(CheckVALREFEN_ProjectDataField8(module, fieldEdit.OccurrenceNumber, instutionType, institutionNumber, fieldEdit, projectDataField8s[fieldEdit.OccurrenceNumber - 1], projectDataField7s[fieldEdit.OccurrenceNumber - 1]));
				    }
			    }
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <param name="occurrenceNumber"></param>
            /// <param name="instutionType"></param>
            /// <param name="institutionNumber"></param>
            /// <param name="projectNumber"></param>
            /// <param name="projectDataField8"></param>
            /// <param name="projectDataField7"></param>
            /// <returns></returns>
            private IStateResult CheckVALREFEN_ProjectDataField8(IModule module, int occurrenceNumber, string instutionType, IFieldEdit institutionNumber, IFieldEdit projectNumber, IFieldEdit projectDataField8, IFieldEdit projectDataField7) {
                // Delegates to CheckProjectDataField with data field 8.
                IStateResult stateresults = CheckProjectDataField(projectDataField8, occurrenceNumber, projectNumber.SystemValueAsInt);
                if (stateresults.FieldStatus == eFieldStatus.None) {
                    return stateresults;
                }
                return stateresults;
            }


            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <param name="stateResults"></param>
            /// <param name="occurrenceNumber"></param>
            /// <param name="instutionType"></param>
            /// <param name="institutionNumber"></param>
            /// <param name="projectNumbers"></param>
            /// <param name="projectDataField9s"></param>
            public override void VALREFEN_ProjectDataField9(IModule module, IStateResults stateResults, int occurrenceNumber, string instutionType, IFieldEdit institutionNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField9s) {
                // Same dispatch, pairing projectNumbers with projectDataField9s.
                if (occurrenceNumber > 0) {
				    stateResults.Include(CheckVALREFEN_ProjectDataField9(module, occurrenceNumber, instutionType, institutionNumber, projectNumbers[occurrenceNumber - 1], projectDataField9s[occurrenceNumber - 1]));
				    return;
			    }

			    if (occurrenceNumber == 0) {
				    foreach (IFieldEdit fieldEdit in projectNumbers) {
					    // Each project number edit's OccurrenceNumber picks the matching
					    // projectDataField9s entry.
					    stateResults.Include(CheckVALREFEN_ProjectDataField9(module, fieldEdit.OccurrenceNumber, instutionType, institutionNumber, fieldEdit, projectDataField9s[fieldEdit.OccurrenceNumber - 1]));
				    }
			    }
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <param name="occurrenceNumber"></param>
            /// <param name="instutionType"></param>
            /// <param name="institutionNumber"></param>
            /// <param name="projectNumber"></param>
            /// <param name="projectDataField9"></param>
            /// <returns></returns>
            private IStateResult CheckVALREFEN_ProjectDataField9(IModule module, int occurrenceNumber, string instutionType, IFieldEdit institutionNumber, IFieldEdit projectNumber, IFieldEdit projectDataField9) {
                // Delegates to CheckProjectDataField with data field 9.
                IStateResult stateresults = CheckProjectDataField(projectDataField9, occurrenceNumber, projectNumber.SystemValueAsInt);
			    if (stateresults.FieldStatus == eFieldStatus.None) {
				    return stateresults;
			    }
			    return stateresults;
            }


            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <param name="stateResults"></param>
            /// <param name="occurrenceNumber"></param>
            /// <param name="projectNumbers"></param>
            /// <param name="projectDataField10s"></param>
            public override void VALREFEN_ProjectDataField10(IModule module, IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField10s) {
                // Same dispatch, pairing projectNumbers with projectDataField10s.
                if (occurrenceNumber > 0) {
				    stateResults.Include(CheckVALREFEN_ProjectDataField10(module, occurrenceNumber, projectNumbers[occurrenceNumber - 1], projectDataField10s[occurrenceNumber - 1]));
				    return;
			    }

			    if (occurrenceNumber == 0) {
				    foreach (IFieldEdit fieldEdit in projectNumbers) {
					    // Each project number edit's OccurrenceNumber picks the matching
					    // projectDataField10s entry.
					    stateResults.Include(CheckVALREFEN_ProjectDataField10(module, fieldEdit.OccurrenceNumber, fieldEdit, projectDataField10s[fieldEdit.OccurrenceNumber - 1]));
				    }
			    }
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <param name="occurrenceNumber"></param>
            /// <param name="projectNumber"></param>
            /// <param name="projectDataField10"></param>
            /// <returns></returns>
            private IStateResult CheckVALREFEN_ProjectDataField10(IModule module, int occurrenceNumber, IFieldEdit projectNumber, IFieldEdit projectDataField10) {
                // Delegates to CheckProjectDataField with data field 10.
                IStateResult stateresults = CheckProjectDataField(projectDataField10, occurrenceNumber, projectNumber.SystemValueAsInt);
                if (stateresults.FieldStatus == eFieldStatus.None) {
                    return stateresults;
                }
                return stateresults;
            }


            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <param name="stateResults"></param>
            /// <param name="occurrenceNumber"></param>
            /// <param name="projectNumbers"></param>
            /// <param name="projectDataField11s"></param>
            public override void VALREFEN_ProjectDataField11(IModule module, IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField11s) {
                // Same dispatch, pairing projectNumbers with projectDataField11s.
                if (occurrenceNumber > 0) {
				    stateResults.Include(CheckVALREFEN_ProjectDataField11(module, occurrenceNumber, projectNumbers[occurrenceNumber - 1], projectDataField11s[occurrenceNumber - 1]));
				    return;
			    }

			    if (occurrenceNumber == 0) {
				    foreach (IFieldEdit fieldEdit in projectNumbers) {
					    // Each project number edit's OccurrenceNumber picks the matching
					    // projectDataField11s entry.
					    stateResults.Include(CheckVALREFEN_ProjectDataField11(module, fieldEdit.OccurrenceNumber, fieldEdit, projectDataField11s[fieldEdit.OccurrenceNumber - 1]));
				    }
			    }
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <param name="occurrenceNumber"></param>
            /// <param name="projectNumber"></param>
            /// <param name="projectDataField11"></param>
            /// <returns></returns>
            private IStateResult CheckVALREFEN_ProjectDataField11(IModule module, int occurrenceNumber, IFieldEdit projectNumber, IFieldEdit projectDataField11) {
			    // Delegates to CheckProjectDataField with data field 11, returning its result on
			    // both paths.
			    IStateResult stateresults = CheckProjectDataField( projectDataField11, occurrenceNumber, projectNumber.SystemValueAsInt);
			    if (stateresults.FieldStatus == eFieldStatus.None) {
				    return stateresults;
			    }
			    IFieldElement projectDataField16 = Common.cCommonMethods.GetFieldElement(module, "FK102015", 1);
			    return stateresults;
            }


            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <param name="stateResults"></param>
            /// <param name="occurrenceNumber"></param>
            /// <param name="projectNumbers"></param>
            /// <param name="projectDataField12s"></param>
            /// <param name="projectDataField11s"></param>
            public override void VALREFEN_ProjectDataField12(IModule module, IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField12s, List<IFieldEdit> projectDataField11s) {
                // Same dispatch. projectDataField12s and projectDataField11s are both indexed by
                // occurrence minus 1.
                if (occurrenceNumber > 0) {
				    stateResults.Include(CheckVALREFEN_ProjectDataField12(module, occurrenceNumber, projectNumbers[occurrenceNumber - 1], projectDataField12s[occurrenceNumber - 1], projectDataField11s[occurrenceNumber - 1]));
				    return;
			    }

			    if (occurrenceNumber == 0) {
				    foreach (IFieldEdit fieldEdit in projectNumbers) {
					    // Each project number edit's OccurrenceNumber picks the matching entries
					    // of both lists.
					    stateResults.Include(CheckVALREFEN_ProjectDataField12(module, fieldEdit.OccurrenceNumber, fieldEdit, projectDataField12s[fieldEdit.OccurrenceNumber - 1], projectDataField11s[fieldEdit.OccurrenceNumber - 1]));
				    }
			    }
            }


            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <param name="occurrenceNumber"></param>
            /// <param name="projectNumber"></param>
            /// <param name="projectDataField12"></param>
            /// <param name="projectDataField11"></param>
            /// <returns></returns>
            private IStateResult CheckVALREFEN_ProjectDataField12(IModule module, int occurrenceNumber, IFieldEdit projectNumber, IFieldEdit projectDataField12, IFieldEdit projectDataField11) {
                // Delegates to CheckProjectDataField with data field 12.
                IStateResult stateresults = CheckProjectDataField(projectDataField12, occurrenceNumber, projectNumber.SystemValueAsInt);
			    if (stateresults.FieldStatus == eFieldStatus.None) {
				    return stateresults;
			    }
			    return stateresults;
            }


            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <param name="stateResults"></param>
            /// <param name="occurrenceNumber"></param>
            /// <param name="projectNumbers"></param>
            /// <param name="projectDataField13s"></param>
            /// <param name="projectDataField11s"></param>
            public override void VALREFEN_ProjectDataField13(IModule module, IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField13s, List<IFieldEdit> projectDataField11s) {
                // Same dispatch. projectDataField13s and projectDataField11s are both indexed by
                // occurrence minus 1.
                if (occurrenceNumber > 0) {
				    stateResults.Include(CheckVALREFEN_ProjectDataField13(module, occurrenceNumber, projectNumbers[occurrenceNumber - 1], projectDataField13s[occurrenceNumber - 1], projectDataField11s[occurrenceNumber - 1]));
				    return;
			    }

			    if (occurrenceNumber == 0) {
				    foreach (IFieldEdit fieldEdit in projectNumbers) {
					    // Each project number edit's OccurrenceNumber picks the matching entries
					    // of both lists.
					    stateResults.Include(CheckVALREFEN_ProjectDataField13(module, fieldEdit.OccurrenceNumber, fieldEdit, projectDataField13s[fieldEdit.OccurrenceNumber - 1], projectDataField11s[fieldEdit.OccurrenceNumber - 1]));
				    }
			    }
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <param name="occurrenceNumber"></param>
            /// <param name="projectNumber"></param>
            /// <param name="projectDataField13"></param>
            /// <param name="projectDataField11"></param>
            /// <returns></returns>
            private IStateResult CheckVALREFEN_ProjectDataField13(IModule module, int occurrenceNumber, IFieldEdit projectNumber, IFieldEdit projectDataField13, IFieldEdit projectDataField11) {
                // Delegates to CheckProjectDataField with data field 13.
                IStateResult stateresults = CheckProjectDataField(projectDataField13, occurrenceNumber, projectNumber.SystemValueAsInt);
                if (stateresults.FieldStatus == eFieldStatus.None) {
                    return stateresults;
                }
                return stateresults;
            }


            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <param name="stateResults"></param>
            /// <param name="occurrenceNumber"></param>
            /// <param name="instutionType"></param>
            /// <param name="institutionNumber"></param>
            /// <param name="projectNumbers"></param>
            /// <param name="projectDataField11s"></param>
            /// <param name="projectDataField14s"></param>
            /// <param name="projectDataField15s"></param>
            /// <param name="projectDataField16s"></param>
            /// <param name="projectDataField17s"></param>
            /// <param name="projectDataField21s"></param>
            /// <param name="projectDataField22s"></param>
            /// <param name="projectDataField23s"></param>
            /// <param name="projectDataField24s"></param>
            public override void VALREFEN_ProjectDataField14(IModule module, IStateResults stateResults, int occurrenceNumber, string instutionType, IFieldEdit institutionNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField11s, List<IFieldEdit> projectDataField14s, List<IFieldEdit> projectDataField15s, List<IFieldEdit> projectDataField16s, List<IFieldEdit> projectDataField17s, List<IFieldEdit> projectDataField21s, List<IFieldEdit> projectDataField22s, List<IFieldEdit> projectDataField23s, List<IFieldEdit> projectDataField24s) {
                // Same dispatch over ten parallel lists, all indexed by occurrence minus 1; every
                // one needs an entry for each occurrence in projectNumbers.
                if (occurrenceNumber > 0) {
				    stateResults.Include(CheckVALREFEN_ProjectDataField14(module, occurrenceNumber, instutionType, institutionNumber, projectNumbers[occurrenceNumber - 1], projectDataField11s[occurrenceNumber - 1], projectDataField14s[occurrenceNumber - 1], projectDataField15s[occurrenceNumber - 1], projectDataField16s[occurrenceNumber - 1], projectDataField17s[occurrenceNumber - 1], projectDataField21s[occurrenceNumber - 1], projectDataField22s[occurrenceNumber - 1], projectDataField23s[occurrenceNumber - 1], projectDataField24s[occurrenceNumber - 1]));
				    return;
			    }

			    if (occurrenceNumber == 0) {
				    foreach (IFieldEdit fieldEdit in projectNumbers) {
					    // In the loop each project number edit's OccurrenceNumber selects the same
					    // position in all nine data field lists.
					    stateResults.Include(CheckVALREFEN_ProjectDataField14(module, fieldEdit.OccurrenceNumber, instutionType, institutionNumber, fieldEdit, projectDataField11s[fieldEdit.OccurrenceNumber - 1], projectDataField14s[fieldEdit.OccurrenceNumber - 1], projectDataField15s[fieldEdit.OccurrenceNumber - 1], projectDataField16s[fieldEdit.OccurrenceNumber - 1], projectDataField17s[fieldEdit.OccurrenceNumber - 1], projectDataField21s[fieldEdit.OccurrenceNumber - 1], projectDataField22s[fieldEdit.OccurrenceNumber - 1], projectDataField23s[fieldEdit.OccurrenceNumber - 1], projectDataField24s[fieldEdit.OccurrenceNumber - 1]));
				    }
			    }
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <param name="occurrenceNumber"></param>
            /// <param name="instutionType"></param>
            /// <param name="institutionNumber"></param>
            /// <param name="projectNumber"></param>
            /// <param name="projectDataField11"></param>
            /// <param name="projectDataField14"></param>
            /// <param name="projectDataField15"></param>
            /// <param name="projectDataField16"></param>
            /// <param name="projectDataField17"></param>
            /// <param name="projectDataField21"></param>
            /// <param name="projectDataField22"></param>
            /// <param name="projectDataField23"></param>
            /// <param name="projectDataField24"></param>
            /// <returns></returns>
            private IStateResult CheckVALREFEN_ProjectDataField14(IModule module, int occurrenceNumber, string instutionType, IFieldEdit institutionNumber, IFieldEdit projectNumber, IFieldEdit projectDataField11, IFieldEdit projectDataField14, IFieldEdit projectDataField15, IFieldEdit projectDataField16, IFieldEdit projectDataField17, IFieldEdit projectDataField21, IFieldEdit projectDataField22, IFieldEdit projectDataField23, IFieldEdit projectDataField24) {
                // Of the many parameters, only data field 14, the occurrence and the project
                // number reach CheckProjectDataField.
                IStateResult stateresults = CheckProjectDataField(projectDataField14, occurrenceNumber, projectNumber.SystemValueAsInt);
                if (stateresults.FieldStatus == eFieldStatus.None) {
                    return stateresults;
                }
                return stateresults;
            }


            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <param name="stateResults"></param>
            /// <param name="occurrenceNumber"></param>
            /// <param name="instutionType"></param>
            /// <param name="institutionNumber"></param>
            /// <param name="projectNumbers"></param>
            /// <param name="projectDataField11s"></param>
            /// <param name="projectDataField14s"></param>
            /// <param name="projectDataField15s"></param>
            /// <param name="projectDataField16s"></param>
            /// <param name="projectDataField17s"></param>
            /// <param name="projectDataField21s"></param>
            /// <param name="projectDataField22s"></param>
            /// <param name="projectDataField23s"></param>
            /// <param name="projectDataField24s"></param>
            public override void VALREFEN_ProjectDataField15(IModule module, IStateResults stateResults, int occurrenceNumber, string instutionType, IFieldEdit institutionNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField11s, List<IFieldEdit> projectDataField14s, List<IFieldEdit> projectDataField15s, List<IFieldEdit> projectDataField16s, List<IFieldEdit> projectDataField17s, List<IFieldEdit> projectDataField21s, List<IFieldEdit> projectDataField22s, List<IFieldEdit> projectDataField23s, List<IFieldEdit> projectDataField24s) {
                // Same ten-list dispatch as data field 14.
                if (occurrenceNumber > 0) {
				    stateResults.Include(CheckVALREFEN_ProjectDataField15(module, occurrenceNumber, instutionType, institutionNumber, projectNumbers[occurrenceNumber - 1], projectDataField11s[occurrenceNumber - 1], projectDataField14s[occurrenceNumber - 1], projectDataField15s[occurrenceNumber - 1], projectDataField16s[occurrenceNumber - 1], projectDataField17s[occurrenceNumber - 1], projectDataField21s[occurrenceNumber - 1], projectDataField22s[occurrenceNumber - 1], projectDataField23s[occurrenceNumber - 1], projectDataField24s[occurrenceNumber - 1]));
				    return;
			    }

			    if (occurrenceNumber == 0) {
				    foreach (IFieldEdit fieldEdit in projectNumbers) {
					    // Each project number edit's OccurrenceNumber selects the same position in
					    // all nine data field lists.
					    stateResults.Include(CheckVALREFEN_ProjectDataField15(module, fieldEdit.OccurrenceNumber, instutionType, institutionNumber, fieldEdit, projectDataField11s[fieldEdit.OccurrenceNumber - 1], projectDataField14s[fieldEdit.OccurrenceNumber - 1], projectDataField15s[fieldEdit.OccurrenceNumber - 1], projectDataField16s[fieldEdit.OccurrenceNumber - 1], projectDataField17s[fieldEdit.OccurrenceNumber - 1], projectDataField21s[fieldEdit.OccurrenceNumber - 1], projectDataField22s[fieldEdit.OccurrenceNumber - 1], projectDataField23s[fieldEdit.OccurrenceNumber - 1], projectDataField24s[fieldEdit.OccurrenceNumber - 1]));
				    }
			    }
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <param name="occurrenceNumber"></param>
            /// <param name="instutionType"></param>
            /// <param name="institutionNumber"></param>
            /// <param name="projectNumber"></param>
            /// <param name="projectDataField11"></param>
            /// <param name="projectDataField14"></param>
            /// <param name="projectDataField15"></param>
            /// <param name="projectDataField16"></param>
            /// <param name="projectDataField17"></param>
            /// <param name="projectDataField21"></param>
            /// <param name="projectDataField22"></param>
            /// <param name="projectDataField23"></param>
            /// <param name="projectDataField24"></param>
            /// <returns></returns>
            private IStateResult CheckVALREFEN_ProjectDataField15(IModule module, int occurrenceNumber, string instutionType, IFieldEdit institutionNumber, IFieldEdit projectNumber, IFieldEdit projectDataField11, IFieldEdit projectDataField14, IFieldEdit projectDataField15, IFieldEdit projectDataField16, IFieldEdit projectDataField17, IFieldEdit projectDataField21, IFieldEdit projectDataField22, IFieldEdit projectDataField23, IFieldEdit projectDataField24) {
                // Delegates to CheckProjectDataField with data field 15.
                IStateResult stateresults = CheckProjectDataField(projectDataField15, occurrenceNumber, projectNumber.SystemValueAsInt);
                if (stateresults.FieldStatus == eFieldStatus.None) {
                    return stateresults;
                }
                return stateresults;
            }


            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <param name="stateResults"></param>
            /// <param name="occurrenceNumber"></param>
            /// <param name="instutionType"></param>
            /// <param name="institutionNumber"></param>
            /// <param name="projectNumbers"></param>
            /// <param name="projectDataField14s"></param>
            /// <param name="projectDataField15s"></param>
            /// <param name="projectDataField16s"></param>
            /// <param name="projectDataField17s"></param>
            /// <param name="projectDataField21s"></param>
            /// <param name="projectDataField22s"></param>
            /// <param name="projectDataField23s"></param>
            /// <param name="projectDataField24s"></param>
            public override void VALREFEN_ProjectDataField16(IModule module, IStateResults stateResults, int occurrenceNumber, string instutionType, IFieldEdit institutionNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField14s, List<IFieldEdit> projectDataField15s, List<IFieldEdit> projectDataField16s, List<IFieldEdit> projectDataField17s, List<IFieldEdit> projectDataField21s, List<IFieldEdit> projectDataField22s, List<IFieldEdit> projectDataField23s, List<IFieldEdit> projectDataField24s) {
                // Same dispatch over nine parallel lists; this one takes no projectDataField11s.
                if (occurrenceNumber > 0) {
				    stateResults.Include(CheckVALREFEN_ProjectDataField16(module, occurrenceNumber, instutionType, institutionNumber, projectNumbers[occurrenceNumber - 1], projectDataField14s[occurrenceNumber - 1], projectDataField15s[occurrenceNumber - 1], projectDataField16s[occurrenceNumber - 1], projectDataField17s[occurrenceNumber - 1], projectDataField21s[occurrenceNumber - 1], projectDataField22s[occurrenceNumber - 1], projectDataField23s[occurrenceNumber - 1], projectDataField24s[occurrenceNumber - 1]));
				    return;
			    }

			    if (occurrenceNumber == 0) {
				    foreach (IFieldEdit fieldEdit in projectNumbers) {
					    // Each project number edit's OccurrenceNumber selects the same position in
					    // all eight data field lists.
					    stateResults.Include(CheckVALREFEN_ProjectDataField16(module, fieldEdit.OccurrenceNumber, instutionType, institutionNumber, fieldEdit, projectDataField14s[fieldEdit.OccurrenceNumber - 1], projectDataField15s[fieldEdit.OccurrenceNumber - 1], projectDataField16s[fieldEdit.OccurrenceNumber - 1], projectDataField17s[fieldEdit.OccurrenceNumber - 1], projectDataField21s[fieldEdit.OccurrenceNumber - 1], projectDataField22s[fieldEdit.OccurrenceNumber - 1], projectDataField23s[fieldEdit.OccurrenceNumber - 1], projectDataField24s[fieldEdit.OccurrenceNumber - 1]));
				    }
			    }
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <param name="occurrenceNumber"></param>
            /// <param name="instutionType"></param>
            /// <param name="institutionNumber"></param>
            /// <param name="projectNumber"></param>
            /// <param name="projectDataField14"></param>
            /// <param name="projectDataField15"></param>
            /// <param name="projectDataField16"></param>
            /// <param name="projectDataField17"></param>
            /// <param name="projectDataField21"></param>
            /// <param name="projectDataField22"></param>
            /// <param name="projectDataField23"></param>
            /// <param name="projectDataField24"></param>
            /// <returns></returns>
            private IStateResult CheckVALREFEN_ProjectDataField16(IModule module, int occurrenceNumber, string instutionType, IFieldEdit institutionNumber, IFieldEdit projectNumber, IFieldEdit projectDataField14, IFieldEdit projectDataField15, IFieldEdit projectDataField16, IFieldEdit projectDataField17, IFieldEdit projectDataField21, IFieldEdit projectDataField22, IFieldEdit projectDataField23, IFieldEdit projectDataField24) {
                // Delegates to CheckProjectDataField with data field 16.
                IStateResult stateresults = CheckProjectDataField(projectDataField16, occurrenceNumber, projectNumber.SystemValueAsInt);
                if (stateresults.FieldStatus == eFieldStatus.None) {
                    return stateresults;
                }
                return stateresults;
            }


            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <param name="stateResults"></param>
            /// <param name="occurrenceNumber"></param>
            /// <param name="instutionType"></param>
            /// <param name="institutionNumber"></param>
            /// <param name="projectNumbers"></param>
            /// <param name="projectDataField14s"></param>
            /// <param name="projectDataField15s"></param>
            /// <param name="projectDataField16s"></param>
            /// <param name="projectDataField17s"></param>
            /// <param name="projectDataField21s"></param>
            /// <param name="projectDataField22s"></param>
            /// <param name="projectDataField23s"></param>
            /// <param name="projectDataField24s"></param>
            public override void VALREFEN_ProjectDataField17(IModule module, IStateResults stateResults, int occurrenceNumber, string instutionType, IFieldEdit institutionNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField14s, List<IFieldEdit> projectDataField15s, List<IFieldEdit> projectDataField16s, List<IFieldEdit> projectDataField17s, List<IFieldEdit> projectDataField21s, List<IFieldEdit> projectDataField22s, List<IFieldEdit> projectDataField23s, List<IFieldEdit> projectDataField24s) {
                // Same nine-list dispatch as data field 16.
                if (occurrenceNumber > 0) {
				    stateResults.Include(CheckVALREFEN_ProjectDataField17(module, occurrenceNumber, instutionType, institutionNumber, projectNumbers[occurrenceNumber - 1], projectDataField14s[occurrenceNumber - 1], projectDataField15s[occurrenceNumber - 1], projectDataField16s[occurrenceNumber - 1], projectDataField17s[occurrenceNumber - 1], projectDataField21s[occurrenceNumber - 1], projectDataField22s[occurrenceNumber - 1], projectDataField23s[occurrenceNumber - 1], projectDataField24s[occurrenceNumber - 1]));
				    return;
			    }

			    if (occurrenceNumber == 0) {
				    foreach (IFieldEdit fieldEdit in projectNumbers) {
					    // Each project number edit's OccurrenceNumber selects the same position in
					    // all eight data field lists.
					    stateResults.Include(CheckVALREFEN_ProjectDataField17(module, fieldEdit.OccurrenceNumber, instutionType, institutionNumber, fieldEdit, projectDataField14s[fieldEdit.OccurrenceNumber - 1], projectDataField15s[fieldEdit.OccurrenceNumber - 1], projectDataField16s[fieldEdit.OccurrenceNumber - 1], projectDataField17s[fieldEdit.OccurrenceNumber - 1], projectDataField21s[fieldEdit.OccurrenceNumber - 1], projectDataField22s[fieldEdit.OccurrenceNumber - 1], projectDataField23s[fieldEdit.OccurrenceNumber - 1], projectDataField24s[fieldEdit.OccurrenceNumber - 1]));
				    }
			    }
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <param name="occurrenceNumber"></param>
            /// <param name="instutionType"></param>
            /// <param name="institutionNumber"></param>
            /// <param name="projectNumber"></param>
            /// <param name="projectDataField14"></param>
            /// <param name="projectDataField15"></param>
            /// <param name="projectDataField16"></param>
            /// <param name="projectDataField17"></param>
            /// <param name="projectDataField21"></param>
            /// <param name="projectDataField22"></param>
            /// <param name="projectDataField23"></param>
            /// <param name="projectDataField24"></param>
            /// <returns></returns>
            private IStateResult CheckVALREFEN_ProjectDataField17(IModule module, int occurrenceNumber, string instutionType, IFieldEdit institutionNumber, IFieldEdit projectNumber, IFieldEdit projectDataField14, IFieldEdit projectDataField15, IFieldEdit projectDataField16, IFieldEdit projectDataField17, IFieldEdit projectDataField21, IFieldEdit projectDataField22, IFieldEdit projectDataField23, IFieldEdit projectDataField24) {
                // Delegates to CheckProjectDataField with data field 17.
                IStateResult stateresults = CheckProjectDataField(projectDataField17, occurrenceNumber, projectNumber.SystemValueAsInt);
                if (stateresults.FieldStatus == eFieldStatus.None) {
                    return stateresults;
                }
                return stateresults;
            }


            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <param name="stateResults"></param>
            /// <param name="occurrenceNumber"></param>
            /// <param name="projectNumbers"></param>
            /// <param name="projectDataField16s"></param>
            /// <param name="projectDataField18s"></param>
            public override void VALREFEN_ProjectDataField18(IModule module, IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField16s, List<IFieldEdit> projectDataField18s) {
                // Same dispatch. projectDataField16s and projectDataField18s are both indexed by
                // occurrence minus 1.
                if (occurrenceNumber > 0) {
				    stateResults.Include(CheckVALREFEN_ProjectDataField18(module, occurrenceNumber, projectNumbers[occurrenceNumber - 1], projectDataField16s[occurrenceNumber - 1], projectDataField18s[occurrenceNumber - 1]));
				    return;
			    }

			    if (occurrenceNumber == 0) {
				    foreach (IFieldEdit fieldEdit in projectNumbers) {
					    // Each project number edit's OccurrenceNumber picks the matching entries
					    // of both lists.
					    stateResults.Include(CheckVALREFEN_ProjectDataField18(module, fieldEdit.OccurrenceNumber, fieldEdit, projectDataField16s[fieldEdit.OccurrenceNumber - 1], projectDataField18s[fieldEdit.OccurrenceNumber - 1]));
				    }
			    }
            }


            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <param name="occurrenceNumber"></param>
            /// <param name="projectNumber"></param>
            /// <param name="projectDataField16"></param>
            /// <param name="projectDataField18"></param>
            /// <returns></returns>
            private IStateResult CheckVALREFEN_ProjectDataField18(IModule module, int occurrenceNumber, IFieldEdit projectNumber, IFieldEdit projectDataField16, IFieldEdit projectDataField18) {
                // Delegates to CheckProjectDataField with data field 18.
                IStateResult stateresults = CheckProjectDataField(projectDataField18, occurrenceNumber, projectNumber.SystemValueAsInt);
                if (stateresults.FieldStatus == eFieldStatus.None) {
                    return stateresults;
                }
                return stateresults;
            }


            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <param name="stateResults"></param>
            /// <param name="occurrenceNumber"></param>
            /// <param name="projectNumbers"></param>
            /// <param name="projectDataField16s"></param>
            /// <param name="projectDataField19s"></param>
            public override void VALREFEN_ProjectDataField19(IModule module, IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField16s, List<IFieldEdit> projectDataField19s) {
                // Same dispatch. projectDataField16s and projectDataField19s are both indexed by
                // occurrence minus 1.
                if (occurrenceNumber > 0) {
				    stateResults.Include(CheckVALREFEN_ProjectDataField19(module, occurrenceNumber, projectNumbers[occurrenceNumber - 1], projectDataField16s[occurrenceNumber - 1], projectDataField19s[occurrenceNumber - 1]));
				    return;
			    }

			    if (occurrenceNumber == 0) {
				    foreach (IFieldEdit fieldEdit in projectNumbers) {
					    // Each project number edit's OccurrenceNumber picks the matching entries
					    // of both lists.
					    stateResults.Include(CheckVALREFEN_ProjectDataField19(module, fieldEdit.OccurrenceNumber, fieldEdit, projectDataField16s[fieldEdit.OccurrenceNumber - 1], projectDataField19s[fieldEdit.OccurrenceNumber - 1]));
				    }
			    }
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <param name="occurrenceNumber"></param>
            /// <param name="projectNumber"></param>
            /// <param name="projectDataField16"></param>
            /// <param name="projectDataField19"></param>
            /// <returns></returns>
            private IStateResult CheckVALREFEN_ProjectDataField19(IModule module, int occurrenceNumber, IFieldEdit projectNumber, IFieldEdit projectDataField16, IFieldEdit projectDataField19) {
                // Delegates to CheckProjectDataField with data field 19, returning its result on
                // both paths.
                IStateResult stateresults = CheckProjectDataField(projectDataField19, occurrenceNumber, projectNumber.SystemValueAsInt);
			    if (stateresults.FieldStatus == eFieldStatus.None) {
				    return stateresults;
			    }
			    IFieldElement projectDataField20 = Common.cCommonMethods.GetFieldElement(module, "FK102023", 1);
			    return stateresults;
            }


            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <param name="stateResults"></param>
            /// <param name="occurrenceNumber"></param>
            /// <param name="projectNumbers"></param>
            /// <param name="projectDataField16s"></param>
            /// <param name="projectDataField20s"></param>
            public override void VALREFEN_ProjectDataField20(IModule module, IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField16s, List<IFieldEdit> projectDataField20s) {
                // Same dispatch. projectDataField16s and projectDataField20s are both indexed by
                // occurrence minus 1.
                if (occurrenceNumber > 0) {
				    stateResults.Include(CheckVALREFEN_ProjectDataField20(module, occurrenceNumber, projectNumbers[occurrenceNumber - 1], projectDataField16s[occurrenceNumber - 1], projectDataField20s[occurrenceNumber - 1]));
				    return;
			    }

			    if (occurrenceNumber == 0) {
				    foreach (IFieldEdit fieldEdit in projectNumbers) {
					    // Each project number edit's OccurrenceNumber picks the matching entries
					    // of both lists.
					    stateResults.Include(CheckVALREFEN_ProjectDataField20(module, fieldEdit.OccurrenceNumber, fieldEdit, projectDataField16s[fieldEdit.OccurrenceNumber - 1], projectDataField20s[fieldEdit.OccurrenceNumber - 1]));
				    }
			    }
            }


            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <param name="occurrenceNumber"></param>
            /// <param name="projectNumber"></param>
            /// <param name="projectDataField16"></param>
            /// <param name="projectDataField20"></param>
            /// <returns></returns>
            private IStateResult CheckVALREFEN_ProjectDataField20(IModule module, int occurrenceNumber, IFieldEdit projectNumber, IFieldEdit projectDataField16, IFieldEdit projectDataField20) {
                // Delegates to CheckProjectDataField with data field 20.
                IStateResult stateresults = CheckProjectDataField(projectDataField20, occurrenceNumber, projectNumber.SystemValueAsInt);
			    if (stateresults.FieldStatus == eFieldStatus.None) {
				    return stateresults;
			    }
			    return stateresults;
            }


            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <param name="stateResults"></param>
            /// <param name="occurrenceNumber"></param>
            /// <param name="instutionType"></param>
            /// <param name="institutionNumber"></param>
            /// <param name="projectNumbers"></param>
            /// <param name="projectDataField14s"></param>
            /// <param name="projectDataField15s"></param>
            /// <param name="projectDataField16s"></param>
            /// <param name="projectDataField17s"></param>
            /// <param name="projectDataField21s"></param>
            /// <param name="projectDataField22s"></param>
            /// <param name="projectDataField23s"></param>
            /// <param name="projectDataField24s"></param>
            public override void VALREFEN_ProjectDataField21(IModule module, IStateResults stateResults, int occurrenceNumber, string instutionType, IFieldEdit institutionNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField14s, List<IFieldEdit> projectDataField15s, List<IFieldEdit> projectDataField16s, List<IFieldEdit> projectDataField17s, List<IFieldEdit> projectDataField21s, List<IFieldEdit> projectDataField22s, List<IFieldEdit> projectDataField23s, List<IFieldEdit> projectDataField24s) {
                // Same nine-list dispatch as data fields 16 and 17.
                if (occurrenceNumber > 0) {
				    stateResults.Include(CheckVALREFEN_ProjectDataField21(module, occurrenceNumber, instutionType, institutionNumber, projectNumbers[occurrenceNumber - 1], projectDataField14s[occurrenceNumber - 1], projectDataField15s[occurrenceNumber - 1], projectDataField16s[occurrenceNumber - 1], projectDataField17s[occurrenceNumber - 1], projectDataField21s[occurrenceNumber - 1], projectDataField22s[occurrenceNumber - 1], projectDataField23s[occurrenceNumber - 1], projectDataField24s[occurrenceNumber - 1]));
				    return;
			    }

			    if (occurrenceNumber == 0) {
				    foreach (IFieldEdit fieldEdit in projectNumbers) {
					    // Each project number edit's OccurrenceNumber selects the same position in
					    // all eight data field lists.
					    stateResults.Include(CheckVALREFEN_ProjectDataField21(module, fieldEdit.OccurrenceNumber, instutionType, institutionNumber, fieldEdit, projectDataField14s[fieldEdit.OccurrenceNumber - 1], projectDataField15s[fieldEdit.OccurrenceNumber - 1], projectDataField16s[fieldEdit.OccurrenceNumber - 1], projectDataField17s[fieldEdit.OccurrenceNumber - 1], projectDataField21s[fieldEdit.OccurrenceNumber - 1], projectDataField22s[fieldEdit.OccurrenceNumber - 1], projectDataField23s[fieldEdit.OccurrenceNumber - 1], projectDataField24s[fieldEdit.OccurrenceNumber - 1]));
				    }
			    }
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <param name="occurrenceNumber"></param>
            /// <param name="instutionType"></param>
            /// <param name="institutionNumber"></param>
            /// <param name="projectNumber"></param>
            /// <param name="projectDataField14"></param>
            /// <param name="projectDataField15"></param>
            /// <param name="projectDataField16"></param>
            /// <param name="projectDataField17"></param>
            /// <param name="projectDataField21"></param>
            /// <param name="projectDataField22"></param>
            /// <param name="projectDataField23"></param>
            /// <param name="projectDataField24"></param>
            /// <returns></returns>
            private IStateResult CheckVALREFEN_ProjectDataField21(IModule module, int occurrenceNumber, string instutionType, IFieldEdit institutionNumber, IFieldEdit projectNumber, IFieldEdit projectDataField14, IFieldEdit projectDataField15, IFieldEdit projectDataField16, IFieldEdit projectDataField17, IFieldEdit projectDataField21, IFieldEdit projectDataField22, IFieldEdit projectDataField23, IFieldEdit projectDataField24) {
                // Delegates to CheckProjectDataField with data field 21.
                IStateResult stateresults = CheckProjectDataField(projectDataField21, occurrenceNumber, projectNumber.SystemValueAsInt);
                if (stateresults.FieldStatus == eFieldStatus.None) {
                    return stateresults;
                }
                return stateresults;
            }


            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <param name="stateResults"></param>
            /// <param name="occurrenceNumber"></param>
            /// <param name="instutionType"></param>
            /// <param name="institutionNumber"></param>
            /// <param name="projectNumbers"></param>
            /// <param name="projectDataField14s"></param>
            /// <param name="projectDataField15s"></param>
            /// <param name="projectDataField16s"></param>
            /// <param name="projectDataField17s"></param>
            /// <param name="projectDataField21s"></param>
            /// <param name="projectDataField22s"></param>
            /// <param name="projectDataField23s"></param>
            /// <param name="projectDataField24s"></param>
            public override void VALREFEN_ProjectDataField22(IModule module, IStateResults stateResults, int occurrenceNumber, string instutionType, IFieldEdit institutionNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField14s, List<IFieldEdit> projectDataField15s, List<IFieldEdit> projectDataField16s, List<IFieldEdit> projectDataField17s, List<IFieldEdit> projectDataField21s, List<IFieldEdit> projectDataField22s, List<IFieldEdit> projectDataField23s, List<IFieldEdit> projectDataField24s) {
                // Same nine-list dispatch.
                if (occurrenceNumber > 0) {
				    stateResults.Include(CheckVALREFEN_ProjectDataField22(module, occurrenceNumber, instutionType, institutionNumber, projectNumbers[occurrenceNumber - 1], projectDataField14s[occurrenceNumber - 1], projectDataField15s[occurrenceNumber - 1], projectDataField16s[occurrenceNumber - 1], projectDataField17s[occurrenceNumber - 1], projectDataField21s[occurrenceNumber - 1], projectDataField22s[occurrenceNumber - 1], projectDataField23s[occurrenceNumber - 1], projectDataField24s[occurrenceNumber - 1]));
				    return;
			    }

			    if (occurrenceNumber == 0) {
				    foreach (IFieldEdit fieldEdit in projectNumbers) {
					    // Each project number edit's OccurrenceNumber selects the same position in
					    // all eight data field lists.
					    stateResults.Include(CheckVALREFEN_ProjectDataField22(module, fieldEdit.OccurrenceNumber, instutionType, institutionNumber, fieldEdit, projectDataField14s[fieldEdit.OccurrenceNumber - 1], projectDataField15s[fieldEdit.OccurrenceNumber - 1], projectDataField16s[fieldEdit.OccurrenceNumber - 1], projectDataField17s[fieldEdit.OccurrenceNumber - 1], projectDataField21s[fieldEdit.OccurrenceNumber - 1], projectDataField22s[fieldEdit.OccurrenceNumber - 1], projectDataField23s[fieldEdit.OccurrenceNumber - 1], projectDataField24s[fieldEdit.OccurrenceNumber - 1]));
				    }
			    }
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <param name="occurrenceNumber"></param>
            /// <param name="instutionType"></param>
            /// <param name="institutionNumber"></param>
            /// <param name="projectNumber"></param>
            /// <param name="projectDataField14"></param>
            /// <param name="projectDataField15"></param>
            /// <param name="projectDataField16"></param>
            /// <param name="projectDataField17"></param>
            /// <param name="projectDataField21"></param>
            /// <param name="projectDataField22"></param>
            /// <param name="projectDataField23"></param>
            /// <param name="projectDataField24"></param>
            /// <returns></returns>
            private IStateResult CheckVALREFEN_ProjectDataField22(IModule module, int occurrenceNumber, string instutionType, IFieldEdit institutionNumber, IFieldEdit projectNumber, IFieldEdit projectDataField14, IFieldEdit projectDataField15, IFieldEdit projectDataField16, IFieldEdit projectDataField17, IFieldEdit projectDataField21, IFieldEdit projectDataField22, IFieldEdit projectDataField23, IFieldEdit projectDataField24) {
                // Delegates to CheckProjectDataField with data field 22.
                IStateResult stateresults = CheckProjectDataField(projectDataField22, occurrenceNumber, projectNumber.SystemValueAsInt);
                if (stateresults.FieldStatus == eFieldStatus.None) {
                    return stateresults;
                }
                return stateresults;
            }


            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <param name="stateResults"></param>
            /// <param name="occurrenceNumber"></param>
            /// <param name="instutionType"></param>
            /// <param name="institutionNumber"></param>
            /// <param name="projectNumbers"></param>
            /// <param name="projectDataField14s"></param>
            /// <param name="projectDataField15s"></param>
            /// <param name="projectDataField16s"></param>
            /// <param name="projectDataField17s"></param>
            /// <param name="projectDataField21s"></param>
            /// <param name="projectDataField22s"></param>
            /// <param name="projectDataField23s"></param>
            /// <param name="projectDataField24s"></param>
            public override void VALREFEN_ProjectDataField23(IModule module, IStateResults stateResults, int occurrenceNumber, string instutionType, IFieldEdit institutionNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField14s, List<IFieldEdit> projectDataField15s, List<IFieldEdit> projectDataField16s, List<IFieldEdit> projectDataField17s, List<IFieldEdit> projectDataField21s, List<IFieldEdit> projectDataField22s, List<IFieldEdit> projectDataField23s, List<IFieldEdit> projectDataField24s) {
                // Same nine-list dispatch.
                if (occurrenceNumber > 0) {
				    stateResults.Include(CheckVALREFEN_ProjectDataField23(module, occurrenceNumber, instutionType, institutionNumber, projectNumbers[occurrenceNumber - 1], projectDataField14s[occurrenceNumber - 1], projectDataField15s[occurrenceNumber - 1], projectDataField16s[occurrenceNumber - 1], projectDataField17s[occurrenceNumber - 1], projectDataField21s[occurrenceNumber - 1], projectDataField22s[occurrenceNumber - 1], projectDataField23s[occurrenceNumber - 1], projectDataField24s[occurrenceNumber - 1]));
				    return;
			    }

			    if (occurrenceNumber == 0) {
				    foreach (IFieldEdit fieldEdit in projectNumbers) {
					    // Each project number edit's OccurrenceNumber selects the same position in
					    // all eight data field lists.
					    stateResults.Include(CheckVALREFEN_ProjectDataField23(module, fieldEdit.OccurrenceNumber, instutionType, institutionNumber, fieldEdit, projectDataField14s[fieldEdit.OccurrenceNumber - 1], projectDataField15s[fieldEdit.OccurrenceNumber - 1], projectDataField16s[fieldEdit.OccurrenceNumber - 1], projectDataField17s[fieldEdit.OccurrenceNumber - 1], projectDataField21s[fieldEdit.OccurrenceNumber - 1], projectDataField22s[fieldEdit.OccurrenceNumber - 1], projectDataField23s[fieldEdit.OccurrenceNumber - 1], projectDataField24s[fieldEdit.OccurrenceNumber - 1]));
				    }
			    }
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <param name="occurrenceNumber"></param>
            /// <param name="instutionType"></param>
            /// <param name="institutionNumber"></param>
            /// <param name="projectNumber"></param>
            /// <param name="projectDataField14"></param>
            /// <param name="projectDataField15"></param>
            /// <param name="projectDataField16"></param>
            /// <param name="projectDataField17"></param>
            /// <param name="projectDataField21"></param>
            /// <param name="projectDataField22"></param>
            /// <param name="projectDataField23"></param>
            /// <param name="projectDataField24"></param>
            /// <returns></returns>
            private IStateResult CheckVALREFEN_ProjectDataField23(IModule module, int occurrenceNumber, string instutionType, IFieldEdit institutionNumber, IFieldEdit projectNumber, IFieldEdit projectDataField14, IFieldEdit projectDataField15, IFieldEdit projectDataField16, IFieldEdit projectDataField17, IFieldEdit projectDataField21, IFieldEdit projectDataField22, IFieldEdit projectDataField23, IFieldEdit projectDataField24) {
                // Delegates to CheckProjectDataField with data field 23.
                IStateResult stateresults = CheckProjectDataField(projectDataField23, occurrenceNumber, projectNumber.SystemValueAsInt);
                if (stateresults.FieldStatus == eFieldStatus.None) {
                    return stateresults;
                }
                return stateresults;
            }


            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <param name="stateResults"></param>
            /// <param name="occurrenceNumber"></param>
            /// <param name="instutionType"></param>
            /// <param name="institutionNumber"></param>
            /// <param name="projectNumbers"></param>
            /// <param name="projectDataField14s"></param>
            /// <param name="projectDataField15s"></param>
            /// <param name="projectDataField16s"></param>
            /// <param name="projectDataField17s"></param>
            /// <param name="projectDataField21s"></param>
            /// <param name="projectDataField22s"></param>
            /// <param name="projectDataField23s"></param>
            /// <param name="projectDataField24s"></param>
            public override void VALREFEN_ProjectDataField24(IModule module, IStateResults stateResults, int occurrenceNumber, string instutionType, IFieldEdit institutionNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField14s, List<IFieldEdit> projectDataField15s, List<IFieldEdit> projectDataField16s, List<IFieldEdit> projectDataField17s, List<IFieldEdit> projectDataField21s, List<IFieldEdit> projectDataField22s, List<IFieldEdit> projectDataField23s, List<IFieldEdit> projectDataField24s) {
                // Same nine-list dispatch, the last of the project data fields.
                if (occurrenceNumber > 0) {
				    stateResults.Include(CheckVALREFEN_ProjectDataField24(module, occurrenceNumber, instutionType, institutionNumber, projectNumbers[occurrenceNumber - 1], projectDataField14s[occurrenceNumber - 1], projectDataField15s[occurrenceNumber - 1], projectDataField16s[occurrenceNumber - 1], projectDataField17s[occurrenceNumber - 1], projectDataField21s[occurrenceNumber - 1], projectDataField22s[occurrenceNumber - 1], projectDataField23s[occurrenceNumber - 1], projectDataField24s[occurrenceNumber - 1]));
				    return;
			    }

			    if (occurrenceNumber == 0) {
				    foreach (IFieldEdit fieldEdit in projectNumbers) {
					    // Each project number edit's OccurrenceNumber selects the same position in
					    // all eight data field lists.
					    stateResults.Include(CheckVALREFEN_ProjectDataField24(module, fieldEdit.OccurrenceNumber, instutionType, institutionNumber, fieldEdit, projectDataField14s[fieldEdit.OccurrenceNumber - 1], projectDataField15s[fieldEdit.OccurrenceNumber - 1], projectDataField16s[fieldEdit.OccurrenceNumber - 1], projectDataField17s[fieldEdit.OccurrenceNumber - 1], projectDataField21s[fieldEdit.OccurrenceNumber - 1], projectDataField22s[fieldEdit.OccurrenceNumber - 1], projectDataField23s[fieldEdit.OccurrenceNumber - 1], projectDataField24s[fieldEdit.OccurrenceNumber - 1]));
				    }
			    }
            }


            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <param name="occurrenceNumber"></param>
            /// <param name="instutionType"></param>
            /// <param name="institutionNumber"></param>
            /// <param name="projectNumber"></param>
            /// <param name="projectDataField14"></param>
            /// <param name="projectDataField15"></param>
            /// <param name="projectDataField16"></param>
            /// <param name="projectDataField17"></param>
            /// <param name="projectDataField21"></param>
            /// <param name="projectDataField22"></param>
            /// <param name="projectDataField23"></param>
            /// <param name="projectDataField24"></param>
            /// <returns></returns>
            private IStateResult CheckVALREFEN_ProjectDataField24(IModule module, int occurrenceNumber, string instutionType, IFieldEdit institutionNumber, IFieldEdit projectNumber, IFieldEdit projectDataField14, IFieldEdit projectDataField15, IFieldEdit projectDataField16, IFieldEdit projectDataField17, IFieldEdit projectDataField21, IFieldEdit projectDataField22, IFieldEdit projectDataField23, IFieldEdit projectDataField24) {
                // Delegates to CheckProjectDataField with data field 24.
                IStateResult stateresults = CheckProjectDataField(projectDataField24, occurrenceNumber, projectNumber.SystemValueAsInt);
                if (stateresults.FieldStatus == eFieldStatus.None) {
                    return stateresults;
                }
                return stateresults;
            }
            #endregion

            #region Service Provider Methods
            /// <summary>
            /// 
            /// </summary>
            /// <returns></returns>
            public override IStateResult VALREFEN_TherapyStartDate() {
                // Enabled with None and true as the last argument on every module, with no inputs.
                return new cStateResult("FK100923", 1, eFieldEnabled.Enable, eFieldStatus.None, true);
            }

            /// <summary>
            /// 
            /// </summary>
            /// <returns></returns>
            public override IStateResult VALREFEN_TherapyEndDate() {
                // Same fixed state as the therapy start date, for FK100924.
                return new cStateResult("FK100924", 1, eFieldEnabled.Enable, eFieldStatus.None, true);
            }

            /// <summary>
            /// 
            /// </summary>
            /// <returns></returns>
            public override IStateResult VALREFEN_LOSDays() {
                // Disabled with None on every module, with no inputs.
                return new cStateResult("FK100925", 1, eFieldEnabled.Disable, eFieldStatus.None);
            }


            /// <summary>
            /// 
            /// </summary>
            /// <param name="stateResults"></param>
            /// <param name="module"></param>
            /// <param name="occurrenceNumber"></param>
            public override void VALREFEN_ProviderType(IStateResults stateResults, IModule module, int occurrenceNumber) {
                // A positive occurrence checks one provider row; zero or a negative number checks
                // every row, using FK101203's edits to find the occurrences. Nulls from
                // non-discharge modules go to Include as they are.
                if (occurrenceNumber > 0) {
				    stateResults.Include(CheckProviderType(module, occurrenceNumber));
				    return;
			    }

			    foreach (IFieldEdit fieldEdit in module.Fields["FK101203"].FieldEdits()) {
				    stateResults.Include(CheckProviderType(module, fieldEdit.OccurrenceNumber));
			    }
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <param name="occurenceNumber"></param>
            /// <returns></returns>
            private IStateResult CheckProviderType(IModule module, int occurenceNumber) {
                // Provider field FK101206 for one row, on discharge only. Only row 1 becomes
                // required, and only when FK100915 is "1" or "2"; rows 2 and up stay optional.
                eFieldEnabled enabled = eFieldEnabled.Disable;
			    eFieldStatus status = eFieldStatus.None;
			    if (!IsDischarge(module.ModuleElement.ModuleID)) {
				    return null;
			    }

			    IFieldElement dischargeReason = Common.cCommonMethods.GetFieldElement(module, "FK100915", 1);

			    enabled = eFieldEnabled.Enable;
			    // Example: reason "2" requires row 1 but leaves row 2 with None.
			    if (occurenceNumber == 1 && (dischargeReason.ValidateValue == "1" || dischargeReason.ValidateValue == "2")) {
				    status = eFieldStatus.SystemRequire;
			    } else {
				    status = eFieldStatus.None;
			    }

			    return new cStateResult("FK101206", occurenceNumber, enabled, status);
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="stateResults"></param>
            /// <param name="module"></param>
            /// <param name="occurrenceNumber"></param>
            public override void VALREFEN_ProviderNumber(IStateResults stateResults, IModule module, int occurrenceNumber) {
                // Same dispatch over FK101203 as VALREFEN_ProviderType.
                if (occurrenceNumber > 0) {
				    stateResults.Include(CheckProviderNumber(module, occurrenceNumber));
				    return;
			    }

			    foreach (IFieldEdit fieldEdit in module.Fields["FK101203"].FieldEdits()) {
				    stateResults.Include(CheckProviderNumber(module, fieldEdit.OccurrenceNumber));
			    }
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <param name="occurenceNumber"></param>
            /// <returns></returns>
            private IStateResult CheckProviderNumber(IModule module, int occurenceNumber) {
                // FK101205 is enabled with None for each row on discharge; other modules get null.
                if (!IsDischarge(module.ModuleElement.ModuleID)) {
				    return null;
			    }

			    return new cStateResult("FK101205", occurenceNumber, eFieldEnabled.Enable, eFieldStatus.None);
            }

            #endregion
            #region Follow Up Field Methods
            /// <summary>
            /// 
            /// </summary>
            /// <param name="appID"></param>
            /// <returns></returns>
            public override IStateResult VALREFEN_HospitalizationSinceDischarge(eModuleID appID) {
                // Required on follow-up only. Its value "1" drives VALREFEN_DaysInHospital and the
                // follow-up row-1 rule for the diagnosis fields.
                if (!IsFollowUp(appID)) {
				    return null;
			    }
			    return new cStateResult("FK100920", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <returns></returns>
            public override IStateResult VALREFEN_DaysInHospital(IModule module) {
			    // Follow-up and post only. FK100921 is required when FK100920 is "1", and
			    // otherwise disabled with true.
			    eModuleID appID = module.ModuleElement.ModuleID;
			    if (!IsFollowUp(appID) && !IsPost(appID)) {
				    return null;
			    }

			    // FK100920 is read on post as well, though VALREFEN_HospitalizationSinceDischarge
			    // gives it a result only on follow-up.
			    if (Common.cCommonMethods.GetFieldElement(module, "FK100920", 1).ValidateValue == "1") {
				    return new cStateResult("FK100921", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
			    }
			    return new cStateResult("FK100921", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="appID"></param>
            /// <returns></returns>
            public override IStateResult VALREFEN_RespondentType(eModuleID appID) {
                // Required on follow-up, with no dependency; other modules get null.
                if (!IsFollowUp(appID)) {
				    return null;
			    }
			    return new cStateResult("FK100922", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
            }
		    #endregion

            #region Interim Methods

            /// <summary>
            /// Enabled and set for Discharge and Interim
            /// </summary>
		    /// <param name="module">Current Module</param>
		    /// <returns>StateResult</returns>
            public override IStateResult VALREFEN_PrimaryReasonWaiting (IModule module) {
                // FK100913 exists on discharge and interim only. It compares FK100912 with the
                // discharge date FK100905: the field opens and is required only when the first is
                // a later date by DateDiffCompare, and updateValue marks the cases where FK100912
                // is blank or matches the discharge date.
                eModuleID appID = module.ModuleElement.ModuleID;
			    if (!IsDischarge(appID) && !IsInterim(appID)) {
				    return null;
			    }

			    eFieldEnabled enabled = eFieldEnabled.Disable;
			    eFieldStatus status = eFieldStatus.None;
			    bool updateValue = false;

			    IFieldElement reason = Common.cCommonMethods.GetFieldElement(module, "FK100912", 1);
			    IFieldElement dischargeDate = Common.cCommonMethods.GetFieldElement(module, "FK100905", 1);

			    // updateValue is true when FK100912 is blank or has exactly the same text as
			    // FK100905.
			    if (reason.ValidateValue.Length == 0 || reason.ValidateValue == dischargeDate.ValidateValue) {
				    updateValue = true;
			    }

			    // Opened and required only when both values are dates and
			    // DateDiffCompare(FK100912, FK100905) returns exactly 1; 0, -1 or an entry that is
			    // not a date leaves it disabled. The two flags are computed separately, so a blank
			    // FK100912 gives disabled with updateValue true.
			    if (Common.cCommonMethods.IsDate(reason.ValidateValue) && Common.cCommonMethods.IsDate(dischargeDate.ValidateValue) &&
					    Common.cCommonMethods.DateDiffCompare(reason.ValidateValue, dischargeDate.ValidateValue) == 1) {
				    enabled = eFieldEnabled.Enable;
				    status = eFieldStatus.SystemRequire;
			    }
			    // Status and enabled move together here: the field is either disabled with None or
			    // enabled with SystemRequire.
			    return new cStateResult("FK100913", 1, enabled, status, updateValue);
            }

            /// <summary>
            /// Enabled and set for Discharge and Interim
            /// </summary>
		    /// <param name="module">Current Module</param>
		    /// <returns>StateResult</returns>
            public override IStateResult VALREFEN_SecondaryReasonWaiting (IModule module) {
                // FK100914 exists on discharge and interim only and depends on FK100913, the field
                // VALREFEN_PrimaryReasonWaiting manages. Its status stays None in every case, so
                // it is never required.
                eModuleID appID = module.ModuleElement.ModuleID;
			    if (!IsDischarge(appID) && !IsInterim(appID)) {
				    return null;
			    }

			    eFieldEnabled enabled = eFieldEnabled.Disable;
			    eFieldStatus status = eFieldStatus.None;
			    bool updateValue = false;

			    IFieldElement tertiary = Common.cCommonMethods.GetFieldElement(module, "FK100913", 1);

			    // A blank FK100913 or the value "-70" sets updateValue and leaves the field
			    // disabled.
			    if (tertiary.ValidateValue.Length == 0 || tertiary.ValidateValue == "-70") {
				    updateValue = true;
			    }

			    // Exact opposite of the test above, so exactly one of the two applies: any other
			    // value, e.g. "05", enables the field with updateValue false.
			    if (tertiary.ValidateValue.Length > 0 && tertiary.ValidateValue != "-70") {
				    enabled = eFieldEnabled.Enable;
			    }
			    return new cStateResult("FK100914", 1, enabled, status, updateValue);
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <returns></returns>
            public override IStateResult VALREFEN_TherapyTimeOT(IModule module) {
                // Therapy time field FK101302 through SetTherapyTime: discharge only, gated by
                // ShowCDAOption, required for the listed provider types.
                return SetTherapyTime(module, "FK101302");
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <returns></returns>
            public override IStateResult VALREFEN_TherapyTimePT(IModule module) {
                // Therapy time field FK101303 through SetTherapyTime.
                return SetTherapyTime(module, "FK101303");
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <returns></returns>
            public override IStateResult VALREFEN_TherapyTimeSLP(IModule module) {
                // Therapy time field FK101304 through SetTherapyTime.
                return SetTherapyTime(module, "FK101304");
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <returns></returns>
            public override IStateResult VALREFEN_TherapyTimeOTA(IModule module) {
                // Therapy time field FK101305 through SetTherapyTime.
                return SetTherapyTime(module, "FK101305");
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <returns></returns>
		    public override IStateResult VALREFEN_TherapyTimePTA(IModule module) {
                // Therapy time field FK101306 through SetTherapyTime.
                return SetTherapyTime(module, "FK101306");
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="module"></param>
            /// <returns></returns>
            public override IStateResult VALREFEN_TherapyTimeCDA(IModule module) {
                // Therapy time field FK101307 through SetTherapyTime.
                return SetTherapyTime(module, "FK101307");
            }
            #endregion


            #region Datatype Methods

            /// <summary>
            /// Each module test compares the record's eModuleID with one enum value. They are
            /// static because they read no instance state, and since the five values differ, at
            /// most one of the five module tests is true for a given ID.
            /// </summary>
            private static bool IsAdmission(eModuleID AppID) {
			    if(AppID == eModuleID.CurrentVALREFEN_Admit) {
				    return true;
			    }
			    return false;
            }

            /// <summary>
            /// Compares with the same enum value as IsDischarge, so the two give the same answer
            /// for every module ID.
            /// </summary>
            private static bool IsDischargeOnly(eModuleID AppID) {
                if (AppID == eModuleID.CurrentVALREFEN_Disch) {
                    return true;
                }

                return false;
            }

            /// <summary>
            /// Used by most discharge rules; interim has its own test and is added alongside where
            /// a rule covers both.
            /// </summary>
            private static bool IsDischarge(eModuleID AppID) {
			    if(AppID == eModuleID.CurrentVALREFEN_Disch) {
				    return true;
			    }
			    return false;
            }

            /// <summary>
            /// Interim is often grouped with discharge in the living, vocation and instrument
            /// rules, and with post in the administrative rules.
            /// </summary>
            private static bool IsInterim(eModuleID AppID) {
			    if(AppID == eModuleID.CurrentVALREFEN_Interim) {
				    return true;
			    }
			    return false;
            }

            /// <summary>
            /// Follow-up has several rules of its own that require a field without reading any
            /// other, such as the living and vocation builders.
            /// </summary>
            private static bool IsFollowUp(eModuleID AppID) {
			    if(AppID == eModuleID.CurrentVALREFEN_Follow) {
				    return true;
			    }
			    return false;
            }

            /// <summary>
            /// Post is grouped with follow-up for key selection, but its rules usually leave fields
            /// optional.
            /// </summary>
            private static bool IsPost(eModuleID AppID) {
			    if(AppID == eModuleID.CurrentVALREFEN_Post) {
				    return true;
			    }
			    return false;
            }

            /// <summary>
            /// Same comparison as IsFollowUp.
            /// </summary>
            private static bool IsFollowUpOnly(eModuleID AppID) {
                if (AppID == eModuleID.CurrentVALREFEN_Follow) {
                    return true;
                }

                return false;
            }


            #endregion
        }
        #endregion
}
