/*
 * Shows a modal link window for a cLaunchCJRR and, once the user proceeds, writes each of its
 * cCJRR_Record entries into a module record. Execute drives the flow. It sets the user's
 * DatasetModeOnRecordFillOverride profile element to False, sends each record by its Action to a
 * create or an update path, and then restores the earlier value. Both paths get an editable
 * module, a new one from NewRecord or an existing one from LoadRecord, and pass it to
 * FillFieldValues, which runs the Hip and Knee fillers, verifies and saves. The two fillers share
 * one rule set: some fields are overwritten outright, and most others are filled only when the
 * current value is empty, zero, or not a valid date or time.
 */
using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.ModuleManagement;
using LORLANIX.Common;

namespace LORLANIX.WinRecs {
	/// <summary>
	/// Stateless; every step gets the core controller, module and record it needs as arguments.
	/// </summary>
	static class cShowCJRRVisitLinkWindow {

		// ***********************************************
		//    cShowCJRRVisitLinkWindow.Execute
		// ***********************************************
		public static void Execute(IModule module, cLaunchCJRR launchCJRR) {
			// The form is given the core controller and the launch object, and the user's choice
			// is read from Proceed after the modal ShowDialog returns.
			fLinkCJRR formCJRR = new(module.CoreController, launchCJRR);
			formCJRR.ShowDialog();
			// Cancelling leaves every record and the profile untouched, since nothing below has
			// run yet.
			if (!formCJRR.Proceed) return;
			// The current override value is kept so it can be written back once the loop has
			// finished.
			string value = module.CoreController.CoreControlDetail.Profile.GetProfileElement(module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.DatasetModeOnRecordFillOverride);
			// false.ToString() stores the text "False" at User level, so every load and fill in
			// the loop below runs with the override set that way.
			module.CoreController.CoreControlDetail.Profile.SetProfileElement(eProfileType.User, module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.DatasetModeOnRecordFillOverride, false.ToString());
			// Records are handled in list order, and each one is loaded or created, filled,
			// verified and saved before the next one starts.
			foreach (cCJRR_Record record in launchCJRR.CJRR_Records) {
				// Only create, update, recover and delete are dispatched; any other action, skip
				// included, matches no branch and that record is left alone.
				if (record.Action == eCJRR_Action.create) {
					CreateCJRR_Record(module.CoreController, record);
				} else if (record.Action == eCJRR_Action.update) {
					UpdateCJRR_Record(module.CoreController, record);
				} else if (record.Action == eCJRR_Action.recover) {
					// Recover runs RecoverCJRR_Record first and then the same update path, so the
					// recovered record is loaded by its record ID and refilled.
					RecoverCJRR_Record(record);
					UpdateCJRR_Record(module.CoreController, record);
				} else if (record.Action == eCJRR_Action.delete) {
					DeleteCJRR_Record(record);
				}
			}
			// Puts back the value read before the loop, at User level.
			module.CoreController.CoreControlDetail.Profile.SetProfileElement(eProfileType.User, module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.DatasetModeOnRecordFillOverride, value);
		}

		// ***********************************************
		// cShowCJRRVisitLinkWindow.CreateCJRR_Record
		// ***********************************************
		private static void CreateCJRR_Record(ICoreController coreController, cCJRR_Record cjrrRecord) {
			// A create builds a new record in the module named by CJRR_ModuleID; that record is
			// then filled, verified and saved.
			IModule cjrr_Module = NewRecord(coreController, cjrrRecord.CJRR_ModuleID);
			FillFieldValues(coreController, cjrr_Module, cjrrRecord);
		}

		// ***********************************************
		// cShowCJRRVisitLinkWindow.UpdateCJRR_Record
		// ***********************************************
		private static void UpdateCJRR_Record(ICoreController coreController, cCJRR_Record cjrrRecord) {
			// An update uses CJRR_RecordID as the key of the existing record to load.
			IModule cjrr_Module = LoadRecord(coreController, cjrrRecord.CJRR_ModuleID, cjrrRecord.CJRR_RecordID);
			FillFieldValues(coreController, cjrr_Module, cjrrRecord);
		}

		// ***********************************************
		// cShowCJRRVisitLinkWindow.RecoverCJRR_Record
		// ***********************************************
		private static void RecoverCJRR_Record(cCJRR_Record cjrrRecord) {
		}

		// ***********************************************
		// cShowCJRRVisitLinkWindow.DeleteCJRR_Record
		// ***********************************************
		private static void DeleteCJRR_Record(cCJRR_Record cjrrRecord) {
		}

