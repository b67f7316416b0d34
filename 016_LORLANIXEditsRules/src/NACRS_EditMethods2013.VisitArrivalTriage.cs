/*
 * Implements one group of per-field record edits for arrival, triage, ambulance, residence and
 * visit fields, each exposed as an override keyed by its edit number. Every method runs the same
 * shape of check: it tests the module level and/or care group and then the ValidateValue of the
 * fields involved, and when all conditions hold it calls messages.Create with the edit code and
 * the fields to blame, then returns. Any other path falls through to AddNotApplicableMessageKey
 * with the same code, so each call records exactly one outcome for its code. The methods share no
 * state beyond the IMessages instance passed in, and none depends on another having run first.
 * Format and date arithmetic are delegated to cCommonMethods.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using System.Collections.Generic;

namespace LORLANIX.EditsRules
{
	public partial class NACRS_EditMethods2013 : NACRS_EditMethodsBase {
		/// <summary>
		/// Requires a sequence number whenever a registration number is present, except at module
		/// level "CLT"; a blank registration number makes the edit not applicable.
		/// </summary>
		public override void AmbulatoryRegistrationEncounterSequenceNumber_1201(IMessages messages, string ambulatoryModuleLevel, IFieldEdit registrationEncounterSequenceNumber, IFieldEdit ambulatoryRegistrationNumber) {
			if (ambulatoryModuleLevel != "CLT")
				if (ambulatoryRegistrationNumber.ValidateValue.Length != 0)
					if (registrationEncounterSequenceNumber.ValidateValue.Length == 0){
						messages.Create("1201", ambulatoryRegistrationNumber, registrationEncounterSequenceNumber);
						return;
					}
			messages.AddNotApplicableMessageKey("1201");
		}

		public override void AmbulatoryRegistrationEncounterSequenceNumber_1202(IMessages messages, string ambulatoryModuleLevel, IFieldEdit registrationEncounterSequenceNumber) {
			// A blank value skips the range test, so emptiness is left to other edits.
			if (registrationEncounterSequenceNumber.ValidateValue.Length > 0) {
				// val stays 0 when the text fails IsNumber, so any non-numeric entry lands below
				// the lower bound and is reported.
				int val = 0;
				if (cCommonMethods.IsNumber(registrationEncounterSequenceNumber.ValidateValue)) {
					val = cCommonMethods.ParseInteger(registrationEncounterSequenceNumber.ValidateValue);
				}
				// Worked values: "5" passes, "0" and "1000" are reported, and "abc" becomes 0 and
				// is reported.
				if ((val < 1) || (val > 999)) {
					messages.Create("1202", registrationEncounterSequenceNumber);
					return;
				}
			}
			messages.AddNotApplicableMessageKey("1202");
		}

		public override void VisitMISFunctionalCentreAccountCode_1301(IMessages messages, string ambulatoryModuleLevel, IFieldEdit visitMISFunctionalCentreAccountCode) {
			// No module-level condition is tested, so a blank account code is reported at every
			// level.
			if (visitMISFunctionalCentreAccountCode.ValidateValue.Length == 0) {
				messages.Create("1301", visitMISFunctionalCentreAccountCode);
				return;
			}
			messages.AddNotApplicableMessageKey("1301");
		}

		public override void VisitMISFunctionalCentreAccountCode_1305(IMessages messages, string ambulatoryModuleLevel, string ambulatoryCareGroup, IFieldEdit visitMISFunctionalCentreAccountCode, IFieldEdit visitDisposition) {
			// The disposition is matched as the exact string "03", so "3" would not trigger this
			// edit.
			if ((visitDisposition.ValidateValue == "03") && (ambulatoryCareGroup != "ED")) {
				messages.Create("1305", visitMISFunctionalCentreAccountCode, visitDisposition);
				return;
			}
			messages.AddNotApplicableMessageKey("1305");
		}

		public override void AdmitViaAmbulance_1402(IMessages messages, string ambulatoryModuleLevel, IFieldEdit admitViaAmbulance) {
			// HashSet<string> with the default comparer is case-sensitive, so lowercase "a" is
			// rejected here as well as by 1403.
			HashSet<string> h = new HashSet<string> { "A", "G", "C", "N" };
			// An empty value is accepted by this edit.
			if (admitViaAmbulance.ValidateValue.Length > 0)
				if (!h.Contains(admitViaAmbulance.ValidateValue)){
					messages.Create("1402", admitViaAmbulance);
					return;
				}
			messages.AddNotApplicableMessageKey("1402");
		}

		public override void AdmitViaAmbulance_1403(IMessages messages, string ambulatoryModuleLevel, IFieldEdit admitViaAmbulance) {
			// Scans one character at a time; an empty value never enters the loop and is not
			// applicable, and non-letters such as digits are ignored. Example: "aB" reports on its
			// first character.
			for (int i = 0; i < admitViaAmbulance.ValidateValue.Length; i++)
				if (cCommonMethods.IsAlpha(admitViaAmbulance.ValidateValue.Substring(i, 1)))
					if (!cCommonMethods.IsUpperCase(admitViaAmbulance.ValidateValue.Substring(i, 1))){
						messages.Create("1403", admitViaAmbulance);
						return;
					}
			messages.AddNotApplicableMessageKey("1403");
		}

		public override void AdmitViaAmbulance_1404(IMessages messages, string ambulatoryModuleLevel, IFieldEdit admitViaAmbulance, IFieldEdit ambulanceCallNumber) {
			// Mirrors 1201: an ambulance call number with no admit-via-ambulance value is reported
			// unless the level is "CLT".
			if (ambulatoryModuleLevel != "CLT")
				if (ambulanceCallNumber.ValidateValue.Length != 0)
					if (admitViaAmbulance.ValidateValue.Length == 0){
						messages.Create("1404", admitViaAmbulance, ambulanceCallNumber);
						return;
					}
			messages.AddNotApplicableMessageKey("1404");
		}

		public override void AmbulanceCallNumber_1505(IMessages messages, string ambulatoryModuleLevel, IFieldEdit ambulanceCallNumber) {
			// Levels "ED1" and "ED2" are exempt; for any other level a space anywhere in the
			// value, as in "12 34", is reported.
			if (ambulatoryModuleLevel != "ED1")
				if (ambulatoryModuleLevel != "ED2")
					if (ambulanceCallNumber.ValidateValue.Length != 0)
						if (ambulanceCallNumber.ValidateValue.Contains(" ")){
							messages.Create("1505", ambulanceCallNumber);
							return;
						}
			messages.AddNotApplicableMessageKey("1505");
		}

		public override void AmbulanceCallNumber_1506(IMessages messages, string ambulatoryModuleLevel, IFieldEdit ambulanceCallNumber) {
			// Same per-character lowercase scan as 1403, applied to the call number and skipped
			// for "ED1" and "ED2".
			if (ambulatoryModuleLevel != "ED1")
				if (ambulatoryModuleLevel != "ED2") {
					for (int i = 0; i < ambulanceCallNumber.ValidateValue.Length; i++)
						if (cCommonMethods.IsAlpha(ambulanceCallNumber.ValidateValue.Substring(i, 1)))
							if (!cCommonMethods.IsUpperCase(ambulanceCallNumber.ValidateValue.Substring(i, 1))){
								messages.Create("1506", ambulanceCallNumber);
								return;
							}
				}
			messages.AddNotApplicableMessageKey("1506");
		}

		public override void LivingArrangements_1602(IMessages messages, string ambulatoryModuleLevel, IFieldEdit livingArrangements) {
			// Only the single-character codes "1" through "6" are accepted; a blank value passes,
			// and the check is skipped for "ED1" and "ED2".
			HashSet<string> h = new HashSet<string> { "1", "2", "3", "4", "5", "6" };
			if (ambulatoryModuleLevel != "ED1")
				if (ambulatoryModuleLevel != "ED2")
					if (livingArrangements.ValidateValue.Length > 0)
						if (!h.Contains(livingArrangements.ValidateValue)){
							messages.Create("1602", livingArrangements);
							return;
						}
			messages.AddNotApplicableMessageKey("1602");
		}

		public override void ResidenceType_1702(IMessages messages, string ambulatoryModuleLevel, IFieldEdit residenceType) {
			// Accepts "1" through "4" only; a blank value passes, and "ED1" and "ED2" are exempt.
			HashSet<string> h = new HashSet<string> { "1", "2", "3", "4" };
			if (ambulatoryModuleLevel != "ED1")
				if (ambulatoryModuleLevel != "ED2")
					if (residenceType.ValidateValue.Length > 0)
						if (!h.Contains(residenceType.ValidateValue)){
							messages.Create("1702", residenceType);
							return;
						}
			messages.AddNotApplicableMessageKey("1702");
		}

		public override void ResidenceType_1705(IMessages messages, string ambulatoryModuleLevel, IFieldEdit residenceType, IFieldEdit postalCode) {
			// When residence type is "3", the postal code must be exactly "XX"; any other value,
			// blank included, is reported against the residence type only.
			if (ambulatoryModuleLevel != "ED1")
				if (ambulatoryModuleLevel != "ED2")
					if (residenceType.ValidateValue == "3")
						if (postalCode.ValidateValue != "XX"){
							messages.Create("1705", residenceType);
							return;
						}
			messages.AddNotApplicableMessageKey("1705");
		}

		public override void AmbulatoryVisitStatus_1902(IMessages messages, string ambulatoryModuleLevel, IFieldEdit ambulatoryVisitStatus) {
			// Accepts "1", "2", "3" or "9"; blank passes, and "ED1" and "ED2" are exempt.
			HashSet<string> h = new HashSet<string> { "1", "2", "3", "9" };
			if (ambulatoryModuleLevel != "ED1")
				if (ambulatoryModuleLevel != "ED2")
					if (ambulatoryVisitStatus.ValidateValue.Length > 0)
						if (!h.Contains(ambulatoryVisitStatus.ValidateValue)){
							messages.Create("1902", ambulatoryVisitStatus);
							return;
						}
			messages.AddNotApplicableMessageKey("1902");
		}

		public override void ModeofVisitContact_2001(IMessages messages, string ambulatoryModuleLevel, IFieldEdit modeofVisitContact) {
			// Mode of visit is required only at level "ED3"; every other level gets
			// not-applicable.
			if (ambulatoryModuleLevel == "ED3")
				if (modeofVisitContact.ValidateValue.Length == 0){
					messages.Create("2001", modeofVisitContact);
					return;
				}
			messages.AddNotApplicableMessageKey("2001");
		}

		public override void ModeofVisitContact_2002(IMessages messages, string ambulatoryModuleLevel, IFieldEdit modeofVisitContact) {
			HashSet<string> h = new HashSet<string> { "1", "2", "3", "4", "5", "6","7" };
			// This check has no emptiness guard, so a blank value is not in the set and is
			// reported at every level other than "ED1" and "ED2".
			if (ambulatoryModuleLevel != "ED1")
				if (ambulatoryModuleLevel != "ED2")
						if (!h.Contains(modeofVisitContact.ValidateValue)){
							messages.Create("2002", modeofVisitContact);
							return;
						}
			messages.AddNotApplicableMessageKey("2002");
		}
		public override void HighestLevelofEducation_2102(IMessages messages, string ambulatoryModuleLevel, IFieldEdit highestLevelofEducation) {
			// No module-level condition applies; a blank value passes, and any other value must be
			// one of "1" through "8".
			HashSet<string> h = new HashSet<string> { "1", "2", "3", "4","5","6","7","8" };
			if (highestLevelofEducation.ValidateValue.Length > 0)
				if (!h.Contains(highestLevelofEducation.ValidateValue)){
					 messages.Create("2102", highestLevelofEducation);
					return;
				}
			messages.AddNotApplicableMessageKey("2102");
		}

		public override void ArrivalDate_2201(IMessages messages, string ambulatoryModuleLevel, IFieldEdit arrivalDate, IFieldEdit arrivalTime) {
			// Levels "DS", "CL" and "CLT" are exempt. A valid arrival time paired with an arrival
			// date that fails IsDate, including a blank one, is reported against both fields.
			if (ambulatoryModuleLevel != "DS")
				if (ambulatoryModuleLevel != "CL")
					if (ambulatoryModuleLevel != "CLT")
						if (cCommonMethods.IsTime(arrivalTime.ValidateValue))
							if (!cCommonMethods.IsDate(arrivalDate.ValidateValue)){
								messages.Create("2201", arrivalDate, arrivalTime);
								return;
							}
			messages.AddNotApplicableMessageKey("2201");
		}

		public override void ArrivalDate_2202(IMessages messages, string ambulatoryModuleLevel, IFieldEdit arrivalDate) {
			// A blank date is left alone; a non-blank date that fails IsDate is reported.
			if (ambulatoryModuleLevel != "DS")
				if (ambulatoryModuleLevel != "CL")
					if (ambulatoryModuleLevel != "CLT")
						if (arrivalDate.ValidateValue.Length > 0)
							if (!cCommonMethods.IsDate(arrivalDate.ValidateValue)){
								messages.Create("2202", arrivalDate);
								return;
							}
			messages.AddNotApplicableMessageKey("2202");
		}

		public override void ArrivalDate_2203(IMessages messages, string ambulatoryModuleLevel, IFieldEdit arrivalDate, IFieldEdit arrivalTime, IFieldEdit registrationDate, IFieldEdit registrationTime) {
			// All four values must be valid before they are compared; if any is invalid the edit
			// is not applicable and no module level is exempt.
			if (cCommonMethods.IsDate(arrivalDate.ValidateValue))
				if (cCommonMethods.IsTime(arrivalTime.ValidateValue))
					if (cCommonMethods.IsDate(registrationDate.ValidateValue))
						if (cCommonMethods.IsTime(registrationTime.ValidateValue))
							if (cCommonMethods.DateDiffHours(arrivalDate.ValidateValue + " " + arrivalTime.ValidateValue, registrationDate.ValidateValue + " " + registrationTime.ValidateValue) > 24){
								messages.Create("2203", arrivalDate, arrivalTime, registrationDate, registrationTime);
								return;
							}
			messages.AddNotApplicableMessageKey("2203");
		}

		public override void ArrivalDate_2205(IMessages messages, string ambulatoryModuleLevel, IFieldEdit arrivalDate, IFieldEdit arrivalTime, IFieldEdit registrationDate, IFieldEdit registrationTime) {
			// Same four-way validity gate as 2203, with no module-level exemption.
			if (cCommonMethods.IsDate(arrivalDate.ValidateValue))
				if (cCommonMethods.IsTime(arrivalTime.ValidateValue))
					if (cCommonMethods.IsDate(registrationDate.ValidateValue))
						if (cCommonMethods.IsTime(registrationTime.ValidateValue)) 
							if (cCommonMethods.DateDiffCompare(arrivalDate.ValidateValue + " " + arrivalTime.ValidateValue, registrationDate.ValidateValue + " " + registrationTime.ValidateValue) < 0){
								messages.Create("2205", arrivalDate, arrivalTime, registrationDate, registrationTime);
								return;
							}
			messages.AddNotApplicableMessageKey("2205");
		}

		public override void ArrivalDate_2206(IMessages messages, string ambulatoryModuleLevel, IFieldEdit arrivalDate, IFieldEdit arrivalTime, IFieldEdit triageDate, IFieldEdit triageTime) {
			// skip and nodata are the same gates the sibling methods write as nested ifs: the
			// exempt levels, and any of the four values failing date or time validation.
			bool skip = ambulatoryModuleLevel == "DS" || ambulatoryModuleLevel == "CL" || ambulatoryModuleLevel == "CLT";
			bool nodata = (!cCommonMethods.IsDate(arrivalDate.ValidateValue) || !cCommonMethods.IsTime(arrivalTime.ValidateValue) || !cCommonMethods.IsDate(triageDate.ValidateValue) || !cCommonMethods.IsTime(triageTime.ValidateValue));
			if (!skip && !nodata)
					if (cCommonMethods.DateDiffCompare(arrivalDate.ValidateValue + " " + arrivalTime.ValidateValue, triageDate.ValidateValue + " " + triageTime.ValidateValue) < 0){
						messages.Create("2206", arrivalDate, arrivalTime, triageDate, triageTime);
						return;
					}
			messages.AddNotApplicableMessageKey("2206");
		}

		public override void ArrivalDate_2208(IMessages messages, string ambulatoryModuleLevel, IFieldEdit arrivalDate, IFieldEdit arrivalTime, IFieldEdit registrationDate, IFieldEdit registrationTime) {
			// This date-only comparison runs only when both times fail IsTime. When both times are
			// valid, 2205 covers the pair; a mix of one valid and one invalid time is compared by
			// neither edit.
			if (cCommonMethods.IsDate(arrivalDate.ValidateValue))
				if (!cCommonMethods.IsTime(arrivalTime.ValidateValue))
					if (cCommonMethods.IsDate(registrationDate.ValidateValue))
						if (!cCommonMethods.IsTime(registrationTime.ValidateValue))
							if (cCommonMethods.DateDiffCompare(arrivalDate.ValidateValue, registrationDate.ValidateValue) < 0){
								messages.Create("2208", arrivalDate, registrationDate);
								return;
							}
			messages.AddNotApplicableMessageKey("2208");
		}

		public override void ArrivalDate_2210(IMessages messages, string ambulatoryModuleLevel, IFieldEdit arrivalDate, IFieldEdit arrivalTime, IFieldEdit triageDate, IFieldEdit triageTime) {
			bool skip = ambulatoryModuleLevel == "DS" || ambulatoryModuleLevel == "CL" || ambulatoryModuleLevel == "CLT";
			// Unlike 2208, this edit compares dates whenever at least one time is invalid, because
			// hastimes is true only when both times pass IsTime.
			bool nodata = (!cCommonMethods.IsDate(arrivalDate.ValidateValue) || !cCommonMethods.IsDate(triageDate.ValidateValue));
			// When both times are valid, the date-time comparison in 2206 applies instead, so this
			// method reports not-applicable.
			bool hastimes = cCommonMethods.IsTime(arrivalTime.ValidateValue) && cCommonMethods.IsTime(triageTime.ValidateValue);
			if (!skip)
				if (!nodata)
					if (!hastimes)
					if (cCommonMethods.DateDiffCompare(arrivalDate.ValidateValue, triageDate.ValidateValue) < 0){
						messages.Create("2210", arrivalDate, triageDate);
						return;
					}
			messages.AddNotApplicableMessageKey("2210");
		}

		public override void ArrivalTime_2301(IMessages messages, string ambulatoryModuleLevel, IFieldEdit arrivalTime, IFieldEdit arrivalDate) {
			// The counterpart of 2201: a valid arrival date with an invalid or blank arrival time
			// is reported, except at "DS", "CL" and "CLT".
			if (ambulatoryModuleLevel != "DS")
				if (ambulatoryModuleLevel != "CL")
					if (ambulatoryModuleLevel != "CLT")
						if (cCommonMethods.IsDate(arrivalDate.ValidateValue))
							if (!cCommonMethods.IsTime(arrivalTime.ValidateValue)){
								messages.Create("2301", arrivalTime, arrivalDate);
								return;
							}
			messages.AddNotApplicableMessageKey("2301");
		}

		public override void ArrivalTime_2302(IMessages messages, string ambulatoryModuleLevel, IFieldEdit arrivalTime) {
			// A blank time is allowed; a non-blank time that fails IsTime is reported.
			if (ambulatoryModuleLevel != "DS")
				if (ambulatoryModuleLevel != "CL")
					if (ambulatoryModuleLevel != "CLT")
					if (arrivalTime.ValidateValue.Length > 0)
							if (!cCommonMethods.IsTime(arrivalTime.ValidateValue)){
								messages.Create("2302", arrivalTime);
								return;
							}
			messages.AddNotApplicableMessageKey("2302");
		}

		public override void TriageDate_2401(IMessages messages, string ambulatoryModuleLevel, IFieldEdit triageDate, IFieldEdit EDVisitIndicator, IFieldEdit VisitDisposition) {
			if (ambulatoryModuleLevel != "DS")
				if (ambulatoryModuleLevel != "CL")
					if(ambulatoryModuleLevel != "CLT") {
						// The disposition is parsed as an integer, so "02" and "2" both give 2,
						// and 2 is outside the set that demands a triage date.
						int dispoCode = cCommonMethods.ParseInteger(VisitDisposition.ValidateValue);
						if (EDVisitIndicator.ValidateValue == "1") {
							// Dispositions that require a triage date are 1 and 3 through 15
							// inclusive. For example, "10" with indicator "1" and a blank triage
							// date is reported.
							if ((dispoCode == 1) || ((dispoCode >= 3) && (dispoCode <= 15))) {
								if (triageDate.ValidateValue.Length == 0){
									messages.Create("2401", triageDate, EDVisitIndicator, VisitDisposition);
									return;
								}
							}
						}
					}
			messages.AddNotApplicableMessageKey("2401");
		}

		public override void TriageDate_2402(IMessages messages, string ambulatoryModuleLevel, IFieldEdit triageDate) {
			if (ambulatoryModuleLevel != "DS")
				if (ambulatoryModuleLevel != "CL")
					if (ambulatoryModuleLevel != "CLT")
						if (triageDate.ValidateValue.Length > 0)
							if (!cCommonMethods.IsDate(triageDate.ValidateValue)){
								messages.Create("2402", triageDate);
								return;
							}
			messages.AddNotApplicableMessageKey("2402");
		}

		public override void TriageDate_2403(IMessages messages, string ambulatoryModuleLevel, IFieldEdit triageDate, IFieldEdit EDVisitIndicator) {
			// Indicator "0" forbids a triage date; any non-blank date is reported, whether or not
			// it is valid.
			if (ambulatoryModuleLevel != "DS")
				if (ambulatoryModuleLevel != "CL")
					if (ambulatoryModuleLevel != "CLT")
						if (EDVisitIndicator.ValidateValue == "0")
							if (triageDate.ValidateValue.Length != 0){
								messages.Create("2403", triageDate, EDVisitIndicator);
								return;
							}
			messages.AddNotApplicableMessageKey("2403");
		}

		public override void TriageDate_2404(IMessages messages, string ambulatoryModuleLevel, IFieldEdit triageDate, IFieldEdit triageTime, IFieldEdit registrationDate, IFieldEdit registrationTime) {
			// The triage time, registration date and registration time must pass their format
			// checks, and the triage date is used as it stands when the date-time string is built.
			if (ambulatoryModuleLevel != "DS")
				if (ambulatoryModuleLevel != "CL")
					if (ambulatoryModuleLevel != "CLT")
						if (cCommonMethods.IsTime(triageTime.ValidateValue))
							if (cCommonMethods.IsDate(registrationDate.ValidateValue))
								if (cCommonMethods.IsTime(registrationTime.ValidateValue))
									if (cCommonMethods.DateDiffHours(triageDate.ValidateValue + " " + triageTime.ValidateValue, registrationDate.ValidateValue + " " + registrationTime.ValidateValue) > 24){
										messages.Create("2404", triageDate, triageTime, registrationDate, registrationTime);
										return;
									}
			messages.AddNotApplicableMessageKey("2404");
		}

		public override void TriageDate_2405(IMessages messages, string ambulatoryModuleLevel, IFieldEdit triageDate, IFieldEdit triageTime, IFieldEdit arrivalDate, IFieldEdit arrivalTime) {
			if (ambulatoryModuleLevel != "DS")
				if (ambulatoryModuleLevel != "CL")
					if (ambulatoryModuleLevel != "CLT")
						if (cCommonMethods.IsDate(triageDate.ValidateValue))
							if (cCommonMethods.IsTime(triageTime.ValidateValue))
								if (cCommonMethods.IsDate(arrivalDate.ValidateValue))
									if (cCommonMethods.IsTime(arrivalTime.ValidateValue)) {
										// The difference is taken with arrival first and triage
										// second, matching how 2203 orders its arguments.
										double diff = cCommonMethods.DateDiffHours(arrivalDate.ValidateValue + " " + arrivalTime.ValidateValue, triageDate.ValidateValue + " " + triageTime.ValidateValue);
										// Both a negative result and one above 24 hours are
										// reported. For example, -1 and 25 fail, while 0 and 24
										// pass.
										if ((diff < 0) || (diff > 24)){
											messages.Create("2405", triageDate, triageTime, arrivalDate, arrivalTime);
											return;
										}
									}
			messages.AddNotApplicableMessageKey("2405");
		}

		public override void TriageDate_2410(IMessages messages, string ambulatoryModuleLevel, IFieldEdit triageDate, IFieldEdit triageTime) {
			// A triage time with no triage date is reported; 2505 covers the reverse case.
			if (ambulatoryModuleLevel != "DS")
				if (ambulatoryModuleLevel != "CL")
					if (ambulatoryModuleLevel != "CLT")
						if (triageTime.ValidateValue.Length != 0)
							if (triageDate.ValidateValue.Length == 0){
								messages.Create("2410", triageDate, triageTime);
								return;
							}
			messages.AddNotApplicableMessageKey("2410");
		}

		public override void TriageDate_2411(IMessages messages, string ambulatoryModuleLevel, IFieldEdit triageDate, IFieldEdit visitDisposition) {
			if (ambulatoryModuleLevel != "DS")
				if (ambulatoryModuleLevel != "CL")
					if (ambulatoryModuleLevel != "CLT")
						if (visitDisposition.ValidateValue == "02")
							if (triageDate.ValidateValue.Length != 0){
								messages.Create("2411", triageDate, visitDisposition);
								return;
							}
			messages.AddNotApplicableMessageKey("2411");
		}

		public override void TriageDate_2413(IMessages messages, string ambulatoryModuleLevel, string ambulatoryCareGroup, IFieldEdit triageDate) {
			// Only the care group matters here, not the module level: any non-blank triage date
			// outside group "ED" is reported.
			if (ambulatoryCareGroup != "ED")
				if (triageDate.ValidateValue.Length != 0){
					messages.Create("2413", triageDate);
					return;
				}
			messages.AddNotApplicableMessageKey("2413");
		}

		public override void TriageDate_2414(IMessages messages, string ambulatoryModuleLevel, IFieldEdit triageDate, IFieldEdit triageTime, IFieldEdit arrivalDate) {
			// Whole-day fallback for when the triage time is unusable; both dates must be valid
			// for the comparison to run.
			if (ambulatoryModuleLevel != "DS")
				if (ambulatoryModuleLevel != "CL")
					if (ambulatoryModuleLevel != "CLT")
						if (cCommonMethods.IsDate(triageDate.ValidateValue))
							if (cCommonMethods.IsDate(arrivalDate.ValidateValue))
								if (!cCommonMethods.IsTime(triageTime.ValidateValue)) {
									// DateDiffDays runs from arrival to triage. A result of 0 or 1
									// passes, while -1 or 2 is reported.
									double diff = cCommonMethods.DateDiffDays(arrivalDate.ValidateValue, triageDate.ValidateValue);
									if ((diff < 0) || (diff > 1)){
										messages.Create("2414", triageDate, triageTime, arrivalDate);
										return;
									}
								}
			messages.AddNotApplicableMessageKey("2414");
		}

		public override void TriageDate_2415(IMessages messages, string ambulatoryModuleLevel, IFieldEdit triageDate, IFieldEdit triageTime, IFieldEdit registrationDate) {
			if (ambulatoryModuleLevel != "DS")
				if (ambulatoryModuleLevel != "CL")
					if (ambulatoryModuleLevel != "CLT")
						if (cCommonMethods.IsDate(triageDate.ValidateValue))
							if (cCommonMethods.IsDate(registrationDate.ValidateValue))
								if (!cCommonMethods.IsTime(triageTime.ValidateValue))
									if (System.Math.Abs(cCommonMethods.DateDiffDays(triageDate.ValidateValue, registrationDate.ValidateValue)) > 1){
										messages.Create("2415", triageDate, triageTime, registrationDate);
										return;
									}
			messages.AddNotApplicableMessageKey("2415");
		}

		public override void TriageTime_2501(IMessages messages, string ambulatoryModuleLevel, IFieldEdit triageTime, IFieldEdit EDVisitIndicator, IFieldEdit visitDisposition) {
			// Mirrors 2401, demanding a triage time instead of a triage date under the same
			// indicator and disposition conditions.
			if (ambulatoryModuleLevel != "DS")
				if (ambulatoryModuleLevel != "CL")
					if (ambulatoryModuleLevel != "CLT")
					{
						int dispoCode = cCommonMethods.ParseInteger(visitDisposition.ValidateValue);
						if (EDVisitIndicator.ValidateValue == "1") {
							// Disposition 1, or 3 through 15, with indicator "1" requires a triage
							// time. For example, "05" with a blank time is reported, while "02" is
							// not applicable.
							if ((dispoCode == 1) || ((dispoCode >= 3) && (dispoCode <= 15))) {
								if (triageTime.ValidateValue.Length == 0){
									messages.Create("2501", triageTime, EDVisitIndicator, visitDisposition);
									return;
								}
							}
						}
					}
			messages.AddNotApplicableMessageKey("2501");
		}

		public override void TriageTime_2502(IMessages messages, string ambulatoryModuleLevel, IFieldEdit triageTime) {
			if (ambulatoryModuleLevel != "DS")
				if (ambulatoryModuleLevel != "CL")
					if (ambulatoryModuleLevel != "CLT")
						if (triageTime.ValidateValue.Length > 0)
							if (!cCommonMethods.IsTimeUnknown(triageTime.ValidateValue)){
								messages.Create("2502", triageTime);
								return;
							}
			messages.AddNotApplicableMessageKey("2502");
		}

		public override void TriageTime_2503(IMessages messages, string ambulatoryModuleLevel, IFieldEdit triageTime, IFieldEdit EDVisitIndicator) {
			// Indicator "0" forbids a triage time; any non-blank value is reported, and only the
			// time field is blamed.
			if (ambulatoryModuleLevel != "DS")
				if (ambulatoryModuleLevel != "CL")
					if (ambulatoryModuleLevel != "CLT")
						if (EDVisitIndicator.ValidateValue == "0")
							if (triageTime.ValidateValue.Length != 0){
								messages.Create("2503", triageTime);
								return;
							}
			messages.AddNotApplicableMessageKey("2503");
		}

		public override void TriageTime_2505(IMessages messages, string ambulatoryModuleLevel, IFieldEdit triageTime, IFieldEdit triageDate) {
			// A triage date with no triage time is reported, the reverse of 2410.
			if (ambulatoryModuleLevel != "DS")
				if (ambulatoryModuleLevel != "CL")
					if (ambulatoryModuleLevel != "CLT")
						if (triageDate.ValidateValue.Length != 0)
							if (triageTime.ValidateValue.Length == 0){
								messages.Create("2505", triageTime, triageDate);
								return;
							}
			messages.AddNotApplicableMessageKey("2505");
		}
    }
}
