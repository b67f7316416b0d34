using System;
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;
using LORLANIX.EditsRules;
using LORLANIX.DataAccess;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Data;
using System.Linq;
using LORLANIX.DataAccess.Cache.LookUps;

namespace LORLANIX.EditsRules
{
	#region [ Data Quality 8.23 Report syntax ] ...
	/* Data Quality 8.23 Report syntax:
	 * 
	 * <Report Name="Mental_Health" Version="8.23" VersionDate="March 31, 2014" CIHI_ACID="1683" CIHI_ReportMnemonic="DQE_Mental_Health_DPAD_MOHLTC">
	 * <Record Name="M3.00 Header Record: Type H" FieldSize="156">
	 * <Section Name="Header Record I">
	 * <!-- +===========================================================================+-->
	 * <!-- |  8.2.1 Header Record Edit M3.00_H_010010: Receiver ID (Field 4 of TORI)   |-->
	 * <!-- +===========================================================================+--> 
	 * <Edit ID="M3.00_H_010010" 
	 * Condition="($Z05001 = [A-Za-z])" 
	 * UserInstruction="Receiver ID (Field 4 of TORI) must be valid region alpha character" 
	 * ReportText="m3_header_010010:"
	 * Type="Minor"
	 * CIHI_ECID="181"
	 * CIHI_ECMnemonic="DQE_Mental_Health_DPAD_MOHLTC_181"
	 * CIHI_Conjunct100="AND">	
	 * 	<Abstraction Field="Field 4 of TORI" AbstractField="Z05" Occurrence="1"></Abstraction>
	 * </Edit>
	 */
	#endregion

	public partial class MHRS_EditMethods2014 : MHRS_EditMethodsBase
	{

		#region [ DateStayBegan_CC1_001170 ] ...

		/// <summary>
		/// To minimize the exported PHI, we will add this to include the fields to be passed back as referenced fields.
		/// Object to add message keys as "NotApplicable" to the given
		/// messages object unless they are already included.
		/// <para>
		/// Resulting Validation messages that are returned in the given messages object
		/// contain all of the related fields for each message.
		/// Messages may be added manually in where desired in the code.
		/// </para>
		/// <para>
		/// One or more of the following message keys should be processed:
		/// </para>
		/// <para>CC1_001170</para>
		/// </summary>
		/// <param name="messages">A messages object that the associated messages can be included in.</param>
		/// <param name="module">An LORLANIX.ClassInterfaces.IModule object that contains the field references to be evaluated.</param>
		public override void DateStayBegan_CC1_001170(IMessages messages, IModule module)
		{
			const string FK_CCDateStayBegan = "FK300401";
			IFieldElement fe_CCDateStayBegan = module.GetFieldElement(FK_CCDateStayBegan, 1);
            bool CheckforNotApplied = true;
            // A value that is not a date is not judged here. It falls through to the
            // not-applicable key, so this edit never reports on blank or malformed dates.
            if (cCommonMethods.IsDate(fe_CCDateStayBegan.ValidateValue))
            {
                DateTime dtCCDateStayBegan = cCommonMethods.ParseDateTime(fe_CCDateStayBegan.ValidateValue);

                // The cutoff is by year and month only, so any date from 1 October 2005 onward
                // passes. For example, 2005-09-30 is rejected and 2005-10-01 is accepted.
                if (dtCCDateStayBegan.Year < 2005 || (dtCCDateStayBegan.Year == 2005 && dtCCDateStayBegan.Month < 10))
                {
                    IMessage message = new cMessage(eMessageType.Error, "CC1_001170", "CC1_001170", "Invalid CC1 Date Stay Began.  Admissions prior to the Oct 1, 2005 Ontario mandate will not be accepted into OMHRS.");
                    message.MessageFields.Include(new cMessageField(fe_CCDateStayBegan));
                    messages.Include(message);
                    // Clearing the flag keeps the not-applicable key from being added alongside a
                    // real message for the same key.
                    CheckforNotApplied = false;
                }
            }

            //CheckforNotApplied is true, if no message was added above
            if (CheckforNotApplied) messages.AddNotApplicableMessageKey("CC1_001170");
		}
		#endregion

		#region [ AssessmentRefDate_A1_001100 ] ...
		/// <summary>
		/// To minimize the exported PHI, we will add this to include the fields to be passed back as referenced fields.
		/// Object to add message keys as "NotApplicable" to the given
		/// messages object unless they are already included.
		/// <para>
		/// Resulting Validation messages that are returned in the given messages object
		/// contain all of the related fields for each message.
		/// Messages may be added manually in where desired in the code.
		/// </para>
		/// <para>
		/// One or more of the following message keys should be processed:
		/// </para>
		/// <para>A1_001100</para>
		/// </summary>
		/// <param name="messages">A messages object that the associated messages can be included in.</param>
		/// <param name="module">An LORLANIX.ClassInterfaces.IModule object that contains the field references to be evaluated.</param>
		public override void AssessmentRefDate_A1_001100(IMessages messages, IModule module)
		{
			const string FK_AssessmentRefDate = "FK300601";
			IFieldElement fe_AssessmentRefDate = module.GetFieldElement(FK_AssessmentRefDate, 1);
			bool CheckforNotApplied = true;
            // Blank or non-date values are marked not applicable rather than reported.
            if (cCommonMethods.IsDate(fe_AssessmentRefDate.ValidateValue))
			{
				DateTime dtAssessmentRefDate = cCommonMethods.ParseDateTime(fe_AssessmentRefDate.ValidateValue);
				// This is the same October 2005 month cutoff as CC1_001170, applied to the
				// assessment reference date. A day within October 2005 does not affect the result.
				if (dtAssessmentRefDate.Year < 2005 || (dtAssessmentRefDate.Year == 2005 && dtAssessmentRefDate.Month < 10))
				{
					IMessage message = new cMessage(eMessageType.Error, "A1_001100", "A1_001100", "Invalid A1 Assessment Reference Date.  Assessments prior to the Oct 1, 2005 Ontario mandate will not be accepted into OMHRS.");
					message.MessageFields.Include(new cMessageField(fe_AssessmentRefDate));
					messages.Include(message);
					CheckforNotApplied = false;
				}
            }

			if (CheckforNotApplied) messages.AddNotApplicableMessageKey("A1_001100");
		}
		#endregion