		// ***********************************************
		// cShowCJRRVisitLinkWindow.LoadRecord
		// ***********************************************
		private static IModule LoadRecord(ICoreController coreController, eModuleID moduleID, long recordKey) {
			// GetModule may hand back a module that already holds the requested record; for
			// example, if key 42 is asked for and 42 is loaded, no refill happens, and if any
			// other key is loaded, cRecordFill loads 42. Edit() is called in both cases.
			IModule Result = coreController.GetModule(eModuleOwner.Module, moduleID, recordKey);
			if (Result.ModuleDataAccess.RecordKey != recordKey) cRecordFill.Execute(coreController, Result, recordKey);
			Result.Edit();
			return Result;
		}

		// ***********************************************
		// cShowCJRRVisitLinkWindow.NewRecord
		// ***********************************************
		private static IModule NewRecord(ICoreController coreController, eModuleID moduleID) {
			// cModuleCreate builds a fresh module and cRecordNew starts a new record in it, so the
			// fillers write into blank fields.
			IModule result = cModuleCreate.Execute(coreController, moduleID);
			cRecordNew.Execute(coreController, result, false, 0L, 0L, 0L);
			return result;
		}

		// ***********************************************
		// cShowCJRRVisitLinkWindow.FillFieldValues
		// ***********************************************
		private static void FillFieldValues(ICoreController coreController, IModule module, cCJRR_Record cjrrRecord) {
			// A skip record is neither changed nor verified nor saved.
			if (cjrrRecord.Action == eCJRR_Action.skip) return;
			// Each filler returns at once unless CJRR_ModuleID is its own module ID, so at most
			// one of them writes fields. A record whose module ID is neither one still reaches
			// verify and save with no field changed.
			FillFieldValuesHip(coreController, module, cjrrRecord);
			FillFieldValuesKnee(coreController, module, cjrrRecord);
			// Verification runs at Save level with messages suppressed; its outcome is not
			// checked, so the save below always follows.
			cRecordVerify.Execute(module, eVerifyLevel.Save, eShowMessageStatus.No);
			cRecordSave.Execute(module);
		}

