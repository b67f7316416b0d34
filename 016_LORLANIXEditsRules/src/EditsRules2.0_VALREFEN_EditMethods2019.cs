/*
 * Applies per-record edit rules for the 70B and 72 to 78 follow-up sections. Each override reads
 * values by field key through module.GetFieldElement and tests them, either itself or through a
 * Check... helper from VALREFEN_EditMethodsBase. It then raises an error through messages.Create
 * or records the rule key through messages.AddNotApplicableMessageKey. Most follow-up rules first
 * require the record type setting to be "FA", and some also skip post modules through IsPost. On
 * those early returns neither an error nor a not-applicable key is recorded. Values are handled as
 * ValidateValue strings, and a number is parsed only where a range has to be compared.
 */
using System;
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// See base for method descriptions
    /// </summary>
    public partial class VALREFEN_EditMethods2019 : VALREFEN_EditMethodsBase
    {
        #region 70B - General Health Status - FUA
        /// <summary>
        /// The error needs three things: IsAgeGreaterThan13 holds for the FK100208 and FK100908
        /// values, FK101862 is not accepted by IsValidValue_1Thru3, and FK101863 is non-empty. Both
        /// other paths record the bare key "001420", without the 70B prefix, as not applicable.
        /// </summary>
        public override void GeneralHealthStatusA_70B_001420(IMessages messages, IModule module)
        {
			IFieldElement fld280 = module.GetFieldElement("FK101862");
			IFieldElement fld290 = module.GetFieldElement("FK101863");
			// The Length of these ValidateValue strings is read directly, so the fields are
			// expected to return non-null text.
			String sfld280 = fld280.ValidateValue;
			String sfld290 = fld290.ValidateValue;
			IFieldElement dobField = module.GetFieldElement("FK100208");
			IFieldElement visitField = module.GetFieldElement("FK100908");
			String fldDob = dobField.ValidateValue;
			String fldVisit = visitField.ValidateValue;
			//If PLWH_HIV_Status_A (Q280) is NOT 1, 2, or 3
			//AND General_Health_A (Q290) is present
			//AND Age is greater than 13 at admission, 
			//THEN give error 001420. 
			if (IsAgeGreaterThan13(fldDob, fldVisit)) { 
				// Example: with the age test true, FK101862 "4" and FK101863 "2" raise the error
				// naming both fields. FK101862 "2" with the same FK101863 is not applicable.
				if (!IsValidValue_1Thru3(sfld280) && sfld290.Length > 0) {
					messages.Create("001420", fld280, fld290);
				}else {
					messages.AddNotApplicableMessageKey("001420");
				}
			}else {
				messages.AddNotApplicableMessageKey("001420");
			}
		}

        /// <summary>
        /// This is a range check on FK101863 alone, with no age condition. An empty value counts as
        /// unanswered and is not applicable, so only a present value that IsValidValue_1Thru5
        /// rejects, such as "6" or "0", raises the error.
        /// </summary>
        public override void GeneralHealthStatusA_70B_000020(IMessages messages, IModule module)
		{
			IFieldElement fld290 = module.GetFieldElement("FK101863");
			String sfld290 = fld290.ValidateValue;
			//If General_Health_A (Q290) has data,
			//but Value is not 1, 2, 3, 4, or 5,
			//then give 70B_000020.
			if (sfld290.Length > 0 && !IsValidValue_1Thru5(sfld290)) {
				// This overload takes a message code, the rule key, the field's user header text,
				// 0 and the field. The code VALREFEN_1_THRU_5 differs from the rule key, and the
				// rule key is what the else branch records.
				messages.Create("VALREFEN_1_THRU_5", "70B_000020", fld290.FieldDetail.UserHeader, 0, fld290);
			}else {
				messages.AddNotApplicableMessageKey("70B_000020");
			}
		}

		/// <summary>
		/// This is the counterpart of 001420 on the other side of the same age call. When
		/// IsAgeGreaterThan13 is false, any non-empty FK101863 is an error whatever FK101862 holds.
		/// Because the two rules need opposite results from the same call on the same fields, at
		/// most one of them can raise an error for a record.
		/// </summary>
		public override void GeneralHealthStatusB_70B_001421(IMessages messages, IModule module)
		{
			IFieldElement fld290 = module.GetFieldElement("FK101863");
			IFieldElement fldDob = module.GetFieldElement("FK100208");
			IFieldElement fldVisit = module.GetFieldElement("FK100908");
			String sfld290 = fld290.ValidateValue;
			String sDob = fldDob.ValidateValue;
			String sVisit = fldVisit.ValidateValue;
			//Edit if 'General_Health_A' (Q290) = is not missing 
			//AND 'WOMAC_Age' (STA_WOMAC_Age) is less than 14 years old
			if (!IsAgeGreaterThan13(sDob, sVisit) && sfld290.Length > 0)
			{
				// The header gets ". " appended, and the birth date and visit fields are attached
				// with FK101863 so the message points at every input of the age test.
				messages.Create("001421", "70B_001421", fld290.FieldDetail.UserHeader + ". ",
					0, fld290, fldDob, fldVisit);
			}
			else
			{
				messages.AddNotApplicableMessageKey("70B_001421");
			}
		}
		#endregion
		#region 72 - Follow-Up Assessment - FU/PFU/FU2

		/// <summary>
		/// Applies only to "FA" records that are not post modules. For any other record, or for a
		/// post module, the method returns without raising an error and without recording 000510 as
		/// not applicable. The date test on FK100919 is done by CheckIsValidDate_000510, which
		/// receives both the field id and the field element.
		/// </summary>
		public override void FollowupAssessmentDate_72_000510(IMessages messages, IModule module)
		{
		    // 10/23/2012 Change to apply to all years
			if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordType] != "FA")
			{
				return;
			}

			if (IsPost(module.ModuleElement.ModuleID))
				return;

			IFieldElement fldAdmDt = module.GetFieldElement("FK100919");

			CheckIsValidDate_000510(messages, module, "72_000510", "FK100919", fldAdmDt);
		}

		/// <summary>
		/// Uses the same FA and post guards as 000510. The error is raised when
		/// DateDiffCompare(FK100905 value, FK100919 value) is negative. The argument order decides
		/// what a negative result means, so keep it as written.
		/// </summary>
		public override void FollowupAssessmentDate_72_001170(IMessages messages, IModule module)
		{
            // 10/23/2012 Change to apply to all years
			if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordType] != "FA")
			{
				return;
			}

			if (IsPost(module.ModuleElement.ModuleID))
				return;

			IFieldElement fldAdmDt = module.GetFieldElement("FK100919");
			IFieldElement fldFuInterviewDate = module.GetFieldElement("FK100905");
			String sAdmDt = fldAdmDt.ValidateValue;
			String sFuInterviewDt = fldFuInterviewDate.ValidateValue;

			if (cCommonMethods.DateDiffCompare(sFuInterviewDt, sAdmDt) < 0)
			{
				messages.Create("001170", fldAdmDt, fldFuInterviewDate);
			}
			else
			{
				messages.AddNotApplicableMessageKey("001170");
			}
		}

		/// <summary>
		/// Only the FA guard applies here. Unlike the 72 rules there is no IsPost check, so post
		/// modules are validated too. FK100920 goes to the shared
		/// CheckIsValidValue_000020_0_1_50_70 helper.
		/// </summary>
		public override void HospitalizationSinceDischarge_73A_000020(IMessages messages, IModule module)
		{
            // 10/23/2012 Change to apply to all years
			if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordType] != "FA")
			{
				return;
			}

			IFieldElement fldComplete = module.GetFieldElement("FK100920");

			CheckIsValidValue_000020_0_1_50_70(messages, "73A_000020", fldComplete);
		}

		/// <summary>
		/// A day count in FK100921 may only be present when FK100920 is exactly "1". Any other
		/// FK100920 value, including empty, together with a non-empty FK100921 raises 001180.
		/// Examples: "0" with "5" errors, while "1" with "5", or "0" with "", is not applicable.
		/// </summary>
		public override void DaysInHospital_73B_001180(IMessages messages, IModule module)
		{
            // 10/23/2012 Change to apply to all years
			if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordType] != "FA")
			{
				return;
			}

			IFieldElement fldHospStayDuringRespFill = module.GetFieldElement("FK100920");
			String strGenHospStayDuringRespFill = fldHospStayDuringRespFill.ValidateValue;
			IFieldElement fldNumberofDays = module.GetFieldElement("FK100921");
			String strHospNumberofDays = fldNumberofDays.ValidateValue;

			if (strGenHospStayDuringRespFill != "1" && strHospNumberofDays.Length > 0)
			{
				messages.Create("001180", fldHospStayDuringRespFill, fldNumberofDays);
			}
			else
			{
				messages.AddNotApplicableMessageKey("001180");
			}
		}

		/// <summary>
		/// Range check on FK100921. The text is parsed only when cCommonMethods.IsNumber accepts
		/// it; otherwise iValue stays 0, which is out of range, so any present non-numeric text
		/// raises the error. Accepted values are 1 to 999 and the codes -50 and -70, and an empty
		/// field is not applicable.
		/// </summary>
		public override void DaysInHospital_73B_000020(IMessages messages, IModule module)
		{
            // 10/23/2012 Change to apply to all years
			if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordType] != "FA")
			{
				return;
			}

			IFieldElement fldField = module.GetFieldElement("FK100921");
			string sfld = fldField.ValidateValue;
			// Defaults to 0 so that text that was never parsed falls outside every accepted range.
			int iValue = 0;
			bool bProceed = true;
			if (cCommonMethods.IsNumber(sfld))
			{   // only convert into int when it is a number
				iValue = cCommonMethods.ParseInteger(sfld);
			}
			// This tests the raw text rather than iValue, so an empty field is told apart from a
			// parsed zero.
			if (fldField.ValidateValue.Length > 0)
			{
				// 0111: Error if it is a number but not within range
				if ((iValue > 0 && iValue < 1000) || (iValue == -50 || iValue == -70))
				{   // valid no. of days
					bProceed = false;
				}
			}
			else
			{   // no value supplied
				bProceed = false;
			}
			if (bProceed)
			{
				// Here the message code and the rule key are both "73B_000020".
				messages.Create("73B_000020", "73B_000020", fldField.FieldDetail.UserHeader, 0, fldField);
			}
			else
			{
				messages.AddNotApplicableMessageKey("73B_000020");
			}
		}

		/// <summary>
		/// Checks the reported day count against the gap between FK100905 and FK100919. Only counts
		/// from 1 to 999 are compared, so empty, non-numeric, 0, -50 and -70 values all end as not
		/// applicable.
		/// </summary>
		public override void DaysInHospital_73B_001190(IMessages messages, IModule module)
		{
            // 10/23/2012 Change to apply to all years
			if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordType] != "FA")
			{
				return;
			}

			IFieldElement fldField = module.GetFieldElement("FK100921"); // Days
			IFieldElement fldCaseField = module.GetFieldElement("FK100919"); // Date
			IFieldElement fldField1 = module.GetFieldElement("FK100905"); // Interview Date
			String strFld = fldField.ValidateValue; // Days
			String strFld1 = fldCaseField.ValidateValue; // Date
			String strFld2 = fldField1.ValidateValue; // Interview Date
			int iValue = 0;
			if (cCommonMethods.IsNumber(strFld)) // strFld is Days
			{
				iValue = cCommonMethods.ParseInteger(strFld);
			}
            // strFld1 is Date, strFld2 is Interview Date
            // Error when the days between Interview Date and Date (strFld1) are not more than the reported days
			if (iValue >= 1 && iValue <= 999 && cCommonMethods.DateDiffDays(strFld2, strFld1) <= iValue)
			{
				messages.Create("001190", fldField, fldCaseField, fldField1);
			}
			else
			{
				messages.AddNotApplicableMessageKey("001190");
			}
		}

		/// <summary>
		/// FA only, with no post check. FK100922 must be empty or accepted by IsValidValue_1Thru3.
		/// The message code VALREFEN_1_2_3 is separate from the 74_000020 rule key.
		/// </summary>
		public override void RespondentType_74_000020(IMessages messages, IModule module)
		{
			if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordType] != "FA")
			{
				return;
			}

			IFieldElement fldField = module.GetFieldElement("FK100922");
			String strFld = fldField.ValidateValue;
			if (strFld.Length > 0 && !IsValidValue_1Thru3(strFld)) // not within 1-3
			{
				messages.Create("VALREFEN_1_2_3", "74_000020", fldField.FieldDetail.UserHeader, 0, fldField);
			}
			else
			{
				messages.AddNotApplicableMessageKey("74_000020");
			}
		}

		// 2012-07-12: send 75a-75k for edit: 75a_000020
		public override void LivingQuarters_75A_000020(IMessages messages, IModule module)
		{
			// Each 75 wrapper for rule 000020 maps one letter to one field, FK101902 for A through
			// FK101912 for K in order. It passes the whole module, the key and the field to
			// CheckReintegrationNormalLiving_75a_75k_000020. These wrappers make no record-type or
			// post check themselves.
			CheckReintegrationNormalLiving_75a_75k_000020(messages, module, "75A_000020", module.GetFieldElement("FK101902"));
		}

		// 2012-07-12: send 75a-75k for edit: 75b_000020
		public override void Community_75B_000020(IMessages messages, IModule module)
		{
			CheckReintegrationNormalLiving_75a_75k_000020(messages, module, "75B_000020", module.GetFieldElement("FK101903"));
		}

		// 2012-07-12: send 75a-75k for edit: 75c_000020
		public override void TownTrips_75C_000020(IMessages messages, IModule module)
		{
			CheckReintegrationNormalLiving_75a_75k_000020(messages, module, "75C_000020", module.GetFieldElement("FK101904"));
		}

		// 2012-07-12: send 75a-75k for edit: 75d_000020
		public override void SelfCare_75D_000020(IMessages messages, IModule module)
		{
			CheckReintegrationNormalLiving_75a_75k_000020(messages, module, "75D_000020", module.GetFieldElement("FK101905"));
		}

		// 2012-07-12: send 75a-75k for edit: 75e_000020
		public override void WorkActivity_75E_000020(IMessages messages, IModule module)
		{
			CheckReintegrationNormalLiving_75a_75k_000020(messages, module, "75E_000020", module.GetFieldElement("FK101906"));
		}

		// 2012-07-12: send 75a-75k for edit: 75f_000020
		public override void Recreational_75F_000020(IMessages messages, IModule module)
		{
			CheckReintegrationNormalLiving_75a_75k_000020(messages, module, "75F_000020", module.GetFieldElement("FK101907"));
		}

		// 2012-07-12: send 75a-75k for edit: 75g_000020
		public override void SocialActivity_75G_000020(IMessages messages, IModule module)
		{
			CheckReintegrationNormalLiving_75a_75k_000020(messages, module, "75G_000020", module.GetFieldElement("FK101908"));
		}

		// 2012-07-12: send 75a-75k for edit: 75h_000020
		public override void FamilyRole_75H_000020(IMessages messages, IModule module)
		{
			CheckReintegrationNormalLiving_75a_75k_000020(messages, module, "75H_000020", module.GetFieldElement("FK101909"));
		}

		// 2012-07-12: send 75a-75k for edit: 75i_000020
		public override void PersonalRelation_75I_000020(IMessages messages, IModule module)
		{
			CheckReintegrationNormalLiving_75a_75k_000020(messages, module, "75I_000020", module.GetFieldElement("FK101910"));
		}

		// 2012-07-12: send 75a-75k for edit: 75j_000020
		public override void PersonalComfort_75J_000020(IMessages messages, IModule module)
		{
			CheckReintegrationNormalLiving_75a_75k_000020(messages, module, "75J_000020", module.GetFieldElement("FK101911"));
		}

		// 2012-07-12: send 75a-75k for edit: 75k_000020
		public override void LifeEvents_75K_000020(IMessages messages, IModule module)
		{
			// Last of the eleven 000020 wrappers. Keys and field ids move together, so adding or
			// reordering a letter means changing both.
			CheckReintegrationNormalLiving_75a_75k_000020(messages, module, "75K_000020", module.GetFieldElement("FK101912"));
		}
        #region 75
        // 2012-07-12: send 75a-75k for edit: 75a_001589
        public override void LivingQuarters_75A_001589(IMessages messages, IModule module)
		{
			// Uses the same letter-to-field mapping as the 000020 wrappers, FK101902 through
			// FK101912, but routed to the 001589 helper with 001589 rule keys. Keep both sets
			// aligned when a field id changes.
			CheckReintegrationNormalLiving_75a_75k_001589(messages, module, "75A_001589", module.GetFieldElement("FK101902"));
		}

		// 2012-07-12: send 75a-75k for edit: 75B_001589
		public override void Community_75B_001589(IMessages messages, IModule module)
		{
			CheckReintegrationNormalLiving_75a_75k_001589(messages, module, "75B_001589", module.GetFieldElement("FK101903"));
		}

		// 2012-07-12: send 75a-75k for edit: 75C_001589
		public override void TownTrips_75C_001589(IMessages messages, IModule module)
		{
			CheckReintegrationNormalLiving_75a_75k_001589(messages, module, "75C_001589", module.GetFieldElement("FK101904"));
		}

		// 2012-07-12: send 75a-75k for edit: 75D_001589
		public override void SelfCare_75D_001589(IMessages messages, IModule module)
		{
			CheckReintegrationNormalLiving_75a_75k_001589(messages, module, "75D_001589", module.GetFieldElement("FK101905"));
		}

		// 2012-07-12: send 75a-75k for edit: 75E_001589
		public override void WorkActivity_75E_001589(IMessages messages, IModule module)
		{
			CheckReintegrationNormalLiving_75a_75k_001589(messages, module, "75E_001589", module.GetFieldElement("FK101906"));
		}

		// 2012-07-12: send 75a-75k for edit: 75F_001589
		public override void Recreational_75F_001589(IMessages messages, IModule module)
		{
			CheckReintegrationNormalLiving_75a_75k_001589(messages, module, "75F_001589", module.GetFieldElement("FK101907"));
		}

		// 2012-07-12: send 75a-75k for edit: 75G_001589
		public override void SocialActivity_75G_001589(IMessages messages, IModule module)
		{
			CheckReintegrationNormalLiving_75a_75k_001589(messages, module, "75G_001589", module.GetFieldElement("FK101908"));
		}

		// 2012-07-12: send 75a-75k for edit: 75H_001589
		public override void FamilyRole_75H_001589(IMessages messages, IModule module)
		{
			CheckReintegrationNormalLiving_75a_75k_001589(messages, module, "75H_001589", module.GetFieldElement("FK101909"));
		}

		// 2012-07-12: send 75a-75k for edit: 75I_001589
		public override void PersonalRelation_75I_001589(IMessages messages, IModule module)
		{
			CheckReintegrationNormalLiving_75a_75k_001589(messages, module, "75I_001589", module.GetFieldElement("FK101910"));
		}

		// 2012-07-12: send 75a-75k for edit: 75J_001589
		public override void PersonalComfort_75J_001589(IMessages messages, IModule module)
		{
			CheckReintegrationNormalLiving_75a_75k_001589(messages, module, "75J_001589", module.GetFieldElement("FK101911"));
		}

		// 2012-07-12: send 75a-75k for edit: 75K_001589
		public override void LifeEvents_75K_001589(IMessages messages, IModule module)
		{
			CheckReintegrationNormalLiving_75a_75k_001589(messages, module, "75K_001589", module.GetFieldElement("FK101912"));
		}
		#endregion

		/// <summary>
		/// The seven 76 value-set rules, a through g, use consecutive fields FK100511 to FK100517
		/// and the same CheckIsValidValue_000020_0_1_50_70 helper. They apply to FA records only
		/// and, unlike the 76 000520 rules, do not skip post modules.
		/// </summary>
		public override void Spouse_76a_000020(IMessages messages, IModule module)
		{
			// 10/23/2012 Change to apply to all years
			if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordType] != "FA")
			{
				return;
			}

			IFieldElement fldField = module.GetFieldElement("FK100511");
			CheckIsValidValue_000020_0_1_50_70(messages, "76a_000020", fldField);
		}

		public override void Family_76b_000020(IMessages messages, IModule module)
		{
			// 10/23/2012 Change to apply to all years
			if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordType] != "FA")
			{
				return;
			}

			IFieldElement fldField = module.GetFieldElement("FK100512");
			CheckIsValidValue_000020_0_1_50_70(messages, "76b_000020", fldField);
		}

		public override void NonFamily_76c_000020(IMessages messages, IModule module)
		{
			// 10/23/2012 Change to apply to all years
			if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordType] != "FA")
			{
				return;
			}

			IFieldElement fldField = module.GetFieldElement("FK100513");
			CheckIsValidValue_000020_0_1_50_70(messages, "76c_000020", fldField);
		}

		public override void Paid_76d_000020(IMessages messages, IModule module)
		{
			// 10/23/2012 Change to apply to all years
			if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordType] != "FA")
			{
				return;
			}

			IFieldElement fldField = module.GetFieldElement("FK100514");
			CheckIsValidValue_000020_0_1_50_70(messages, "76d_000020", fldField);
		}

		public override void Alone_76e_000020(IMessages messages, IModule module)
		{
			// 10/23/2012 Change to apply to all years
			if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordType] != "FA")
			{
				return;
			}

			IFieldElement fldField = module.GetFieldElement("FK100515");
			CheckIsValidValue_000020_0_1_50_70(messages, "76e_000020", fldField);
		}

		public override void Facility_76f_000020(IMessages messages, IModule module)
		{
			// 10/23/2012 Change to apply to all years
			if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordType] != "FA")
			{
				return;
			}

			IFieldElement fldField = module.GetFieldElement("FK100516");
			CheckIsValidValue_000020_0_1_50_70(messages, "76f_000020", fldField);
		}

		public override void Other_76g_000020(IMessages messages, IModule module)
		{
			// 10/23/2012 Change to apply to all years
			if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordType] != "FA")
			{
				return;
			}

			IFieldElement fldField = module.GetFieldElement("FK100517");
			CheckIsValidValue_000020_0_1_50_70(messages, "76g_000020", fldField);
		}

		// Check Support_Spouse (spouse) for 76_ctrl when Q76a=detail
		public override void Spouse_76a_000520(IMessages messages, IModule module)
		{
			// 10/23/2012 Change to apply to all years
			if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordType] != "FA")
			{
				return;
			}

			// 09/18/2012 - Skip when Post data
			if (IsPost(module.ModuleElement.ModuleID))
				return;

			// Only FK100511 and FK100515 reach CheckSpouse_A_000520, and unlike the other 000520
			// helpers it receives no record type.
			IFieldElement fldSp = module.GetFieldElement("FK100511"); // spouse
			IFieldElement fldLiv = module.GetFieldElement("FK100515"); // alone

			CheckSpouse_A_000520(messages, "76a_000520", fldSp, fldLiv);
		}

		// Check Support_Parents (Family) for 76_ctrl when Q76b=detail
		public override void Family_76b_000520(IMessages messages, IModule module)
		{
			// The record type is read once into a local because it serves both as the FA guard and
			// as an argument to the helper.
			string strRecordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];

			// 10/23/2012 Change to apply to all years
			if (strRecordType != "FA") { return; }

			// 09/18/2012 - Skip when Post data
			if (IsPost(module.ModuleElement.ModuleID))
				return;

			IFieldElement fld1 = module.GetFieldElement("FK100512"); // FM
			IFieldElement fldLiv = module.GetFieldElement("FK100515"); // facility
			IFieldElement fld = module.GetFieldElement("FK100516"); // Hospital
			// CheckFamily_B_000520 takes the rule key before messages, unlike the other 000520
			// helpers here. It receives FK100512, FK100515, FK100516 and a null last argument.
			CheckFamily_B_000520("76b_000520", messages, strRecordType, fld1, fldLiv, fld, null);
		}

		// Check Support_Friend (non family) for 76_ctrl when Q76c=detail
		public override void NonFamily_76c_000520(IMessages messages, IModule module)
		{
			string strRecordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];

			// 10/23/2012 Change to apply to all years
			if (strRecordType != "FA") { return; }

			// 09/18/2012 - Skip when Post data
			if (IsPost(module.ModuleElement.ModuleID))
				return;

			IFieldElement fld1 = module.GetFieldElement("FK100513"); // NF
			IFieldElement fldLiv = module.GetFieldElement("FK100515"); // facility
			IFieldElement fld = module.GetFieldElement("FK100516"); // Hospital

			// Passes the same field set as the family rule but with FK100513 in first place, and
			// this helper takes messages first.
			CheckNonFamily_C_000520(messages, "76c_000520", strRecordType, fld1, fldLiv, fld, null);
		}

		// Check Support_Personal_Att (paid) for 76_ctrl when Q76d=detail
		public override void Paid_76d_000520(IMessages messages, IModule module)
		{
			string strRecordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];

			// 10/23/2012 Change to apply to all years
			if (strRecordType != "FA") { return; }

			// 09/18/2012 - Skip when Post data
			if (IsPost(module.ModuleElement.ModuleID))
				return;

			IFieldElement fld1 = module.GetFieldElement("FK100514"); // PD
			IFieldElement fldLiv = module.GetFieldElement("FK100515"); // Facility
			IFieldElement fld = module.GetFieldElement("FK100516"); // Hospital

			// Passes FK100514 first, then FK100515, FK100516 and a null last argument.
			CheckPaid_D_000520(messages, "76d_000520", strRecordType, fld1, fldLiv, fld, null);
		}

		// Check Support_Living_alone (alone) for 76_ctrl when Q76e=detail
		public override void Alone_76e_000520(IMessages messages, IModule module)
		{
			string strRecordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];

			// 10/23/2012 Change to apply to all years
			if (strRecordType != "FA") { return; }

			// 09/18/2012 - Skip when Post data
			if (IsPost(module.ModuleElement.ModuleID))
				return;

			IFieldElement fld1 = module.GetFieldElement("FK100511"); // SP
			IFieldElement fld2 = module.GetFieldElement("FK100512"); // FM
			IFieldElement fld3 = module.GetFieldElement("FK100513"); // NF
			IFieldElement fld4 = module.GetFieldElement("FK100514"); // PD
			IFieldElement fldLiv = module.GetFieldElement("FK100515"); // Facility
			IFieldElement fld = module.GetFieldElement("FK100516"); // Hospital

			// The alone rule passes every support field from FK100511 to FK100514 plus FK100515
			// and FK100516, so this check sees six fields. The last argument is again null.
			CheckAlone_E_000520(messages, "76e_000520", strRecordType, fld1, fld2, fld3, fld4, fldLiv, fld, null);
		}

		// Check Support_Living_Facility (facility) for 76_000520 when Q76f=detail
		public override void Facility_76f_000520(IMessages messages, IModule module)
		{
			string strRecordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];

			// 10/23/2012 Change to apply to all years
			if (strRecordType != "FA") { return; }

			// 09/18/2012 - Skip when Post data
			if (IsPost(module.ModuleElement.ModuleID))
				return;

			IFieldElement fld2 = module.GetFieldElement("FK100512"); // FM
			IFieldElement fld3 = module.GetFieldElement("FK100513"); // NF
			IFieldElement fld4 = module.GetFieldElement("FK100514"); // PD
			IFieldElement fldLiv = module.GetFieldElement("FK100515"); // Facility
			IFieldElement fld = module.GetFieldElement("FK100516"); // Hospital

			// The facility rule passes FK100512 to FK100516, leaving out the FK100511 field that
			// the alone rule includes.
			CheckFacility_F_000520(messages, "76f_000520", strRecordType, fld2, fld3, fld4, fldLiv, fld, null);
		}
		// 77 - Living Setting - FUA

        public override void LivingSetting_77_000020(IMessages messages, IModule module)
		{
			// FA only, with no post check.
			if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordType] != "FA")
			{
				return;
			}

			IFieldElement fldCurrLivSetting = module.GetFieldElement("FK100217");
			String strCurrLivSetting = fldCurrLivSetting.ValidateValue;
			// Membership is an exact string match, because List.Contains uses ordinal string
			// equality. So "01", " 1" or "1.0" are rejected, "9" and "0" are out, and "-50" and
			// "-70" are accepted. An empty value never reaches the list and is not applicable. The
			// list is rebuilt on every call.
			List<String> vlst = new List<String>() { "1", "2", "3", "4", "5", "6", "7", "8", "-50", "-70" };
			if (strCurrLivSetting.Length > 0 && !vlst.Contains(strCurrLivSetting))
			{ // Give error 000020.
				// The header is followed by a space before being passed as message text.
				messages.Create("LIVSET_000020", "77_000020", fldCurrLivSetting.FieldDetail.UserHeader + " ", 0, fldCurrLivSetting);
			}
			else
			{
				messages.AddNotApplicableMessageKey("77_000020");
			}
		}

		/// See base for method descriptions
		public override void LivingSetting_77_000530(IMessages messages, IModule module) {
			// FA only, with no post check. The hospital support field FK100516 and the living
			// setting FK100217 are handed together to CheckHospitalLiving_000530, which ties rule
			// 77 to a 76 field.
			if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordType] != "FA")
			{
				return;
			}

			IFieldElement fldSupportHospital = module.GetFieldElement("FK100516");
			IFieldElement fldLivSetting = module.GetFieldElement("FK100217");
			CheckHospitalLiving_000530(messages, "77_000530", fldSupportHospital, fldLivSetting);
		}

		#endregion

		#region 78 - Vocational Status - FUA
		/// <summary>
		/// The thirteen 78 rules, a through m, each check one field, FK100811 through FK100823 in
		/// order, with CheckVocationStatus_000020. They apply to FA records only and have no post
		/// check.
		/// </summary>
		public override void PaidFull_78a_000020(IMessages messages, IModule module)
		{
			if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordType] != "FA")
			{
				return;
			}
			IFieldElement fld = module.GetFieldElement("FK100811");
			CheckVocationStatus_000020(messages, "78a_000020", fld);
		}

	    public override void PaidPart_78b_000020(IMessages messages, IModule module)
	    {
	        if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordType] != "FA")
	        {
	            return;
	        }
	        IFieldElement fld = module.GetFieldElement("FK100812");
	        CheckVocationStatus_000020(messages, "78b_000020", fld);
	    }

		public override void PaidAdjusted_78c_000020(IMessages messages, IModule module)
		{
			if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordType] != "FA")
			{
				return;
			}
			IFieldElement fld = module.GetFieldElement("FK100813");
			CheckVocationStatus_000020(messages, "78c_000020", fld);
		}

		public override void UnpaidFull_78d_000020(IMessages messages, IModule module)
		{
			if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordType] != "FA")
			{
				return;
			}
			IFieldElement fld = module.GetFieldElement("FK100814");
			CheckVocationStatus_000020(messages, "78d_000020", fld);
		}

		public override void UnpaidPart_78e_000020(IMessages messages, IModule module)
		{
			if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordType] != "FA")
			{
				return;
			}
			IFieldElement fld = module.GetFieldElement("FK100815");
			CheckVocationStatus_000020(messages, "78e_000020", fld);
		}

		public override void UnpaidAdjusted_78f_000020(IMessages messages, IModule module)
		{
			if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordType] != "FA")
			{
				return;
			}
			IFieldElement fld = module.GetFieldElement("FK100816");
			CheckVocationStatus_000020(messages, "78f_000020", fld);
		}

		public override void StudentFull_78g_000020(IMessages messages, IModule module)
		{
			if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordType] != "FA")
			{
				return;
			}
			IFieldElement fld = module.GetFieldElement("FK100817");
			CheckVocationStatus_000020(messages, "78g_000020", fld);
		}

		public override void StudentPart_78h_000020(IMessages messages, IModule module)
		{
			if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordType] != "FA")
			{
				return;
			}
			IFieldElement fld = module.GetFieldElement("FK100818");
			CheckVocationStatus_000020(messages, "78h_000020", fld);
		}

		public override void StudentAdjusted_78i_000020(IMessages messages, IModule module)
		{
			if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordType] != "FA")
			{
				return;
			}
			IFieldElement fld = module.GetFieldElement("FK100819");
			CheckVocationStatus_000020(messages, "78i_000020", fld);
		}

		public override void Unemployed_78j_000020(IMessages messages, IModule module)
		{
			if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordType] != "FA")
			{
				return;
			}
			IFieldElement fld = module.GetFieldElement("FK100820");
			CheckVocationStatus_000020(messages, "78j_000020", fld);
		}

		public override void RetiredAge_78k_000020(IMessages messages, IModule module)
		{
			if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordType] != "FA")
			{
				return;
			}
			IFieldElement fld = module.GetFieldElement("FK100821");
			CheckVocationStatus_000020(messages, "78k_000020", fld);
		}

		public override void RetiredDisability_78l_000020(IMessages messages, IModule module)
		{
			if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordType] != "FA")
			{
				return;
			}
			IFieldElement fld = module.GetFieldElement("FK100822");
			CheckVocationStatus_000020(messages, "78l_000020", fld);
		}

		public override void None_78m_000020(IMessages messages, IModule module)
		{
			if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordType] != "FA")
			{
				return;
			}
			IFieldElement fld = module.GetFieldElement("FK100823");
			// Maps to FK100823, the last field of the 78 sequence.
			CheckVocationStatus_000020(messages, "78m_000020", fld);
		}
		#endregion

	}
}