        #region [ AssessmentReferenceDate_A1_001430 ] ...
		/// <summary>
		/// To minimize the exported PHI, we will add this to include the fields to be passed back as referenced fields.
		/// Object to add message keys as "NotApplicable" to the given
		/// messages object unless they are already included.
		/// <para>
		/// Resulting Validation messages that are returned in the given messages object
		/// contain all of the related fields for each message.
		/// Messages may be added manually in where desired in the code.
		/// </para>
		/// <para>
		/// One or more of the following message keys should be processed:
		/// </para>
		/// <para>A1_001430</para>
		/// <para></para>
		/// </summary>
		/// <param name="messages">A messages object that the associated messages can be included in.</param>
		/// <param name="module">An LORLANIX.ClassInterfaces.IModule object that contains the field references to be evaluated.</param>
		public override void AssessmentReferenceDate_A1_001430(IMessages messages, IModule module)
		{
			//Start with Assessment Record...
			string header = module.ModuleElement.RecordElement[eRecordSettingKey.Current];
			//Check only for Quarterly or Correction.
			if (header != "Q" && header != "C") return;

			// This stays false unless both dates parse and the comparison branches above fire.
			// Every other path ends as not applicable.
			bool bReturnMessage = false;
			
			const string FK_AA4FacilityNumber = "FK300006";
			IFieldElement fe_AA4FacilityNumber = module.GetFieldElement(FK_AA4FacilityNumber, 1);
            // The admission lookup is keyed only by the parsed facility number. The text of the
            // message also names the chart and case record numbers.
            long lAA4FacilityNumber = cCommonMethods.ParseLong(fe_AA4FacilityNumber.ValidateValue);

			//Next, pick up A1Assessment Reference Date for the corresponding Admission record in MHRS.
			string sMHRSAdmissionA1 = GetMHRSAdmissionA1(lAA4FacilityNumber);

			//Pick up A1 A1Assessment Reference Date from current file/module.
			const string FK_AssessmentReferenceDate = "FK300601";
			IFieldElement fe_AssessmentReferenceDate = module.GetFieldElement(FK_AssessmentReferenceDate, 1);
			string sAssessmentReferenceDate = fe_AssessmentReferenceDate.ValidateValue;

			//Finally, do the comparison
			if (cCommonMethods.IsDate(sMHRSAdmissionA1) && cCommonMethods.IsDate(sAssessmentReferenceDate))
			{
				// Both dates must parse before any comparison is made. If the admission record has
				// no A1 date, the edit is marked not applicable.
				if (cCommonMethods.DateDiffCompare(sMHRSAdmissionA1, sAssessmentReferenceDate) < 0)
				{
					bReturnMessage = true;
				}
				else if (cCommonMethods.DateDiffCompare(sMHRSAdmissionA1, sAssessmentReferenceDate) <= 0)
				{
					bReturnMessage = true;
				}
			}

			// A message and the not-applicable key are mutually exclusive here. Exactly one of
			// them is recorded for each Quarterly or Correction record.
			if (bReturnMessage)
			{
				IMessage message = new cMessage(eMessageType.Error, "A1_001430", "A1_001430", "Invalid A1 Assessment Reference Date. Assessment Reference Date must be > A1 Assessment Reference Date of the associated Admission record (same AA4 Facility Number, X30 Chart Number and AA3 Case Record Number).");
				message.MessageFields.Include(new cMessageField(fe_AssessmentReferenceDate));
				messages.Include(message);
			}
			else
			{
				messages.AddNotApplicableMessageKey("A1_001430");
			}
		}
		#endregion