		// ***********************************************
		// cShowCJRRVisitLinkWindow.FillFieldValuesHip
		// ***********************************************
		static private void FillFieldValuesHip(ICoreController coreController, IModule module, cCJRR_Record cjrrRecord) {
			if (cjrrRecord.Action == eCJRR_Action.skip) return;
			if (cjrrRecord.CJRR_ModuleID != eModuleID.CurrentCJRRH) return;
			// These four identification fields are overwritten on every pass, each record value
			// turned into text and stored as element 1's System value.
			module.Fields["FK40014"].FieldElements[1][eFieldValueKey.System] = cjrrRecord.AbstractRecordID.ToString();
			module.Fields["FK40017"].FieldElements[1][eFieldValueKey.System] = cjrrRecord.AbstractInstitutionNumber.ToString();
			module.Fields["FK40015"].FieldElements[1][eFieldValueKey.System] = cjrrRecord.MainDiagnosisCode.ToString();
			module.Fields["FK40016"].FieldElements[1][eFieldValueKey.System] = cjrrRecord.InterventionCode.ToString();
			// Only the exact text "1" in FK40205 stops here, after the four writes above; "01" or
			// an empty value carries on to the fill rules below.
			if (module.Fields["FK40205"].FieldElements[1][eFieldValueKey.System] == "1") return;
			// Filled only when the current value parses to 0 and HospitalID is positive. For
			// example, current "0" with HospitalID 12 becomes "12"; with HospitalID 0 the field
			// stays "0".
			if (cCommonMethods.ParseLong(module.Fields["FK40013"].FieldElements[1][eFieldValueKey.System]) == 0 && cjrrRecord.HospitalID > 0) {
				module.Fields["FK40013"].FieldElements[1][eFieldValueKey.System] = cjrrRecord.HospitalID.ToString();
			}
			// PatientID is always overwritten once the FK40205 check has been passed.
			module.Fields["FK40121"].FieldElements[1][eFieldValueKey.System] = cjrrRecord.PatientID.ToString();
			// From here on, fields follow a fill-if-missing rule: numeric codes when the current
			// value parses to 0, dates and times when IsDate or IsTime rejects the current value,
			// and text when it is empty. A value already present is kept.
			if (cCommonMethods.ParseLong(module.Fields["FK40120"].FieldElements[1][eFieldValueKey.System]) == 0) {
				module.Fields["FK40120"].FieldElements[1][eFieldValueKey.System] = cjrrRecord.InstitutionNumber.ToString();
			}
			if (!cCommonMethods.IsDate(module.Fields["FK40018"].FieldElements[1][eFieldValueKey.System])) {
				// Date and time strings are copied from the record as they are, with no conversion
				// or check of their own.
				module.Fields["FK40018"].FieldElements[1][eFieldValueKey.System] = cjrrRecord.AdmitDate;
			}
			if (!cCommonMethods.IsTime(module.Fields["FK40019"].FieldElements[1][eFieldValueKey.System])) {
				module.Fields["FK40019"].FieldElements[1][eFieldValueKey.System] = cjrrRecord.AdmitTime;
			}
			if (!cCommonMethods.IsDate(module.Fields["FK40020"].FieldElements[1][eFieldValueKey.System])) {
				module.Fields["FK40020"].FieldElements[1][eFieldValueKey.System] = cjrrRecord.DischargeDate;
			}
			if (!cCommonMethods.IsTime(module.Fields["FK40021"].FieldElements[1][eFieldValueKey.System])) {
				module.Fields["FK40021"].FieldElements[1][eFieldValueKey.System] = cjrrRecord.DischargeTime;
			}
			// The name fields count as missing only when their length is 0, so a value made only
			// of spaces is kept.
			if (module.Fields["FK40113"].FieldElements[1][eFieldValueKey.System].Length == 0) {
				module.Fields["FK40113"].FieldElements[1][eFieldValueKey.System] = cjrrRecord.MaidenName;
			}
			if (module.Fields["FK40112"].FieldElements[1][eFieldValueKey.System].Length == 0) {
				module.Fields["FK40112"].FieldElements[1][eFieldValueKey.System] = cjrrRecord.LastName;
			}
			if (module.Fields["FK40111"].FieldElements[1][eFieldValueKey.System].Length == 0) {
				module.Fields["FK40111"].FieldElements[1][eFieldValueKey.System] = cjrrRecord.MiddleName;
			}
			if (module.Fields["FK40110"].FieldElements[1][eFieldValueKey.System].Length == 0) {
				module.Fields["FK40110"].FieldElements[1][eFieldValueKey.System] = cjrrRecord.FirstName;
			}
			if (module.Fields["FK40119"].FieldElements[1][eFieldValueKey.System].Length == 0) {
				module.Fields["FK40119"].FieldElements[1][eFieldValueKey.System] = cjrrRecord.PostalCode;
			}
			if (cCommonMethods.ParseLong(module.Fields["FK40118"].FieldElements[1][eFieldValueKey.System]) == 0) {
				module.Fields["FK40118"].FieldElements[1][eFieldValueKey.System] = cjrrRecord.GenderCode.ToString();
			}
			if (!cCommonMethods.IsDate(module.Fields["FK40117"].FieldElements[1][eFieldValueKey.System])) {
				module.Fields["FK40117"].FieldElements[1][eFieldValueKey.System] = cjrrRecord.BirthDate;
			}
			// An FK40115 value of exactly "0" or "1" is treated as holding no number, and all
			// three health care fields are overwritten together. For example, "1" is replaced by
			// HealthCareNumber even though it is not empty.
			if (module.Fields["FK40115"].FieldElements[1][eFieldValueKey.System] == "0" || module.Fields["FK40115"].FieldElements[1][eFieldValueKey.System] == "1") {
				module.Fields["FK40115"].FieldElements[1][eFieldValueKey.System] = cjrrRecord.HealthCareNumber;
				module.Fields["FK40116"].FieldElements[1][eFieldValueKey.System] = cjrrRecord.HealthCareVersion;
				module.Fields["FK40114"].FieldElements[1][eFieldValueKey.System] = cjrrRecord.HealthCareProvinceCode.ToString();
			} else {
				// With any other value, each of the three is filled on its own only if missing.
				// For example, "A123" in FK40115 is kept while an empty FK40116 is still filled.
				if (module.Fields["FK40115"].FieldElements[1][eFieldValueKey.System].Length == 0) {
					module.Fields["FK40115"].FieldElements[1][eFieldValueKey.System] = cjrrRecord.HealthCareNumber;
				}
				if (module.Fields["FK40116"].FieldElements[1][eFieldValueKey.System].Length == 0) {
					module.Fields["FK40116"].FieldElements[1][eFieldValueKey.System] = cjrrRecord.HealthCareVersion;
				}
				if (cCommonMethods.ParseLong(module.Fields["FK40114"].FieldElements[1][eFieldValueKey.System]) == 0) {
					module.Fields["FK40114"].FieldElements[1][eFieldValueKey.System] = cjrrRecord.HealthCareProvinceCode.ToString();
				}
			}
			if (!cCommonMethods.IsDate(module.Fields["FK40122"].FieldElements[1][eFieldValueKey.System])) {
				module.Fields["FK40122"].FieldElements[1][eFieldValueKey.System] = cjrrRecord.InterventionDate;
			}
			// The replacement type, side and provider codes below use the parses-to-0 test, so a
			// nonzero code already entered is never replaced.
			if (cCommonMethods.ParseLong(module.Fields["FK40124"].FieldElements[1][eFieldValueKey.System]) == 0) {
				module.Fields["FK40124"].FieldElements[1][eFieldValueKey.System] = cjrrRecord.ReplacementTypeCode.ToString();
			}
			if (cCommonMethods.ParseLong(module.Fields["FK40123"].FieldElements[1][eFieldValueKey.System]) == 0) {
				module.Fields["FK40123"].FieldElements[1][eFieldValueKey.System] = cjrrRecord.SideLocationCode.ToString();
			}
			if (cCommonMethods.ParseLong(module.Fields["FK40106"].FieldElements[1][eFieldValueKey.System]) == 0) {
				module.Fields["FK40106"].FieldElements[1][eFieldValueKey.System] = cjrrRecord.InterventionProvider.ToString();
			}
		}

