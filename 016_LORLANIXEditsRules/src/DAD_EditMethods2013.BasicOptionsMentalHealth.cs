/*
 * Runs per-field validation edits for basic options, provincial mental-health fields and project
 * fields, as overrides in a partial DAD_EditMethods2013 class. Each edit reads the ValidateValue
 * strings of its IFieldEdit inputs, which it assumes are non-null. If a rule is broken it calls
 * messages.Create with the edit key and the fields involved; otherwise it calls
 * AddNotApplicableMessageKey with the same key. The mental-health edits act only when
 * submittingProvince is not "MB" and mentalHealthFlag is "1", and some also skip "ON". The project
 * edits take an occurrenceNumber: a positive value checks one 1-based entry, zero scans every
 * entry in list order and stops at the first that raises, and a negative value reports nothing.
 */
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
namespace LORLANIX.EditsRules
{
	public partial class DAD_EditMethods2013 : DAD_EditMethodsBase
	{
		#region RecordLevelValidType1_HeaderEdits
		#endregion
		#region RecordLevelValidType1_PatientDemographicEdits
		#endregion
		#region RecordLevelValidType1_AdmissionDischargeEdits
		#endregion
		#region RecordLevelValidType1_ClinicalEdits
		#endregion
		#region RecordLevelValidType1_OtherEdits
		#endregion
		#region RecordLevelValidType2_HeaderEdits
		#endregion
		#region RecordLevelValidType2_PatientDemographicEdits
		#endregion
		#region RecordLevelValidType2_AdmissionDischargeEdits
		#endregion
		#region RecordLevelValidType2_ClinicalEdits
		#endregion
		#region RecordLevelValidType2_OtherEdits
		#endregion
		#region ValidType1_HeaderEdits
		#endregion
		#region ValidType1_PatientDemographicEdits
		#endregion
		#region ValidType1_AdmissionDischargeEdits
		/// <summary>
		/// Basic Option 3, basic option name X must be valid
		/// </summary>
		public override void BasicOption3_14_03_05(IMessages messages, IFieldEdit basicOption3)
		{
			// Raises 14 03 05 in two cases: a non-empty value that neither cCommonMethods.IsAlpha
			// nor IsNumber accepts, or a value equal to "Z" after ToUpper, so "z" also fails. An
			// empty value fails the Length test and does not equal "Z", so it is reported as not
			// applicable.
			if ((basicOption3.ValidateValue.Length > 0 && !cCommonMethods.IsAlpha(basicOption3.ValidateValue) && !cCommonMethods.IsNumber(basicOption3.ValidateValue)) || (basicOption3.ValidateValue.ToUpper() == "Z"))
				messages.Create("14 03 05", new IFieldEdit[] { basicOption3 });
			else
				messages.AddNotApplicableMessageKey("14 03 05");
		}
		/// <summary>
		/// Basic Option 4, basic option name X must be valid
		/// </summary>
		public override void BasicOption4_14_04_05(IMessages messages, IFieldEdit basicOption4)
		{
			// Same rule as option 3, for key 14 04 05. "Z" is rejected even if IsAlpha would
			// accept it, because the second clause stands outside the Length and character-class
			// checks.
			if ((basicOption4.ValidateValue.Length > 0 && !cCommonMethods.IsAlpha(basicOption4.ValidateValue) && !cCommonMethods.IsNumber(basicOption4.ValidateValue)) || (basicOption4.ValidateValue.ToUpper() == "Z"))
				messages.Create("14 04 05", new IFieldEdit[] { basicOption4 });
			else
				messages.AddNotApplicableMessageKey("14 04 05");
		}
		/// <summary>
		/// Basic Option 5, basic option name X must be valid
		/// </summary>
		public override void BasicOption5_14_05_05(IMessages messages, IFieldEdit basicOption5)
		{
			// Same rule for 14 05 05. The ToUpper comparison lets a lower-case "z" fail the same
			// way as "Z".
			if ((basicOption5.ValidateValue.Length > 0 && !cCommonMethods.IsAlpha(basicOption5.ValidateValue) && !cCommonMethods.IsNumber(basicOption5.ValidateValue)) || (basicOption5.ValidateValue.ToUpper() == "Z"))
				messages.Create("14 05 05", new IFieldEdit[] { basicOption5 });
			else
				messages.AddNotApplicableMessageKey("14 05 05");
		}
		/// <summary>
		/// Basic Option 6, basic option name X must be valid
		/// </summary>
		public override void BasicOption6_14_06_05(IMessages messages, IFieldEdit basicOption6)
		{
			// Same rule for 14 06 05. A blank field counts as not applicable, not as an error.
			if ((basicOption6.ValidateValue.Length > 0 && !cCommonMethods.IsAlpha(basicOption6.ValidateValue) && !cCommonMethods.IsNumber(basicOption6.ValidateValue)) || (basicOption6.ValidateValue.ToUpper() == "Z"))
				messages.Create("14 06 05", new IFieldEdit[] { basicOption6 });
			else
				messages.AddNotApplicableMessageKey("14 06 05");
		}
		/// <summary>
		/// Basic Option 7, basic option name X must be valid
		/// </summary>
		public override void BasicOption7_14_07_05(IMessages messages, IFieldEdit basicOption7)
		{
			// Same rule for 14 07 05. Only the single letter is caught by the second clause; "ZZ"
			// is judged by the character-class tests alone.
			if ((basicOption7.ValidateValue.Length > 0 && !cCommonMethods.IsAlpha(basicOption7.ValidateValue) && !cCommonMethods.IsNumber(basicOption7.ValidateValue)) || (basicOption7.ValidateValue.ToUpper() == "Z"))
				messages.Create("14 07 05", new IFieldEdit[] { basicOption7 });
			else
				messages.AddNotApplicableMessageKey("14 07 05");
		}
		/// <summary>
		/// Basic Option 8, basic option name X must be valid
		/// </summary>
		public override void BasicOption8_14_08_05(IMessages messages, IFieldEdit basicOption8)
		{
			// Same rule for 14 08 05, applied to basicOption8 only.
			if ((basicOption8.ValidateValue.Length > 0 && !cCommonMethods.IsAlpha(basicOption8.ValidateValue) && !cCommonMethods.IsNumber(basicOption8.ValidateValue)) || (basicOption8.ValidateValue.ToUpper() == "Z"))
				messages.Create("14 08 05", new IFieldEdit[] { basicOption8 });
			else
				messages.AddNotApplicableMessageKey("14 08 05");
		}
		/// <summary>
		/// Basic Option 9, basic option name X must be valid
		/// </summary>
		public override void BasicOption9_14_09_05(IMessages messages, IFieldEdit basicOption9)
		{
			// Same rule for 14 09 05. No other field or province is consulted.
			if ((basicOption9.ValidateValue.Length > 0 && !cCommonMethods.IsAlpha(basicOption9.ValidateValue) && !cCommonMethods.IsNumber(basicOption9.ValidateValue)) || (basicOption9.ValidateValue.ToUpper() == "Z"))
				messages.Create("14 09 05", new IFieldEdit[] { basicOption9 });
			else
				messages.AddNotApplicableMessageKey("14 09 05");
		}
		/// <summary>
		/// Basic Option 10, basic option name X must be valid
		/// </summary>
		public override void BasicOption10_14_10_05(IMessages messages, IFieldEdit basicOption10)
		{
			// Same rule for 14 10 05. The key string and the field passed to Create must stay in
			// step if the method is copied.
			if ((basicOption10.ValidateValue.Length > 0 && !cCommonMethods.IsAlpha(basicOption10.ValidateValue) && !cCommonMethods.IsNumber(basicOption10.ValidateValue)) || (basicOption10.ValidateValue.ToUpper() == "Z"))
				messages.Create("14 10 05", new IFieldEdit[] { basicOption10 });
			else
				messages.AddNotApplicableMessageKey("14 10 05");
		}
		/// <summary>
		/// Basic Option 11, basic option name X must be valid
		/// </summary>
		public override void BasicOption11_14_11_05(IMessages messages, IFieldEdit basicOption11)
		{
			// Same rule for 14 11 05.
			if ((basicOption11.ValidateValue.Length > 0 && !cCommonMethods.IsAlpha(basicOption11.ValidateValue) && !cCommonMethods.IsNumber(basicOption11.ValidateValue)) || (basicOption11.ValidateValue.ToUpper() == "Z"))
				messages.Create("14 11 05", new IFieldEdit[] { basicOption11 });
			else
				messages.AddNotApplicableMessageKey("14 11 05");
		}
		/// <summary>
		/// Basic Option 12, basic option name X must be valid
		/// </summary>
		public override void BasicOption12_14_12_05(IMessages messages, IFieldEdit basicOption12)
		{
			// Same rule for 14 12 05.
			if ((basicOption12.ValidateValue.Length > 0 && !cCommonMethods.IsAlpha(basicOption12.ValidateValue) && !cCommonMethods.IsNumber(basicOption12.ValidateValue)) || (basicOption12.ValidateValue.ToUpper() == "Z"))
				messages.Create("14 12 05", new IFieldEdit[] { basicOption12 });
			else
				messages.AddNotApplicableMessageKey("14 12 05");
		}
		/// <summary>
		/// Basic Option 13, basic option name X must be valid
		/// </summary>
		public override void BasicOption13_14_13_05(IMessages messages, IFieldEdit basicOption13)
		{
			// Same rule for 14 13 05.
			if ((basicOption13.ValidateValue.Length > 0 && !cCommonMethods.IsAlpha(basicOption13.ValidateValue) && !cCommonMethods.IsNumber(basicOption13.ValidateValue)) || (basicOption13.ValidateValue.ToUpper() == "Z"))
				messages.Create("14 13 05", new IFieldEdit[] { basicOption13 });
			else
				messages.AddNotApplicableMessageKey("14 13 05");
		}
		/// <summary>
		/// Basic Option 14, basic option name X must be valid
		/// </summary>
		public override void BasicOption14_14_14_05(IMessages messages, IFieldEdit basicOption14)
		{
			// Same rule for 14 14 05.
			if ((basicOption14.ValidateValue.Length > 0 && !cCommonMethods.IsAlpha(basicOption14.ValidateValue) && !cCommonMethods.IsNumber(basicOption14.ValidateValue)) || (basicOption14.ValidateValue.ToUpper() == "Z"))
				messages.Create("14 14 05", new IFieldEdit[] { basicOption14 });
			else
				messages.AddNotApplicableMessageKey("14 14 05");
		}
		/// <summary>
		/// Basic Option 15, basic option name X must be valid
		/// </summary>
		public override void BasicOption15_14_15_05(IMessages messages, IFieldEdit basicOption15)
		{
			// Same rule for 14 15 05.
			if ((basicOption15.ValidateValue.Length > 0 && !cCommonMethods.IsAlpha(basicOption15.ValidateValue) && !cCommonMethods.IsNumber(basicOption15.ValidateValue)) || (basicOption15.ValidateValue.ToUpper() == "Z"))
				messages.Create("14 15 05", new IFieldEdit[] { basicOption15 });
			else
				messages.AddNotApplicableMessageKey("14 15 05");
		}
		/// <summary>
		/// Basic Option 16, basic option name X must be valid
		/// </summary>
		public override void BasicOption16_14_16_05(IMessages messages, IFieldEdit basicOption16)
		{
			// Same rule for 14 16 05, the last option that uses the IsAlpha and IsNumber tests.
			if ((basicOption16.ValidateValue.Length > 0 && !cCommonMethods.IsAlpha(basicOption16.ValidateValue) && !cCommonMethods.IsNumber(basicOption16.ValidateValue)) || (basicOption16.ValidateValue.ToUpper() == "Z"))
				messages.Create("14 16 05", new IFieldEdit[] { basicOption16 });
			else
				messages.AddNotApplicableMessageKey("14 16 05");
		}
		/// <summary>
		/// Basic Option 17, basic option name X must be valid
		/// </summary>
		public override void BasicOption17_14_17_05(IMessages messages, IFieldEdit basicOption17)
		{
			// Option 17 has no character-class test: only "ZZ", in any case, raises 14 17 05. Any
			// other value, including empty, is not applicable.
			if ((basicOption17.ValidateValue.ToUpper() == "ZZ"))
				messages.Create("14 17 05", new IFieldEdit[] { basicOption17 });
			else
				messages.AddNotApplicableMessageKey("14 17 05");
		}
		/// <summary>
		/// Basic Option 18, basic option name X must be valid
		/// </summary>
		public override void BasicOption18_14_18_05(IMessages messages, IFieldEdit basicOption18)
		{
			// Same two-character rule as option 17, for 14 18 05.
			if ((basicOption18.ValidateValue.ToUpper() == "ZZ"))
				messages.Create("14 18 05", new IFieldEdit[] { basicOption18 });
			else
				messages.AddNotApplicableMessageKey("14 18 05");
		}
		/// <summary>
		/// Basic Option 19, basic option name X must be valid
		/// </summary>
		public override void BasicOption19_14_19_05(IMessages messages, IFieldEdit basicOption19)
		{
			// Option 19 rejects only the four-character "ZZZZ", in any case. Shorter runs such as
			// "ZZ" pass.
			if ((basicOption19.ValidateValue.ToUpper() == "ZZZZ"))
				messages.Create("14 19 05", new IFieldEdit[] { basicOption19 });
			else
				messages.AddNotApplicableMessageKey("14 19 05");
		}
                /// <summary>
                /// Provincial MH Only Field, MH Source of Referral code must be valid
                /// </summary>
                public override void MentalHealthSourceOfReferral_15_02_05(IMessages messages, string submittingProvince, string mentalHealthFlag, IFieldEdit mentalHealthSourceOfReferral)
		{
                        // Builds a new set on every call. The default HashSet<string> comparer is
                        // ordinal and case-sensitive, so "01" or " 1" is not a match for "1".
                        var validCodes = new HashSet<string>() { "1", "2", "3", "4", "5", "6" };
                        // Raises when the MH flag is "1", the province is not "MB" and the
                        // referral code is outside 1–6. An empty value is not in the set, so a
                        // blank referral raises the error.
                        if (submittingProvince != "MB" && mentalHealthFlag == "1" && !validCodes.Contains(mentalHealthSourceOfReferral.ValidateValue))
                                messages.Create("15 02 05", new IFieldEdit[] { mentalHealthSourceOfReferral });
                        else
                                messages.AddNotApplicableMessageKey("15 02 05");
                }
                /// <summary>
                /// Provincial MH Only Field, Mental health: method of admission must be valid for major clinical grouping
                /// </summary>
                public override void MentalHealthAdmissionMethod_15_03_05(IMessages messages, string submittingProvince, string mentalHealthFlag, IFieldEdit mentalHealthAdmissionMethod)
		{
                        // Method of admission must be exactly "2" or "3". Both "MB" and "ON"
                        // submissions are skipped. Any other value, including empty, raises 15 03
                        // 05.
                        if (submittingProvince != "MB" && submittingProvince != "ON" && mentalHealthFlag == "1" && mentalHealthAdmissionMethod.ValidateValue != "2" && mentalHealthAdmissionMethod.ValidateValue != "3")
                                messages.Create("15 03 05", new IFieldEdit[] { mentalHealthAdmissionMethod });
                        else
                                messages.AddNotApplicableMessageKey("15 03 05");
                }
                /// <summary>
                /// Provincial MH Only Field, Legal Status must be valid for major clinical grouping
                /// </summary>
                public override void MentalHealthLegalStatus_15_04_05(IMessages messages, string submittingProvince, string mentalHealthFlag, 
                        IFieldEdit mentalHealthLegalStatus, System.Collections.Generic.List<IFieldEdit> mainPatientServices, string institutionType)
		{
                        // Legal status must be exactly "2", "5" or "6" for non-"MB", non-"ON" MH
                        // records; blank raises 15 04 05.
                        if (submittingProvince != "MB" && submittingProvince != "ON" && mentalHealthFlag == "1" && mentalHealthLegalStatus.ValidateValue != "2" && mentalHealthLegalStatus.ValidateValue != "5" && mentalHealthLegalStatus.ValidateValue != "6")
                                messages.Create("15 04 05", new IFieldEdit[] { mentalHealthLegalStatus });
                        else
                                messages.AddNotApplicableMessageKey("15 04 05");
                }
                /// <summary>
                /// Provincial MH Only Field, Mental health: discharge against medical advice or left without official notice must be valid for discharge disposition
                /// </summary>
                public override void MentalHealthDischargeAWOL_15_05_05_A(IMessages messages, string submittingProvince, string mentalHealthFlag, IFieldEdit mentalHealthDischargeAWOL, IFieldEdit dischargeDisposition)
		{
                        // Half A of a pair: when disposition is "06", the AWOL field must be "1".
                        // For example, disposition "06" with AWOL blank raises 15 05 05A and
                        // passes both fields to Create.
                        if (submittingProvince != "MB" && mentalHealthFlag == "1" && dischargeDisposition.ValidateValue == "06" && mentalHealthDischargeAWOL.ValidateValue != "1")
                                messages.Create("15 05 05A", new IFieldEdit[] { mentalHealthDischargeAWOL, dischargeDisposition });
                        else
                                messages.AddNotApplicableMessageKey("15 05 05A");
                }
                /// <summary>
                /// Provincial MH Only Field, Mental health: discharge against medical advice or left without official notice must be valid for discharge disposition
                /// </summary>
                public override void MentalHealthDischargeAWOL_15_05_05_B(IMessages messages, string submittingProvince, string mentalHealthFlag, IFieldEdit mentalHealthDischargeAWOL, IFieldEdit dischargeDisposition)
		{
                        // Half B of the pair: for any disposition other than "06", the AWOL field
                        // must be empty. Together with A, this makes AWOL "1" exactly when
                        // disposition is "06".
                        if (submittingProvince != "MB" && mentalHealthFlag == "1" && dischargeDisposition.ValidateValue != "06" && mentalHealthDischargeAWOL.ValidateValue.Length != 0)
                                messages.Create("15 05 05B", new IFieldEdit[] { mentalHealthDischargeAWOL, dischargeDisposition });
                        else
                                messages.AddNotApplicableMessageKey("15 05 05B");
                }
                /// <summary>
                /// Provincial MH Only Field, Mental health: suicide attempted during admission must be valid for discharge disposition
                /// </summary>
                public override void MentalHealthSuicide_15_06_05_A(IMessages messages, string submittingProvince, string mentalHealthFlag, IFieldEdit mentalHealthSuicide, IFieldEdit dischargeDisposition)
		{
                        // Half A for suicide: disposition "07" requires the suicide field to be
                        // "1". Any other value, including blank, raises 15 06 05A.
                        if (submittingProvince != "MB" && mentalHealthFlag == "1" && dischargeDisposition.ValidateValue == "07" && mentalHealthSuicide.ValidateValue != "1")
                                messages.Create("15 06 05A", new IFieldEdit[] { mentalHealthSuicide, dischargeDisposition });
                        else
                                messages.AddNotApplicableMessageKey("15 06 05A");
                }
                /// <summary>
                /// Provincial MH Only Field, Mental health: suicide attempted during admission must be valid for discharge disposition
                /// </summary>
                public override void MentalHealthSuicide_15_06_05_B(IMessages messages, string submittingProvince, string mentalHealthFlag, IFieldEdit mentalHealthSuicide, IFieldEdit dischargeDisposition)
		{
                        // Half B: when disposition is not "07", a non-empty suicide field raises
                        // 15 06 05B. For example, "04" with "1" fails, and "04" with blank passes.
                        if (submittingProvince != "MB" && mentalHealthFlag == "1" && dischargeDisposition.ValidateValue != "07" && mentalHealthSuicide.ValidateValue.Length != 0)
                                messages.Create("15 06 05B", new IFieldEdit[] { mentalHealthSuicide, dischargeDisposition });
                        else
                                messages.AddNotApplicableMessageKey("15 06 05B");
                }
                /// <summary>
                /// Provincial MH Only Field, Mental health: number of previous admissions must be valid for major clinical grouping [DAD] or inpatient and consultant services [NACRS]
                /// </summary>
                public override void MentalHealthPreviousAdmission_15_07_05(IMessages messages, string submittingProvince, string mentalHealthFlag, IFieldEdit mentalHealthPreviousAdmission, System.Collections.Generic.List<IFieldEdit> patientServices, string institutionType)
		{
                        // Accepted counts of previous admissions are the strings "1" to "5".
                        // Ordinal matching means "05" is rejected.
                        var validCodes = new HashSet<string>() { "1", "2", "3", "4", "5" };
                        // The province and flag gate match the other MH edits. An empty value
                        // raises 15 07 05 because it is not in the set.
                        if (submittingProvince != "MB" && mentalHealthFlag == "1" && !validCodes.Contains(mentalHealthPreviousAdmission.ValidateValue))
                                messages.Create("15 07 05", new IFieldEdit[] { mentalHealthPreviousAdmission });
                        else
                                messages.AddNotApplicableMessageKey("15 07 05");
                }
                /// <summary>
                /// Provincial MH Only Field, Mental health: jurisdiction referred to at discharge must be valid
                /// </summary>
                public override void MentalHealthReferredTo_15_08_05_A(IMessages messages, string submittingProvince, string mentalHealthFlag, IFieldEdit mentalHealthReferredTo)
		{
                        // Valid referral jurisdictions are the strings "1" to "6".
                        var validCodes = new HashSet<string>() { "1", "2", "3", "4", "5", "6" };
                        // Unlike the referral-source edit, this one allows a blank value because
                        // of the Length > 0 test. Only a filled value outside 1–6 raises 15 08
                        // 05A.
                        if (submittingProvince != "MB" && mentalHealthFlag == "1" && mentalHealthReferredTo.ValidateValue.Length > 0 && !validCodes.Contains(mentalHealthReferredTo.ValidateValue))
                                messages.Create("15 08 05A", new IFieldEdit[] { mentalHealthReferredTo });
                        else
                                messages.AddNotApplicableMessageKey("15 08 05A");
                }
                /// <summary>
                /// Provincial MH Only Field, Mental health: jurisdiction referred to at discharge must be valid
                /// </summary>
                public override void MentalHealthReferredTo_15_08_05_B(IMessages messages, string submittingProvince, string mentalHealthFlag, IFieldEdit mentalHealthReferredTo, IFieldEdit dischargeDisposition)
		{
                        // Disposition codes after which a referred-to value may be filled. Values
                        // are compared as exact two-character strings.
                        var nonReferrals = new HashSet<string>() { "01", "02", "03", "04", "05", "12" };
                        // Raises when the referred-to field is filled but the disposition is
                        // outside the set. For example, disposition "06" with referred-to "2"
                        // raises the error, while "04" with "2" or "06" with blank does not. The
                        // valid range of the value itself is checked by part A.
                        if (submittingProvince != "MB" && mentalHealthFlag == "1" && !nonReferrals.Contains(dischargeDisposition.ValidateValue) && mentalHealthReferredTo.ValidateValue.Length > 0)
                                messages.Create("15 08 05B", new IFieldEdit[] { mentalHealthReferredTo, dischargeDisposition });
                        else
                                messages.AddNotApplicableMessageKey("15 08 05B");
                }
                /// <summary>
                /// Provincial MH Only Field, Mental health: electroconvulsive treatments must be valid for major clinical grouping [DAD]
                /// </summary>
                public override void MentalHealthECTTreatments_15_09_05(IMessages messages, string submittingProvince, string mentalHealthFlag, IFieldEdit mentalHealthECTTreatments)
		{
                        // The ECT indicator must be exactly "1" or "2" for MH records outside
                        // "MB". A blank value raises 15 09 05.
                        if (submittingProvince != "MB" && mentalHealthFlag == "1" && mentalHealthECTTreatments.ValidateValue != "1" && mentalHealthECTTreatments.ValidateValue != "2")
                                messages.Create("15 09 05", new IFieldEdit[] { mentalHealthECTTreatments });
                        else
                                messages.AddNotApplicableMessageKey("15 09 05");
                }
                /// <summary>
                /// Provincial MH Only Field, Number of electroconvulsive treatments required during this admission
                /// </summary>
                public override void MentalHealthNumberECTTreatments_15_10_05_A(IMessages messages, string submittingProvince, string mentalHealthFlag, IFieldEdit mentalHealthNumberECTTreatments, IFieldEdit mentalHealthECTTreatments)
		{
                        // When the ECT indicator is "1", the count of treatments must be left
                        // blank. Any non-empty count raises 15 10 05A with both fields.
                        if (submittingProvince != "MB" && mentalHealthFlag == "1" && mentalHealthECTTreatments.ValidateValue == "1" && mentalHealthNumberECTTreatments.ValidateValue.Length != 0)
                                messages.Create("15 10 05A", new IFieldEdit[] { mentalHealthNumberECTTreatments, mentalHealthECTTreatments });
                        else
                                messages.AddNotApplicableMessageKey("15 10 05A");
                }
                /// <summary>
                /// Provincial MH Only Field, Number of electroconvulsive treatments required during this admission
                /// </summary>
                public override void MentalHealthNumberECTTreatments_15_10_05_B(IMessages messages, string submittingProvince, string mentalHealthFlag, IFieldEdit mentalHealthNumberECTTreatments, IFieldEdit mentalHealthECTTreatments)
		{
                        // When the indicator is filled and is anything but "1", for example "2", a
                        // blank count raises 15 10 05B. A blank indicator skips this rule.
                        if (submittingProvince != "MB" && mentalHealthFlag == "1" && mentalHealthECTTreatments.ValidateValue.Length != 0 && mentalHealthECTTreatments.ValidateValue != "1" && mentalHealthNumberECTTreatments.ValidateValue.Length == 0)
                                messages.Create("15 10 05B", new IFieldEdit[] { mentalHealthNumberECTTreatments, mentalHealthECTTreatments });
                        else
                                messages.AddNotApplicableMessageKey("15 10 05B");
                }
                /// <summary>
                /// Provincial MH Only Field, Number of electroconvulsive treatments required during this admission
                /// </summary>
                public override void MentalHealthNumberECTTreatments_15_10_05_C(IMessages messages, string submittingProvince, string mentalHealthFlag, IFieldEdit mentalHealthNumberECTTreatments, IFieldEdit mentalHealthECTTreatments)
		{
                        // Same gate as B, but raises 15 10 05C when cCommonMethods.IsNumber
                        // rejects the count. B and C are separate keys, so one record can be
                        // judged under both.
                        if (submittingProvince != "MB" && mentalHealthFlag == "1" && mentalHealthECTTreatments.ValidateValue.Length != 0 && mentalHealthECTTreatments.ValidateValue != "1" && !cCommonMethods.IsNumber(mentalHealthNumberECTTreatments.ValidateValue))
                                messages.Create("15 10 05C", new IFieldEdit[] { mentalHealthNumberECTTreatments, mentalHealthECTTreatments });
                        else
                                messages.AddNotApplicableMessageKey("15 10 05C");
                }
                /// <summary>
                /// Provincial MH Only Field, Highest level of formal education completed at admission must be valid
                /// </summary>
                public override void MentalHealthEducation_15_12_05(IMessages messages, string submittingProvince, string mentalHealthFlag, IFieldEdit mentalHealthEducation)
		{
                        // Education codes "1" to "8" are accepted, by ordinal string match.
                        var validCodes = new HashSet<string>() { "1", "2", "3", "4", "5", "6", "7", "8" };
                        // A blank education value is not in the set, so MH records outside "MB"
                        // must report it.
                        if (submittingProvince != "MB" && mentalHealthFlag == "1" && !validCodes.Contains(mentalHealthEducation.ValidateValue))
                                messages.Create("15 12 05", new IFieldEdit[] { mentalHealthEducation });
                        else
                                messages.AddNotApplicableMessageKey("15 12 05");
                }
                /// <summary>
                /// Provincial MH Only Field, Employment at admission must be valid
                /// </summary>
                public override void MentalHealthEmployment_15_13_05(IMessages messages, string submittingProvince, string mentalHealthFlag, IFieldEdit mentalHealthEmployment)
		{
                        // Employment codes "1" to "6" are accepted; blank or any other string
                        // raises 15 13 05.
                        var validCodes = new HashSet<string>() { "1", "2", "3", "4", "5", "6" };
                        // Same province and flag gate as the other MH edits.
                        if (submittingProvince != "MB" && mentalHealthFlag == "1" && !validCodes.Contains(mentalHealthEmployment.ValidateValue))
                                messages.Create("15 13 05", new IFieldEdit[] { mentalHealthEmployment });
                        else
                                messages.AddNotApplicableMessageKey("15 13 05");
                }
                /// <summary>
                /// Provincial MH Only Field, Primary source of financial support at admission must be valid
                /// </summary>
                public override void MentalHealthFinancialSupport_15_14_05(IMessages messages, string submittingProvince, string mentalHealthFlag, IFieldEdit mentalHealthFinancialSupport)
		{
                        // Financial support codes "1" to "5" are accepted.
                        var validCodes = new HashSet<string>() { "1", "2", "3", "4", "5" };
                        // A value such as "6" or blank raises 15 14 05 for MH records outside
                        // "MB".
                        if (submittingProvince != "MB" && mentalHealthFlag == "1" && !validCodes.Contains(mentalHealthFinancialSupport.ValidateValue))
                                messages.Create("15 14 05", new IFieldEdit[] { mentalHealthFinancialSupport });
                        else
                                messages.AddNotApplicableMessageKey("15 14 05");
                }
		#endregion
		#region ValidType1_ClinicalEdits
		/// <summary>
		/// Project ID 1, project ID 1 must be valid
		/// </summary>
		public override void ProjectField1_16_01_05(IMessages messages, int occurrenceNumber, System.Collections.Generic.List<IFieldEdit> projectField1s)
		{
			// A positive occurrenceNumber is 1-based, so 3 checks projectField1s[2], and it must
			// not exceed the list count or the indexer throws. Zero checks every entry in order
			// and returns after the first one that raises. A negative number does nothing, not
			// even the not-applicable key.
			if (occurrenceNumber > 0)
				CheckProjectField1_16_01_05(messages, projectField1s[occurrenceNumber - 1]);
			else if (occurrenceNumber == 0)
                                foreach (IFieldEdit projectField1 in projectField1s)
					if (CheckProjectField1_16_01_05(messages, projectField1))
						return;
		}
		/// <summary>
		/// Returns true when it raised 16 01 05, so the scanning caller can stop early. Each
		/// passing entry adds the not-applicable key again during a scan.
		/// </summary>
		private bool CheckProjectField1_16_01_05(IMessages messages, IFieldEdit projectField1)
		{
			// Same shape as the basic-option rule, but it uses IsAlphaUpper instead of IsAlpha.
			// The "Z" test still uses ToUpper, so "z" is caught.
			if ((projectField1.ValidateValue.Length > 0 && !cCommonMethods.IsAlphaUpper(projectField1.ValidateValue) && !cCommonMethods.IsNumber(projectField1.ValidateValue)) || (projectField1.ValidateValue.ToUpper() == "Z"))
			{
				// Only this field is attached to the message.
				messages.Create("16 01 05", new IFieldEdit[] { projectField1 });
				return true;
			}
			else
			{
				// When scanning, this runs once for each entry that passes before the first
				// failure, so the key can be added several times.
				messages.AddNotApplicableMessageKey("16 01 05");
				return false;
			}
		}
		/// <summary>
		/// Project ID 1, if project 1 = CJRN is reported, intervention code(s) must not be blank
		/// </summary>
                public override void ProjectField1_16_01_70(IMessages messages, int occurrenceNumber, System.Collections.Generic.List<IFieldEdit> projectField1s, System.Collections.Generic.List<IFieldEdit> projectNumbers, System.Collections.Generic.List<IFieldEdit> projectField2s)
		{
			// For a scan, each projectField1's own OccurrenceNumber is used to pick the matching
			// projectNumbers and projectField2s entries. This assumes the three lists line up by
			// that 1-based number. A positive occurrenceNumber indexes all three lists directly.
			if (occurrenceNumber > 0)
				CheckProjectField1_16_01_70(messages, projectField1s[occurrenceNumber - 1], projectNumbers[occurrenceNumber - 1], projectField2s[occurrenceNumber - 1]);
			else if (occurrenceNumber == 0)
                                foreach (IFieldEdit projectField1 in projectField1s)
					if (CheckProjectField1_16_01_70(messages, projectField1, projectNumbers[projectField1.OccurrenceNumber - 1], projectField2s[projectField1.OccurrenceNumber - 1]))
						return;
		}
		/// <summary>
		/// Returns true when 16 01 70 was raised, which ends a scan early.
		/// </summary>
		private bool CheckProjectField1_16_01_70(IMessages messages, IFieldEdit projectField1, IFieldEdit projectNumber, IFieldEdit projectField2)
		{
			// Raises only for project number "150" when both project fields are empty, because
			// their combined text has length zero. For example, "150" with "" and "" raises, while
			// "150" with "" and "4" does not.
			if ((projectNumber.ValidateValue == "150") && (projectField1.ValidateValue + projectField2.ValidateValue).Length == 0)
			{
				// All three fields of the occurrence are attached so each can be flagged.
				messages.Create("16 01 70", new IFieldEdit[] { projectNumber, projectField1, projectField2 });
				return true;
			}
			else
			{
				// Also reached for any project number other than "150".
				messages.AddNotApplicableMessageKey("16 01 70");
				return false;
			}
		}
		/// <summary>
		/// Project ID 1, if CRJN reported, intervention codes must be valid and within range
		/// </summary>
                public override void ProjectField1_16_01_71(IMessages messages, int occurrenceNumber, System.Collections.Generic.List<IFieldEdit> projectField1s, System.Collections.Generic.List<IFieldEdit> projectNumbers, System.Collections.Generic.List<IFieldEdit> projectField2s)
		{
			// Same dispatch as 16 01 70. Positive selects one aligned occurrence, zero scans by
			// each field's OccurrenceNumber and stops at the first error, and negative does
			// nothing.
			if (occurrenceNumber > 0)
				CheckProjectField1_16_01_71(messages, projectField1s[occurrenceNumber - 1], projectNumbers[occurrenceNumber - 1], projectField2s[occurrenceNumber - 1]);
			else if (occurrenceNumber == 0)
                                foreach (IFieldEdit projectField1 in projectField1s)
					if (CheckProjectField1_16_01_71(messages, projectField1, projectNumbers[projectField1.OccurrenceNumber - 1], projectField2s[projectField1.OccurrenceNumber - 1]))
						return;
		}
		/// <summary>
		/// Treats the two project fields as one intervention code and range-checks it.
		/// </summary>
		private bool CheckProjectField1_16_01_71(IMessages messages, IFieldEdit projectField1, IFieldEdit projectNumber, IFieldEdit projectField2)
		{
			// Applies only to project "150" with a combined value that IsNumber accepts. A
			// non-numeric or blank code is left to other edits and falls through to not
			// applicable.
			if (projectNumber.ValidateValue == "150" && cCommonMethods.IsNumber(projectField1.ValidateValue + projectField2.ValidateValue))
			{
				// The code is built by string concatenation, not addition. For example, "0" and
				// "7" give "07", which parses to 7, and "2" and "5" give 25.
				int intInterventionCode = cCommonMethods.ParseInteger(projectField1.ValidateValue + projectField2.ValidateValue);
				// Accepted range is 1 to 20 inclusive, so 7 passes and 25 or 0 raises 16 01 71.
				if (intInterventionCode < 1 || intInterventionCode > 20)
				{
					// Returns right away so the not-applicable key is not also added for this
					// occurrence.
					messages.Create("16 01 71", new IFieldEdit[] { projectNumber, projectField1, projectField2 });
					return true;
				}
			}
			// Reached for non-"150" projects, non-numeric codes and in-range codes alike.
			messages.AddNotApplicableMessageKey("16 01 71");
			return false;
		}
		/// <summary>
		/// Project ID 1, if CJRN is reported, intervention code(s) must be populated for all corresponding interevention code reported in the same occurrence
		/// </summary>
                public override void ProjectField1_16_01_72(IMessages messages, int occurrenceNumber, System.Collections.Generic.List<IFieldEdit> projectField1s, System.Collections.Generic.List<IFieldEdit> projectNumbers, System.Collections.Generic.List<IFieldEdit> projectField2s, System.Collections.Generic.List<IFieldEdit> interventionCodes)
		{
			// Same dispatch as the other project edits, but the whole interventionCodes list goes
			// with every occurrence, because the project code picks an entry from it.
			if (occurrenceNumber > 0)
				CheckProjectField1_16_01_72(messages, projectField1s[occurrenceNumber - 1], projectNumbers[occurrenceNumber - 1], projectField2s[occurrenceNumber - 1], interventionCodes);
			else if (occurrenceNumber == 0)
                                foreach (IFieldEdit projectField1 in projectField1s)
					if (CheckProjectField1_16_01_72(messages, projectField1, projectNumbers[projectField1.OccurrenceNumber - 1], projectField2s[projectField1.OccurrenceNumber - 1], interventionCodes))
						return;
		}
		/// <summary>
		/// Checks that the intervention slot named by the project code is filled. Code n refers to
		/// interventionCodes[n - 1].
		/// </summary>
		private bool CheckProjectField1_16_01_72(IMessages messages, IFieldEdit projectField1, IFieldEdit projectNumber, IFieldEdit projectField2, System.Collections.Generic.List<IFieldEdit> interventionCodes)
		{
                        // bError and errorFields gather the outcome so that a single Create or
                        // not-applicable call can be made at the end.
                        bool bError = false;
                        var errorFields = new System.Collections.Generic.List<IFieldEdit>();
			// Same gate as 16 01 71: project "150" and a combined project value that IsNumber
			// accepts.
			if (projectNumber.ValidateValue == "150" && cCommonMethods.IsNumber(projectField1.ValidateValue + projectField2.ValidateValue))
			{
				// Concatenates then parses, so "0" and "3" give 3, which points at
				// interventionCodes[2].
				int intInterventionCode = cCommonMethods.ParseInteger(projectField1.ValidateValue + projectField2.ValidateValue);
				// Guards the index before it is used. A code of 0 or below, or one greater than
				// the list count, is an error. For example, code 3 with only two intervention
				// entries raises 16 01 72.
				if (intInterventionCode <= 0 || intInterventionCode > interventionCodes.Count)
				{
					// The out-of-range case flags only the project fields, since no intervention
					// entry exists to attach.
					bError = true;
					errorFields.Add(projectNumber);
					errorFields.Add(projectField1);
					errorFields.Add(projectField2);
				}
				else if ((interventionCodes[intInterventionCode - 1].ValidateValue).Length == 0)
				{
					// This case also attaches the empty intervention field, giving four fields in
					// the message.
					bError = true;
					errorFields.Add(projectNumber);
					errorFields.Add(projectField1);
					errorFields.Add(projectField2);
					errorFields.Add(interventionCodes[intInterventionCode - 1]);
				}
			}
			// One exit handles both error kinds with the collected field list.
			if (bError)
			{
				// The list is copied into the array form that Create takes.
				messages.Create("16 01 72", errorFields.ToArray());
				return true;
			}
			else
			{
				// Reached for non-"150" projects, non-numeric codes and codes whose intervention
				// slot is filled.
				messages.AddNotApplicableMessageKey("16 01 72");
				return false;
			}
		}
		#endregion
		#region ValidType1_OtherEdits
		/// <summary>
		/// Project ID 2, project ID 2 must be valid
		/// </summary>
                public override void ProjectField2_16_02_05(IMessages messages, int occurrenceNumber, System.Collections.Generic.List<IFieldEdit> projectField2s)
		{
			// Same dispatch pattern for project field 2. A positive number checks the 1-based
			// entry, zero scans in order and stops when CheckProjectField2_16_02_05 returns true,
			// and a negative number does nothing.
			if (occurrenceNumber > 0)
				CheckProjectField2_16_02_05(messages, projectField2s[occurrenceNumber - 1]);
			else if (occurrenceNumber == 0)
                                foreach (IFieldEdit projectField2 in projectField2s)
					if (CheckProjectField2_16_02_05(messages, projectField2))
						return;
		}
		#endregion
	}
}