		#region [ AssessmentReferenceDate_A1_001461 ] ...
		/// <summary>
		/// To minimize the exported PHI, we will add this to include the fields to be passed back as referenced fields.
		/// Object to add message keys as "NotApplicable" to the given
		/// messages object unless they are already included.
		/// <para>
		/// Resulting Validation messages that are returned in the given messages object
		/// contain all of the related fields for each message.
		/// Messages may be added manually in where desired in the code.
		/// </para>
		/// <para>
		/// One or more of the following message keys should be processed:
		/// </para>
		/// <para>A1_001461</para>
		/// <para></para>
		/// </summary>
		/// <param name="messages">A messages object that the associated messages can be included in.</param>
		/// <param name="module">An LORLANIX.ClassInterfaces.IModule object that contains the field references to be evaluated.</param>
		public override void AssessmentReferenceDate_A1_001461(IMessages messages, IModule module)
		{
			//Start with Assessment Record...
			string header = module.ModuleElement.RecordElement[eRecordSettingKey.Current];
			//Check only for Quarterly or Correction.
			if (header != "Q" && header != "C") return;

			bool bReturnMessage = false;

			//Start by picking up AA4 Facility Number and X30 Chart Number from current file/rec/module.
			const string FK_AA4FacilityNumber = "FK300006";
			IFieldElement fe_AA4FacilityNumber = module.GetFieldElement(FK_AA4FacilityNumber, 1);
            // The facility number is the only value passed to the discharge lookup. The chart
            // number parsed below is not used in the comparison.
            long lAA4FacilityNumber = cCommonMethods.ParseLong(fe_AA4FacilityNumber.ValidateValue);

			const string FK_X30ChartNumber = "FK300112";
			IFieldElement fe_X30ChartNumber = cCommonMethods.GetFieldElement(module, FK_X30ChartNumber, 1);
            long lX30ChartNumber = cCommonMethods.ParseLong(fe_X30ChartNumber.ValidateValue);

			//Next, pick up A1 Assessment Reference Date for the corresponding Discharge record in MHRS.
			string smhrsDischargeDate = GetMHRSDischargeA1(lAA4FacilityNumber);

			//Pick up A1 A1Assessment Reference Date from current file/module.
			const string FK_AssessmentReferenceDate = "FK300601";
			IFieldElement fe_AssessmentReferenceDate = module.GetFieldElement(FK_AssessmentReferenceDate, 1);
			string sAssessmentReferenceDate = fe_AssessmentReferenceDate.ValidateValue;

			//Finally, do the comparison

			if (cCommonMethods.IsDate(smhrsDischargeDate) && cCommonMethods.IsDate(sAssessmentReferenceDate) && cCommonMethods.DateDiffCompare(sAssessmentReferenceDate, smhrsDischargeDate) <= 0)
			{
				bReturnMessage = true;
			}


			// Record types other than Q and C return earlier without adding either a message or a
			// not-applicable key.
			if (bReturnMessage)
			{
				IMessage message = new cMessage(eMessageType.Error, "A1_001461", "A1_001461", "Invalid A1 Assessment Reference Date. Assessment Reference Date must be <= A1 Assessment Reference Date of the associated Discharge record (same AA4 Facility Number, X30 Chart Number and AA3 Case Record Number).");
				message.MessageFields.Include(new cMessageField(fe_AssessmentReferenceDate));
				messages.Include(message);
			}
			else
			{
				messages.AddNotApplicableMessageKey("A1_001461");
			}
		}
		#endregion

		#region [ DischDate_X80_001150 ] ...
		/// <summary>
		/// To minimize the exported PHI, we will add this to include the fields to be passed back as referenced fields.
		/// Object to add message keys as "NotApplicable" to the given
		/// messages object unless they are already included.
		/// <para>
		/// Resulting Validation messages that are returned in the given messages object
		/// contain all of the related fields for each message.
		/// Messages may be added manually in where desired in the code.
		/// </para>
		/// <para>
		/// One or more of the following message keys should be processed:
		/// </para>
		/// <para>X80_001150</para>
		/// <para>X80 Discharge Date must be equal to or later than CC1 Date Stay Began on a short stay record</para>
		/// </summary>
		/// <param name="messages">A messages object that the associated messages can be included in.</param>
		/// <param name="module">An LORLANIX.ClassInterfaces.IModule object that contains the field references to be evaluated.</param>
		public override void DischDate_X80_001150(IMessages messages, IModule module)
		{
			// Only Short Stay records are evaluated. Every other record type returns with nothing
			// recorded for X80_001150.
			string header = module.ModuleElement.RecordElement[eRecordSettingKey.Current];
			//Check only for Short Stay.
			if (header != "S") return;

			const string FK_DischDate = "FK302405";
			IFieldElement fe_DischDate = module.GetFieldElement(FK_DischDate, 1);
            string dtDischDate = fe_DischDate.ValidateValue;

			const string FK_ccDateStayBegan = "FK300401";
			IFieldElement fe_ccDateStayBegan = module.GetFieldElement(FK_ccDateStayBegan, 1);
			string sCCDateStayBegan = fe_ccDateStayBegan.ValidateValue;

			// Both fields must hold dates. If either is blank or malformed, the rule is not
			// applicable.
			if (cCommonMethods.IsDate(fe_DischDate.ValidateValue) && cCommonMethods.IsDate(fe_ccDateStayBegan.ValidateValue))
			{
				// A message is raised only when DateDiffCompare returns exactly 1. Any other
				// result, including equal dates, counts as not applicable.
				if (cCommonMethods.DateDiffCompare(dtDischDate, sCCDateStayBegan) == 1)
				{
					IMessage message = new cMessage(eMessageType.Error, "X80_001150", "X80_001150", "Invalid X80 Discharge Date. On a short stay record X80 Discharge Date must be greater than or equal to CC1 Date Stay Began.");
					message.MessageFields.Include(new cMessageField(fe_DischDate));
					message.MessageFields.Include(new cMessageField(fe_ccDateStayBegan));
					messages.Include(message);
				}
				else
				{
					messages.AddNotApplicableMessageKey("X80_001150");
				}
			}
			else
			{
				messages.AddNotApplicableMessageKey("X80_001150");
			}
		}
		#endregion

		#region [ OtherMedicalDiagnoses_I11_001181 ] ...
		/// <summary>
		/// Object to add message keys as "NotApplicable" to the given
		/// messages object unless they are already included.
		/// <para>
		/// Resulting Validation messages that are returned in the given messages object
		/// contain all of the related fields for each message.
		/// Messages may be added manually in where desired in the code.
		/// </para>
		/// <para>
		/// One or more of the following message keys should be processed:
		/// </para>
		/// <para>I11_001181</para>
		/// </summary>
		/// <param name="messages">A messages object that the associated messages can be included in.</param>
		/// <param name="module">An LORLANIX.ClassInterfaces.IModule object that contains the field references to be evaluated.</param>
        public override void OtherMedicalDiagnoses_I11_001181(IMessages messages, IModule module)
        {
            // One check runs per occurrence of the other-diagnosis field. Each occurrence gets its
            // own edit key, so a single bad code does not hide the others.
            foreach (IFieldElement fe_OMDiag in module.Fields["FK301494"].FieldElements)
            {
                CheckOtherMedicalDiagnoses_I11h_001181(messages, cCommonMethods.GetFieldElement(module, "FK301494", fe_OMDiag.OccurrenceNumber));
            }
        }