		// ***********************************************
		// cShowCJRRVisitLinkWindow.FillFieldValuesKnee
		// ***********************************************
		static private void FillFieldValuesKnee(ICoreController coreController, IModule module, cCJRR_Record cjrrRecord) {
			// Runs the same steps as FillFieldValuesHip on the FK50 fields, and only for
			// CurrentCJRRK records; a change to one rule set needs the same change in the other.
			if (cjrrRecord.Action == eCJRR_Action.skip) return;
			if (cjrrRecord.CJRR_ModuleID != eModuleID.CurrentCJRRK) return;
			module.Fields["FK50014"].FieldElements[1][eFieldValueKey.System] = cjrrRecord.AbstractRecordID.ToString();
			module.Fields["FK50017"].FieldElements[1][eFieldValueKey.System] = cjrrRecord.AbstractInstitutionNumber.ToString();
			module.Fields["FK50015"].FieldElements[1][eFieldValueKey.System] = cjrrRecord.MainDiagnosisCode.ToString();
			module.Fields["FK50016"].FieldElements[1][eFieldValueKey.System] = cjrrRecord.InterventionCode.ToString();
			// As in the Hip filler, an exact "1" in FK50205 leaves everything after the four
			// identification writes unchanged.
			if (module.Fields["FK50205"].FieldElements[1][eFieldValueKey.System] == "1") return;
			// Same rule as the Hip filler: current value parses to 0 and HospitalID is greater
			// than 0.
			if (cCommonMethods.ParseLong(module.Fields["FK50013"].FieldElements[1][eFieldValueKey.System]) == 0 && cjrrRecord.HospitalID > 0) {
				module.Fields["FK50013"].FieldElements[1][eFieldValueKey.System] = cjrrRecord.HospitalID.ToString();
			}
			module.Fields["FK50121"].FieldElements[1][eFieldValueKey.System] = cjrrRecord.PatientID.ToString();
			if (cCommonMethods.ParseLong(module.Fields["FK50120"].FieldElements[1][eFieldValueKey.System]) == 0) {
				module.Fields["FK50120"].FieldElements[1][eFieldValueKey.System] = cjrrRecord.InstitutionNumber.ToString();
			}
			if (!cCommonMethods.IsDate(module.Fields["FK50018"].FieldElements[1][eFieldValueKey.System])) {
				module.Fields["FK50018"].FieldElements[1][eFieldValueKey.System] = cjrrRecord.AdmitDate;
			}
			if (!cCommonMethods.IsTime(module.Fields["FK50019"].FieldElements[1][eFieldValueKey.System])) {
				module.Fields["FK50019"].FieldElements[1][eFieldValueKey.System] = cjrrRecord.AdmitTime;
			}
			if (!cCommonMethods.IsDate(module.Fields["FK50020"].FieldElements[1][eFieldValueKey.System])) {
				module.Fields["FK50020"].FieldElements[1][eFieldValueKey.System] = cjrrRecord.DischargeDate;
			}
			if (!cCommonMethods.IsTime(module.Fields["FK50021"].FieldElements[1][eFieldValueKey.System])) {
				module.Fields["FK50021"].FieldElements[1][eFieldValueKey.System] = cjrrRecord.DischargeTime;
			}
			if (module.Fields["FK50113"].FieldElements[1][eFieldValueKey.System].Length == 0) {
				module.Fields["FK50113"].FieldElements[1][eFieldValueKey.System] = cjrrRecord.MaidenName;
			}
			if (module.Fields["FK50112"].FieldElements[1][eFieldValueKey.System].Length == 0) {
				module.Fields["FK50112"].FieldElements[1][eFieldValueKey.System] = cjrrRecord.LastName;
			}
			if (module.Fields["FK50111"].FieldElements[1][eFieldValueKey.System].Length == 0) {
				module.Fields["FK50111"].FieldElements[1][eFieldValueKey.System] = cjrrRecord.MiddleName;
			}
			if (module.Fields["FK50110"].FieldElements[1][eFieldValueKey.System].Length == 0) {
				module.Fields["FK50110"].FieldElements[1][eFieldValueKey.System] = cjrrRecord.FirstName;
			}
			if (module.Fields["FK50119"].FieldElements[1][eFieldValueKey.System].Length == 0) {
				module.Fields["FK50119"].FieldElements[1][eFieldValueKey.System] = cjrrRecord.PostalCode;
			}
			if (cCommonMethods.ParseLong(module.Fields["FK50118"].FieldElements[1][eFieldValueKey.System]) == 0) {
				module.Fields["FK50118"].FieldElements[1][eFieldValueKey.System] = cjrrRecord.GenderCode.ToString();
			}
			if (!cCommonMethods.IsDate(module.Fields["FK50117"].FieldElements[1][eFieldValueKey.System])) {
				module.Fields["FK50117"].FieldElements[1][eFieldValueKey.System] = cjrrRecord.BirthDate;
			}
			// The same "0" or "1" rule: all three health care fields are overwritten together, and
			// otherwise each is filled only if missing.
			if (module.Fields["FK50115"].FieldElements[1][eFieldValueKey.System] == "0" || module.Fields["FK50115"].FieldElements[1][eFieldValueKey.System] == "1") {
				module.Fields["FK50115"].FieldElements[1][eFieldValueKey.System] = cjrrRecord.HealthCareNumber;
				module.Fields["FK50116"].FieldElements[1][eFieldValueKey.System] = cjrrRecord.HealthCareVersion;
				module.Fields["FK50114"].FieldElements[1][eFieldValueKey.System] = cjrrRecord.HealthCareProvinceCode.ToString();
			} else {
				if (module.Fields["FK50115"].FieldElements[1][eFieldValueKey.System].Length == 0) {
					module.Fields["FK50115"].FieldElements[1][eFieldValueKey.System] = cjrrRecord.HealthCareNumber;
				}
				if (module.Fields["FK50116"].FieldElements[1][eFieldValueKey.System].Length == 0) {
					module.Fields["FK50116"].FieldElements[1][eFieldValueKey.System] = cjrrRecord.HealthCareVersion;
				}
				if (cCommonMethods.ParseLong(module.Fields["FK50114"].FieldElements[1][eFieldValueKey.System]) == 0) {
					module.Fields["FK50114"].FieldElements[1][eFieldValueKey.System] = cjrrRecord.HealthCareProvinceCode.ToString();
				}
			}
			if (!cCommonMethods.IsDate(module.Fields["FK50122"].FieldElements[1][eFieldValueKey.System])) {
				module.Fields["FK50122"].FieldElements[1][eFieldValueKey.System] = cjrrRecord.InterventionDate;
			}
			if (cCommonMethods.ParseLong(module.Fields["FK50124"].FieldElements[1][eFieldValueKey.System]) == 0) {
				module.Fields["FK50124"].FieldElements[1][eFieldValueKey.System] = cjrrRecord.ReplacementTypeCode.ToString();
			}
			if (cCommonMethods.ParseLong(module.Fields["FK50123"].FieldElements[1][eFieldValueKey.System]) == 0) {
				module.Fields["FK50123"].FieldElements[1][eFieldValueKey.System] = cjrrRecord.SideLocationCode.ToString();
			}
			// The last fill-if-zero field; InterventionProvider is stored as its ToString text.
			if (cCommonMethods.ParseLong(module.Fields["FK50106"].FieldElements[1][eFieldValueKey.System]) == 0) {
				module.Fields["FK50106"].FieldElements[1][eFieldValueKey.System] = cjrrRecord.InterventionProvider.ToString();
			}
		}
	}
}