		private void CheckOtherMedicalDiagnoses_I11h_001181(IMessages messages, IFieldElement other)
		{
			//Start with I11h Other Medical Diagnoses for MHR module.
            bool bHitOR = false;
			string strMHROtherDiagn = "";
			strMHROtherDiagn = other == null ? "" : other.ValidateValue;
			// The key is built from the field's CIHI_ID. This dereferences other even though the
			// line above allows for null.
			string EditKey = "I11_001181" + other.FieldDetail.CIHI_ID;
			// An empty diagnosis is never looked up and ends as not applicable.
			if (strMHROtherDiagn.Length > 0)
			{
                // Check for retired codes.
                if (CachedLookUps.GetInstance().LookUpICDDiagnosis10Table.Rows.WhereEquals(r => r.ValidateCode, strMHROtherDiagn).Where(r => !string.IsNullOrWhiteSpace(r.ValidTo.ToString())).Select(r => r.ValidateCode).FirstOrDefault() == null)
                   { bHitOR = true;}
			}

			// The message is attached to the single occurrence that was checked.
			if (bHitOR)
			{
				IMessage message = new cMessage(eMessageType.Error, EditKey, EditKey, "Invalid I11 Other Medical Diagnoses. ICD-10-CA code must not be a psychiatric conditions (F00 - F99)");
				message.MessageFields.Include(new cMessageField(other));
				messages.Include(message);
			}
			else
			{
				messages.AddNotApplicableMessageKey(EditKey);
			}
		}
		#endregion

		#region [ PostalCode_X60_001200 ] ...
		/// <summary>
		/// To minimize the exported PHI, we will add this to include the fields to be passed back as referenced fields.
		/// Object to add message keys as "NotApplicable" to the given
		/// messages object unless they are already included.
		/// <para>
		/// Resulting Validation messages that are returned in the given messages object
		/// contain all of the related fields for each message.
		/// Messages may be added manually in where desired in the code.
		/// </para>
		/// <para>
		/// One or more of the following message keys should be processed:
		/// </para>
		/// <para>X60_001200</para>
		/// <para></para>
		/// </summary>
		/// <param name="messages">A messages object that the associated messages can be included in.</param>
		/// <param name="module">An LORLANIX.ClassInterfaces.IModule object that contains the field references to be evaluated.</param>
		public override void PostalCode_X60_001200(IMessages messages, IModule module)
		{
			const string FK_MHestTemp = "FK300410";
			IFieldElement fe_MHestTemp = module.GetFieldElement(FK_MHestTemp, 1);

			// The full pattern requires letter-digit-letter-digit-letter-digit at the start, with
			// no space allowed between the two halves. First letters outside the listed set (such
			// as D, F, I, O, Q, U, W, Z) fail. IgnoreCase lets lower-case input match, which the
			// message text says must be upper case.
			Regex regexpCAPC = new Regex(@"^[ABCEGHJKLMNPRSTVXY][0-9][ABCDEFGHIJKLMNOPQRSTUVWXYZ][0-9][ABCDEFGHIJKLMNOPQRSTUVWXYZ][0-9]", RegexOptions.Compiled | RegexOptions.IgnoreCase);
			// Only a value of exactly three characters forming a valid forward sortation area
			// matches this pattern.
			Regex regexpFSA = new Regex(@"^[ABCEGHJKLMNPRSTVXY][0-9][ABCDEFGHIJKLMNOPQRSTUVWXYZ]$", RegexOptions.Compiled | RegexOptions.IgnoreCase);

			// An empty postal code is not applicable rather than invalid.
			if (fe_MHestTemp.ValidateValue.Length > 0)
			{
				// The two literal codes are compared exactly. Whitespace or a plus sign around -70
				// or -90 will not match.
				if (regexpCAPC.IsMatch(fe_MHestTemp.ValidateValue) || // - 6 char postal code
					regexpFSA.IsMatch(fe_MHestTemp.ValidateValue) || // - Facility Code FSA (first 3)
					fe_MHestTemp.ValidateValue == "-70" || // - Invalid Province/Territory/Country Code
					fe_MHestTemp.ValidateValue == "-90" // - Valid Foreign Country Code
					)
				{
					messages.AddNotApplicableMessageKey("X60_001200");
				}
				else
				{
					IMessage message = new cMessage(eMessageType.Error, "X60_001200", "X60_001200", "Invalid X60. Postal Code of Patient's Residence must be one of (ANANAN, ANA,  -70,  -90) with the alpha characters as upper case.");
					message.MessageFields.Include(new cMessageField(fe_MHestTemp));
					messages.Include(message);
				}
			}
			else
			{
				messages.AddNotApplicableMessageKey("X60_001200");
			}
		}
		#endregion

		#region [ OtherMedicalDiagnoses_I11_BB1_001221 ] ...
		/// <summary>
		/// Object to add message keys as "NotApplicable" to the given
		/// messages object unless they are already included.
		/// <para>
		/// Resulting Validation messages that are returned in the given messages object
		/// contain all of the related fields for each message.
		/// Messages may be added manually in where desired in the code.
		/// </para>
		/// <para>
		/// One or more of the following message keys should be processed:
		/// </para>
		/// <para>I11_001221</para>
		/// </summary>
		/// <param name="messages">A messages object that the associated messages can be included in.</param>
		/// <param name="module">An LORLANIX.ClassInterfaces.IModule object that contains the field references to be evaluated.</param>
		public override void OtherMedicalDiagnoses_I11_BB1_001221(IMessages messages, IModule module)
		{
			foreach (IFieldElement fe_OMDiag in module.Fields["FK301494"].FieldElements)
			{
				CheckOtherMedicalDiagnoses_I11_BB1_001221(messages, module, cCommonMethods.GetFieldElement(module, "FK301494", fe_OMDiag.OccurrenceNumber));
			}
		}

		private void CheckOtherMedicalDiagnoses_I11_BB1_001221(IMessages messages, IModule module, IFieldElement othDiagnosis)
		{
			//Start with Other Diagnoses.
			string EditKey = "001221_BB1_" + othDiagnosis?.ToString();
			bool bHitOR = false;
			string strMHROtherDiagn = "";
			// A null occurrence is treated as an empty code. It is then skipped and keyed as not
			// applicable.
			strMHROtherDiagn = othDiagnosis == null ? "" : othDiagnosis.ValidateValue;
			//Now, pick up BB1 Sex.
			IFieldElement fe_Sex = cCommonMethods.GetFieldElement(module, "FK300302", 1);
			//We have to take value label picked from valid set.
			string str_BB1_Sex = cCommonMethods.GetFieldValidValue(fe_Sex);
			if (strMHROtherDiagn.Length > 0)
			{
				//Use this MHR diagnosis code to find diagnosis gender code in LookupDiagnosis table.
                string gender = CachedLookUps.GetInstance().LookUpICDDiagnosis10Table.Rows.WhereEquals(r => r.ValidateCode, strMHROtherDiagn).Where(r => !string.IsNullOrWhiteSpace(r.ValidTo.ToString())).Select(r => r.Gender).FirstOrDefault();
                // Lookup gender N accepts only M or O, and G accepts only F or O. Any other gender
                // from the lookup, or no matching row, never raises a message. For example, gender
                // N with sex F is flagged.
                if ((gender == "N" && str_BB1_Sex != "M" && str_BB1_Sex != "O") ||
                        (gender == "G" && str_BB1_Sex != "F" && str_BB1_Sex != "O"))
				{
					bHitOR = true;
				}
			}

			if (bHitOR)
			{
				IMessage message = new cMessage(eMessageType.Error, EditKey, EditKey, "Invalid ICD-10-CA code. ICD-10-CA code must conform with age/sex validation rules.");
				message.MessageFields.Include(new cMessageField(othDiagnosis));
				// Both the diagnosis and the sex field are returned, so the user sees the pair
				// that conflicts.
				message.MessageFields.Include(new cMessageField(fe_Sex));
				messages.Include(message);
			}
			else
			{
				messages.AddNotApplicableMessageKey(EditKey);
			}
		}
		#endregion

		#region [ OtherMedicalDiagnoses_I11_Age_001221 ] ...
		/// <summary>
		/// Object to add message keys as "NotApplicable" to the given
		/// messages object unless they are already included.
		/// <para>
		/// Resulting Validation messages that are returned in the given messages object
		/// contain all of the related fields for each message.
		/// Messages may be added manually in where desired in the code.
		/// </para>
		/// <para>
		/// One or more of the following message keys should be processed:
		/// </para>
		/// <para>I11_001221_LF1</para>
		/// </summary>
		/// <param name="messages">A messages object that the associated messages can be included in.</param>
		/// <param name="module">An LORLANIX.ClassInterfaces.IModule object that contains the field references to be evaluated.</param>
		public override void OtherMedicalDiagnoses_I11_Age_001221(IMessages messages, IModule module)
		{
			foreach (IFieldElement fe_OMDiag in module.Fields["FK301494"].FieldElements)
			{
				CheckOtherMedicalDiagnoses_I11_Age_001221(messages, module, cCommonMethods.GetFieldElement(module, "FK301494", fe_OMDiag.OccurrenceNumber));
			}
		}

		private void CheckOtherMedicalDiagnoses_I11_Age_001221(IMessages messages, IModule module, IFieldElement othDiagnosis)
		{
			// The key uses the occurrence number, so each diagnosis slot reports separately. This
			// reads othDiagnosis before the null check below.
			string EditKey = "001221_Age_" + othDiagnosis.OccurrenceNumber.ToString();
			bool bHitOR = false;
			string strMHROtherDiagn = "";
			strMHROtherDiagn = othDiagnosis == null ? "" : othDiagnosis.ValidateValue;
            int s_Age;
            // The age comes from the valid-value label of FK302711 and is parsed as an integer. If
            // the label is not numeric, the result depends on ParseInteger.
            s_Age = cCommonMethods.ParseInteger(cCommonMethods.GetFieldValidValue(cCommonMethods.GetFieldElement(module, "FK302711", 1)));
            if (strMHROtherDiagn.Length > 0)
            {
                //Use this MHR diagnosis code to find diagosis age start and age end codes in LookupDiagnosis table.
                CachedLookUps clu = (CachedLookUps.GetInstance()); ;
                // Both bounds come from the first lookup row with a ValidTo; a code with no such
                // row is not checked.
                var diagnosisRow = clu.LookUpICDDiagnosis10Table.Rows.WhereEquals(r => r.ValidateCode, strMHROtherDiagn).Where(r => !string.IsNullOrWhiteSpace(r.ValidTo.ToString())).FirstOrDefault();
                if (diagnosisRow != null)
                {
                    // The age range is inclusive at both ends. For example, with bounds 15 to 55,
                    // ages 15 and 55 pass while 14 and 56 are flagged.
                    if (diagnosisRow.AgeLow > s_Age || diagnosisRow.AgeHigh < s_Age)
                    {
                        bHitOR = true;
                    }
                }
            }

			if (bHitOR)
			{
				IMessage message = new cMessage(eMessageType.Error, EditKey, EditKey, "Invalid ICD-10-CA code.  ICD-10-CA code must conform with age/sex validation rules.");
				message.MessageFields.Include(new cMessageField(othDiagnosis));
				messages.Include(message);
			}
			else
			{
				messages.AddNotApplicableMessageKey(EditKey);
			}
		}
		#endregion

		#region [ NoIncome_BB6g_001360 ] ...
		/// <summary>
		/// To minimize the exported PHI, we will add this to include the fields to be passed back as referenced fields.
		/// Object to add message keys as "NotApplicable" to the given
		/// messages object unless they are already included.
		/// <para>
		/// Resulting Validation messages that are returned in the given messages object
		/// contain all of the related fields for each message.
		/// Messages may be added manually in where desired in the code.
		/// </para>
		/// <para>
		/// One or more of the following message keys should be processed:
		/// </para>
		/// <para>BB6g_001360</para>
		/// <para></para>
		/// </summary>
		/// <param name="messages">A messages object that the associated messages can be included in.</param>
		/// <param name="module">An LORLANIX.ClassInterfaces.IModule object that contains the field references to be evaluated.</param>
		public override void NoIncome_BB6g_001360(IMessages messages, IModule module)
		{
			const string FK_NewOMHRSNoIncome = "FK300314";
			IFieldElement fe_NewOMHRSNoIncome = module.GetFieldElement(FK_NewOMHRSNoIncome, 1);

			var bb6Fields = GetBB6FieldKeyList();

			bool bReturnMessage = false;

			IMessage message = new cMessage(eMessageType.Error, "BB6g_001360", "BB6g_001360", "Invalid BB6g. BB6g must = 1 if all of BB6a-BB6f = 0.");

			string sKeyValue = "";
			int icounting = 0;
			IFieldElement fe = null;

			for (int i = 0; i < bb6Fields.Count; i++)
			{
				sKeyValue = bb6Fields[i];
				fe = module.GetFieldElement(sKeyValue, 1);
				// Every BB6 field is attached to the message whether or not it is zero, so the
				// message shows all the inputs the rule used.
				message.MessageFields.Include(new cMessageField(fe));
				// Only the exact text "0" counts. A blank or "00" value prevents the rule from
				// firing.
				if (fe.ValidateValue == "0")
				{
					icounting += 1;
				}
			}

			// The rule fires only when every field in the list is zero. If the list is empty, the
			// count of 0 equals the size of 0, so the condition is true.
			if (icounting == bb6Fields.Count) bReturnMessage = true;

			// BB6g must be exactly "1" to satisfy the rule when all the others are zero.
			if (bReturnMessage && fe_NewOMHRSNoIncome.ValidateValue != "1")
			{
				messages.Include(message);
			}
			else
			{
				messages.AddNotApplicableMessageKey("BB6g_001360");
			}
		}

        #endregion

		#region [ ReasonAssessment_A2_001450 ] ...
		/// <summary>
		/// To minimize the exported PHI, we will add this to include the fields to be passed back as referenced fields.
		/// Object to add message keys as "NotApplicable" to the given
		/// messages object unless they are already included.
		/// <para>
		/// Resulting Validation messages that are returned in the given messages object
		/// contain all of the related fields for each message.
		/// Messages may be added manually in where desired in the code.
		/// </para>
		/// <para>
		/// One or more of the following message keys should be processed:
		/// </para>
		/// <para>A2_001450</para>
		/// <para></para>
		/// </summary>
		/// <param name="messages">A messages object that the associated messages can be included in.</param>
		/// <param name="module">An LORLANIX.ClassInterfaces.IModule object that contains the field references to be evaluated.</param>
		public override void ReasonAssessment_A2_001450(IMessages messages, IModule module)
		{
			const string FK_ReasonAssessment = "FK300602";
			IFieldElement fe_ReasonAssessment = module.GetFieldElement(FK_ReasonAssessment, 1);

			const string FK_Z1RecType = "FK300113";
			IFieldElement fe_Z1RecType = module.GetFieldElement(FK_Z1RecType, 1);
			// The record header is read after the field lookups. Only Assessment (A) records
			// continue past the next check.
			string header = module.ModuleElement.RecordElement[eRecordSettingKey.Current];

			//Check only for Assessment record.
			if (header != "A") return;

			//      This edit checks that in records where Z1 RecType = "N" or "C", 
			//      "NextA2_Reason" equals 1.

			if (fe_ReasonAssessment.ValidateValue.Length > 0 && fe_ReasonAssessment.ValidateValue != "1")
			{
				// Z1 values N and C trigger the message. The return skips the not-applicable key,
				// so only one outcome is recorded.
				if (fe_Z1RecType.ValidateValue == "N" || fe_Z1RecType.ValidateValue == "C")
				{
					IMessage message = new cMessage(eMessageType.Error, "A2_001450", "A2_001450", "Invalid A2 Reason for Assessment. A2 Reason for Assessment must = 1 when Z1 Record Type = 3 on a New or Correction submission.");
					message.MessageFields.Include(new cMessageField(fe_ReasonAssessment));
					message.MessageFields.Include(new cMessageField(fe_Z1RecType));
					messages.Include(message);
					return;
				}
			}

			//fell through on 'if' - never entered and return a message
			messages.AddNotApplicableMessageKey("A2_001450");
		}
		#endregion

		#region [ OtherMedicalDiagnoses_I11_001471 ] ...

		/// <summary>
		/// Object to add message keys as "NotApplicable" to the given
		/// messages object unless they are already included.
		/// <para>
		/// Resulting Validation messages that are returned in the given messages object
		/// contain all of the related fields for each message.
		/// Messages may be added manually in where desired in the code.
		/// </para>
		/// <para>
		/// One or more of the following message keys should be processed:
		/// </para>
		/// <para>I11_001471</para>
		/// </summary>
		/// <param name="messages">A messages object that the associated messages can be included in.</param>
		/// <param name="module">An LORLANIX.ClassInterfaces.IModule object that contains the field references to be evaluated.</param>
		public override void OtherMedicalDiagnoses_I11_001471(IMessages messages, IModule module)
		{
			foreach (IFieldElement fe_OMDiag in module.Fields["FK301494"].FieldElements)
			{
				CheckOtherMedicalDiagnoses_I11_001471(messages, module, cCommonMethods.GetFieldElement(module, "FK301494", fe_OMDiag.OccurrenceNumber));
			}
		}

		private void CheckOtherMedicalDiagnoses_I11_001471(IMessages messages, IModule module, IFieldElement othDiagnosis)
		{
			bool bReturnMessage = false;

			string strOtherDiagnoses = "";
			strOtherDiagnoses = othDiagnosis == null ? "" : othDiagnosis.ValidateValue;
			//Fetch other diagnoses in current module.
			if (strOtherDiagnoses.Length > 0)
			{
				// Every occurrence is compared against every other. In a pair of duplicates, each
				// member produces its own message under the same shared key.
				foreach (IFieldElement fe_OtherDiagnosis in module.Fields["FK301494"].FieldElements)
				{
					if (strOtherDiagnoses.Length > 0)
					{
						// The occurrence number excludes self-comparison, so a single code is
						// never reported as a duplicate of itself.
						if (othDiagnosis.OccurrenceNumber != fe_OtherDiagnosis.OccurrenceNumber)
						{
							// The comparison is an exact string match, so differences in case or
							// spacing count as distinct codes.
							if (fe_OtherDiagnosis.ValidateValue == othDiagnosis.ValidateValue)
							{
								bReturnMessage = true;
							}
						}
					}
				}
			}

			if (bReturnMessage)
			{
				// The key is shared across all occurrences. A message from one slot and a
				// not-applicable key from another can therefore both be added for the same key.
				IMessage message = new cMessage(eMessageType.Error, "I11h_I11m_001471", "I11h_I11m_001471", "Invalid I11h-I11m Other Medical Diagnoses.  ICD-10-CA codes in I11h-I11m must be unique.");
				message.MessageFields.Include(new cMessageField(othDiagnosis));
				messages.Include(message);
			}
			else
			{
				messages.AddNotApplicableMessageKey("I11h_I11m_001471");
			}
		}
		#endregion


		#region [ ResponsibilityForPayment_X50i_001500 ] ...
		/// <summary>
		/// To minimize the exported PHI, we will add this to include the fields to be passed back as referenced fields.
		/// Object to add message keys as "NotApplicable" to the given
		/// messages object unless they are already included.
		/// <para>
		/// Resulting Validation messages that are returned in the given messages object
		/// contain all of the related fields for each message.
		/// Messages may be added manually in where desired in the code.
		/// </para>
		/// <para>
		/// One or more of the following message keys should be processed:
		/// </para>
		/// <para>X50i_001500</para>
		/// <para></para>
		/// </summary>
		/// <param name="messages">A messages object that the associated messages can be included in.</param>
		/// <param name="module">An LORLANIX.ClassInterfaces.IModule object that contains the field references to be evaluated.</param>
		public override void ResponsibilityForPayment_X50i_001500(IMessages messages, IModule module)
		{
			string header = module.ModuleElement.RecordElement[eRecordSettingKey.Current];
			//Skip Quarterly, Discharge and Correction records.
			if (header == "Q" || header == "D" || header == "C") return;

			var x50Fields = GetX50ahFieldKeyList();

			const string FK_ResponsibilityForPayment = "FK300323";
			IFieldElement fe_ResponsibilityForPayment = module.GetFieldElement(FK_ResponsibilityForPayment, 1);

			string sKeyValue = "";
			int icounting = 0;
			IFieldElement fe = null;
			IMessage message = new cMessage(eMessageType.Error, "X50i_001500", "X50i_001500", "Invalid X50i. X50i must = 1 if all of X50a-X50h = 0.");
			bool bReturnMessage = false;

			for (int i = 0; i < x50Fields.Count; i++)
			{
				sKeyValue = x50Fields[i];
				fe = module.GetFieldElement(sKeyValue, 1);

				message.MessageFields.Include(new cMessageField(fe));

				// Unlike BB6 and CC2, this counts a field as zero through ParseInteger rather than
				// an exact text match. The result for blank or non-numeric values depends on how
				// ParseInteger handles them.
				if (cCommonMethods.ParseInteger(fe.ValidateValue) == 0) icounting += 1;
			}

			//compare for count to determin throw condition
			if (icounting == x50Fields.Count) bReturnMessage = true;
			// X50i must be exactly "1" when all of X50a to X50h parse to zero.
			if (bReturnMessage && fe_ResponsibilityForPayment.ValidateValue != "1")
				messages.Include(message);
			else
			{
				messages.AddNotApplicableMessageKey("X50i_001500");
			}
		}
		#endregion

		#region [ ReasonAdmit_CC2g_001511 ] ...
		/// <summary>
		/// To minimize the exported PHI, we will add this to include the fields to be passed back as referenced fields.
		/// Object to add message keys as "NotApplicable" to the given
		/// messages object unless they are already included.
		/// <para>
		/// Resulting Validation messages that are returned in the given messages object
		/// contain all of the related fields for each message.
		/// Messages may be added manually in where desired in the code.
		/// </para>
		/// <para>
		/// One or more of the following message keys should be processed:
		/// </para>
		/// <para>CC2g_001511</para>
		/// <para></para>
		/// </summary>
		/// <param name="messages">A messages object that the associated messages can be included in.</param>
		/// <param name="module">An LORLANIX.ClassInterfaces.IModule object that contains the field references to be evaluated.</param>
		public override void ReasonAdmit_CC2g_001511(IMessages messages, IModule module)
		{
			const string FK_NewOMHRSNorma13 = "FK300408";
			IFieldElement fe_NewOMHRSNorma13 = module.GetFieldElement(FK_NewOMHRSNorma13, 1);

			// The CC2 key list supplies the fields that must all be "0" for CC2g to be required.
			// The message text names CC2a-f and CC2h.
			var cc2ListKeys = GetCC2FieldKeyList();

            string sKeyValue = "";
			int icounting = 0;
			IFieldElement fe = null;
			IMessage message = new cMessage(eMessageType.Error, "CC2g_001511", "CC2g_001511", "Invalid CC2g. CC2g must = 1 if all of CC2a-CC2f = 0 and CC2h = 0.");

			for (int i = 0; i < cc2ListKeys.Count; i++)
			{
				sKeyValue = cc2ListKeys[i];
				fe = module.GetFieldElement(sKeyValue, 1);
				message.MessageFields.Include(new cMessageField(fe));
				if (fe.ValidateValue == "0")
				{
					icounting += 1;
				}
			}

			// An empty key list makes the count condition true, leaving only the CC2g check.
			if (icounting == cc2ListKeys.Count && fe_NewOMHRSNorma13.ValidateValue != "1")
			{
				messages.Include(message);
			}
			else
			{
				messages.AddNotApplicableMessageKey("CC2g_001511");
			}
		}
		#endregion

		/// <summary>
		/// To minimize the exported PHI, we will add this to include the fields to be passed back as referenced fields.
		/// Object to add message keys as "NotApplicable" to the given
		/// messages object unless they are already included.
		/// <para>
		/// Resulting Validation messages that are returned in the given messages object
		/// contain all of the related fields for each message.
		/// Messages may be added manually in where desired in the code.
		/// </para>
		/// <para>
		/// One or more of the following message keys should be processed:
		/// </para>
		/// <para>001530_FacilityAA4</para>
		/// <para></para>
		/// </summary>
		/// <param name="messages">A messages object that the associated messages can be included in.</param>
		/// <param name="module">An LORLANIX.ClassInterfaces.IModule object that contains the field references to be evaluated.</param>
		public override void InvalidProvinceTerritory_FacilityAA4(IMessages messages, IModule module)
		{
			const string FK_Prov = "FK300211";
			// Three entry points share Check001530, each passing a different province field key.
			Check001530(messages, module, FK_Prov);
		}
		/// <summary>
		/// Object to add message keys as "NotApplicable" to the given
		/// messages object unless they are already included.
		/// <para>
		/// Resulting Validation messages that are returned in the given messages object
		/// contain all of the related fields for each message.
		/// Messages may be added manually in where desired in the code.
		/// </para>
		/// <para>
		/// One or more of the following message keys should be processed:
		/// </para>
		/// <para>001530_FacilityX65</para>
		/// <para></para>
		/// </summary>
		/// <param name="messages">A messages object that the associated messages can be included in.</param>
		/// <param name="module">An LORLANIX.ClassInterfaces.IModule object that contains the field references to be evaluated.</param>
		public override void InvalidProvinceTerritory_FacilityX65(IMessages messages, IModule module)
		{
			const string FK_Prov = "FK300414";
			Check001530(messages, module, FK_Prov);
		}
		public override void InvalidProvinceTerritory_FacilityX140(IMessages messages, IModule module)
		{
			const string FK_Prov = "FK302110";
			// The returned element is discarded. Check001530 receives only the key.
			module.GetFieldElement(FK_Prov, 1);
			Check001530(messages, module, FK_Prov);
		}

        public override void ReasonAdmit_CC2f_001561(IMessages messages, IModule module)
        {
            #region [ 1561 ] ...


            string ze_RecType = module.ModuleElement.RecordElement[eRecordSettingKey.Current];
            // Check only for Admission or Discharge record.
            if ((ze_RecType != "A" && ze_RecType != "S")) return;

            const string Q5_Payment = "FK302231";
            IFieldElement fe_Q5Payment = module.GetFieldElement(Q5_Payment, 1);

            const string CC2Condition6 = "FK300407";
            IFieldElement fe_CC2Condition6 = module.GetFieldElement(CC2Condition6, 1);

            const string FK_NewOMHRSNorma18 = "FK300409";
            IFieldElement fe_NewOMHRSNorma18 = module.GetFieldElement(FK_NewOMHRSNorma18, 1);

            // Patient type 4 requires either CC2f or the FK300409 flag to equal exactly "1". The
            // message is raised only when both differ from "1".
            if ((ze_RecType == "A" || ze_RecType == "S")
                && fe_Q5Payment.ValidateValue == "4"
                && (fe_CC2Condition6.ValidateValue != "1" && fe_NewOMHRSNorma18.ValidateValue != "1"))
            {
                // Message key
                IMessage message = new cMessage(eMessageType.Error, "CC2f_001561", "CC2f_001561",
                    "Invalid CC2 Reason for Admission.  CC2f Reason for Admission - Justice System must = 1 or CC2h Reason for Admission - Forensic Assessment must = 1 when Q5 Current Patient Type = 4.");
                // All three fields are returned so the user can see which flag is missing.
                message.MessageFields.Include(new cMessageField(fe_Q5Payment));
                message.MessageFields.Include(new cMessageField(fe_CC2Condition6));
                message.MessageFields.Include(new cMessageField(fe_NewOMHRSNorma18));

                messages.Include(message);
            }
            else
            {
                messages.AddNotApplicableMessageKey("CC2f_001561");
            }
            #endregion
        }
    }
}
