/*
 * Fetches the repeating child rows of one record for a set of OCAN elements, and each element has
 * its own fixed SQL query against one table joined to LU_LookUps. Execute picks the query text by
 * element ID, and Command wraps that text with a single @RecordID parameter. The data access
 * instance then runs the command and returns a DataSet. Every query filters on RecordID and sorts
 * by Occurrence, so one record can yield several rows and they come back in occurrence order. Most
 * columns fold NULL into an empty string, so callers read text rather than DB nulls.
 */
using System.Data;

using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.FileCreate
{
	/// <summary>
	/// cFetchOCAN_Occ_Data.Execute
	/// </summary>
	internal static class cFetchOCAN_Occ_Data
	{
		/// <summary>
		/// Query for the serviceUseRecord element, read from OCAN_MISCode. Each coded column is a
		/// left join to LU_LookUps on RecordID, so the row is still returned when a code has no
		/// matching lookup, and that column then becomes ''. Columns set to a literal '', such as
		/// staffWorker or serviceOrg, only carry a name that prefixes the columns after them. Dates
		/// get 'Z' appended only when dbo.ConvertToDateString returns non-empty text: nullif turns
		/// '' into NULL, NULL + 'Z' stays NULL, and isnull turns that back into '', so a missing
		/// date never becomes a lone 'Z'.
		/// </summary>
		private const string textFunction = @"
select
    OCANLead = isnull(LU_OCANLead.ValidateCode, ''),
    staffWorker = '',
    staffWorker_name = isnull(OCAN_MISCode.StaffWorkerName, ''),
    staffWorker_phoneNumber = isnull(OCAN_MISCode.StaffWorkerPhone, ''),
    staffWorkerextension = isnull(OCAN_MISCode.StaffWorkerExt, ''),
    serviceOrg = '',
    serviceOrg_LHIN = isnull(LU_serviceOrg_LHIN.ValidateCode, ''),
    serviceOrg_name = isnull(OCAN_MISCode.OrgName, ''),
    serviceOrg_nameOther = isnull(OCAN_MISCode.OrgNameOther, ''),
    serviceOrg_number = isnull(LU_serviceOrg_number.ValidateCode, ''),
    serviceOrg_numberOther = isnull(OCAN_MISCode.OrgNumberOther, ''),
    program = '',
    program_name = isnull(OCAN_MISCode.ProgramName, ''),
    program_number = isnull(LU_program_number.ValidateCode, ''),
    program_nameOther = isnull(OCAN_MISCode.ProgramNameOther, ''),
    program_numberOther = isnull(OCAN_MISCode.ProgramNumberOther, ''),
    MISFunction = '',
    MISFunction_value = isnull(LU_MISFunction_value.ValidateCode, ''),
    MISFunction_nameOther = isnull(OCAN_MISCode.FuncCentreNameOther, ''),
    MISFunction_numberOther = isnull(OCAN_MISCode.FuncCentreNumberOther, ''),
    MISFunction_subFunction = isnull(OCAN_MISCode.SubFunction, ''),
    serviceDeliveryLHIN = isnull(LU_serviceDeliveryLHIN.ValidateCode, ''),
    referralSource = '',
    referralSource_value = isnull(LU_referralSource_value.ValidateCode, ''),
    referralSource_other = isnull(OCAN_MISCode.ReferralSourceOther, ''),
    requestForServiceDate = isnull(nullif(dbo.ConvertToDateString(OCAN_MISCode.RequestServiceDate, 23), '') + 'Z', ''),
    serviceDecisionDate = isnull(nullif(dbo.ConvertToDateString(OCAN_MISCode.ServiceDecisionDate, 23), '') + 'Z', ''),
    accepted = isnull(LU_accepted.ValidateCode, ''),
    serviceInitiationDate = isnull(nullif(dbo.ConvertToDateString(OCAN_MISCode.ServiceInitiationDate, 23), '') + 'Z', ''),
    exitDate = isnull(nullif(dbo.ConvertToDateString(OCAN_MISCode.ExitDate, 23), '') + 'Z', ''),
    exitDisposition = isnull(LU_exitDisposition.ValidateCode, '')
from[dbo].[OCAN_MISCode]
    left join LU_LookUps LU_OCANLead with(nolock) on OCAN_MISCode.OCANLead = LU_OCANLead.RecordID
    left join LU_LookUps LU_serviceOrg_LHIN with(nolock) on OCAN_MISCode.OrgLHIN = LU_serviceOrg_LHIN.RecordID
    left join LU_LookUps LU_serviceOrg_number with(nolock) on OCAN_MISCode.OrgNumber = LU_serviceOrg_number.RecordID
    left join LU_LookUps LU_program_number with(nolock) on OCAN_MISCode.ProgramNumber = LU_program_number.RecordID
    left join LU_LookUps LU_MISFunction_value with(nolock) on OCAN_MISCode.FuncCentreNumber = LU_MISFunction_value.RecordID
    left join LU_LookUps LU_serviceDeliveryLHIN with(nolock) on OCAN_MISCode.ServiceDeliveryLHIN = LU_serviceDeliveryLHIN.RecordID
    left join LU_LookUps LU_referralSource_value with(nolock) on OCAN_MISCode.ReferralSource = LU_referralSource_value.RecordID
    left join LU_LookUps LU_accepted with(nolock) on OCAN_MISCode.Accepted = LU_accepted.RecordID
    left join LU_LookUps LU_exitDisposition with(nolock) on OCAN_MISCode.ExitDisposition = LU_exitDisposition.RecordID
where OCAN_MISCode.RecordID = @RecordID
order by Occurrence";

		/// <summary>
		/// Query for otherPractitionerContact rows from OCAN_OtherContact. Contact, practitioner
		/// type, last seen and province are resolved through LU_LookUps, and the name, address,
		/// phone and email fields are stored text. otherPractitionerContact and
		/// otherPractitionerContact_contactInfo are empty-valued name columns, like the ones in
		/// textFunction.
		/// </summary>
		private const string textOtherContact = @"
select
    otherPractitionerContact = '',
    otherPractitionerContact_otherContact = isnull(LU_otherPractitionerContact_otherContact.ValidateCode, ''),
    otherPractitionerContact_practitionerType = isnull(LU_otherPractitionerContact_practitionerType.ValidateCode, ''),
    otherPractitionerContact_lastSeen = isnull(LU_otherPractitionerContact_lastSeen.ValidateCode, ''),
    otherPractitionerContact_contactInfo = '',
    otherPractitionerContact_contactInfo_contactName = isnull(OCAN_OtherContact.FullName, ''),
    otherPractitionerContact_contactInfo_addressLine1 = isnull(OCAN_OtherContact.AddressLine1, ''),
    otherPractitionerContact_contactInfo_addressLine2 = isnull(OCAN_OtherContact.AddressLine2, ''),
    otherPractitionerContact_contactInfo_city = isnull(OCAN_OtherContact.City, ''),
    otherPractitionerContact_contactInfo_province = isnull(LU_otherPractitionerContact_contactInfo_province.ValidateCode, ''),
    otherPractitionerContact_contactInfo_postalCode = isnull(OCAN_OtherContact.PostalCode, ''),
    otherPractitionerContact_contactInfo_phoneNumber = isnull(OCAN_OtherContact.PhoneNumber, ''),
    otherPractitionerContact_contactInfo_extension = isnull(OCAN_OtherContact.PhoneExt, ''),
    otherPractitionerContact_contactInfo_emailAddress = isnull(OCAN_OtherContact.Email, '')
from [dbo].[OCAN_OtherContact]
    left join LU_LookUps LU_otherPractitionerContact_otherContact with (nolock) on OCAN_OtherContact.OtherContact = LU_otherPractitionerContact_otherContact.RecordID
    left join LU_LookUps LU_otherPractitionerContact_practitionerType with (nolock) on OCAN_OtherContact.ContactType = LU_otherPractitionerContact_practitionerType.RecordID
    left join LU_LookUps LU_otherPractitionerContact_lastSeen with (nolock) on OCAN_OtherContact.LastSeen = LU_otherPractitionerContact_lastSeen.RecordID
    left join LU_LookUps LU_otherPractitionerContact_contactInfo_province with (nolock) on OCAN_OtherContact.Province = LU_otherPractitionerContact_contactInfo_province.RecordID
where OCAN_OtherContact.RecordID = @RecordID
order by Occurrence
";

		/// <summary>
		/// Query for otherAgencyContact rows from OCAN_OtherAgency. Unlike every other column here,
		/// otherAgencyContact_otherAgency and otherAgencyContact_lastSeen are not wrapped in
		/// isnull, so when no lookup row matches they come back as DB null instead of ''.
		/// </summary>
		private const string textOtherAgencyContact = @"
select
    otherAgencyContact = '',
    otherAgencyContact_otherAgency = LU_otherAgencyContact_otherAgency.ValidateCode,
    otherAgencyContact_lastSeen = LU_otherAgencyContact_lastSeen.ValidateCode,
    otherAgencyContact_contactInfo = '',
    otherAgencyContact_contactInfo_contactName = isnull(OCAN_OtherAgency.FullName, ''),
    otherAgencyContact_contactInfo_addressLine1 = isnull(OCAN_OtherAgency.AddressLine1, ''),
    otherAgencyContact_contactInfo_addressLine2 = isnull(OCAN_OtherAgency.AddressLine2, ''),
    otherAgencyContact_contactInfo_city = isnull(OCAN_OtherAgency.City, ''),
    otherAgencyContact_contactInfo_province = isnull(LU_otherAgencyContact_contactInfo_province.ValidateCode, ''),
    otherAgencyContact_contactInfo_postalCode = isnull(OCAN_OtherAgency.PostalCode, ''),
    otherAgencyContact_contactInfo_phoneNumber = isnull(OCAN_OtherAgency.PhoneNumber, ''),
    otherAgencyContact_contactInfo_extension = isnull(OCAN_OtherAgency.PhoneExt, ''),
    otherAgencyContact_contactInfo_emailAddress = isnull(OCAN_OtherAgency.Email, '')
from [dbo].[OCAN_OtherAgency]
    left join LU_LookUps LU_otherAgencyContact_OtherAgency with (nolock) on OCAN_OtherAgency.OtherAgency = LU_otherAgencyContact_OtherAgency.RecordID
    left join LU_LookUps LU_otherAgencyContact_LastSeen with (nolock) on OCAN_OtherAgency.LastSeen = LU_otherAgencyContact_LastSeen.RecordID
    left join LU_LookUps LU_otherAgencyContact_contactInfo_province with (nolock) on OCAN_OtherAgency.Province = LU_otherAgencyContact_contactInfo_province.RecordID
where OCAN_OtherAgency.RecordID = @RecordID
order by Occurrence
";

		/// <summary>
		/// Query for medication rows from OCAN_MedicationList. Source of information, taken as
		/// prescribed, help provided and help needed each use their own LU_LookUps alias, one join
		/// per coded column, so each resolves independently and any of them can be '' on its own.
		/// </summary>
		private const string textMedicationDetail = @"
select
    domain_physicalhealth_medicationDetail = '',
    domain_physicalhealth_medicationDetail_name = isnull(OCAN_MedicationList.Medication, ''),
    domain_physicalhealth_medicationDetail_sourceInfo = isnull(LU_medicationDetail_sourceInfo.ValidateCode, ''),
    domain_physicalhealth_medicationDetail_dosage = isnull(OCAN_MedicationList.Dosage, ''),
    domain_physicalhealth_medicationDetail_takenAs = isnull(LU_medicationDetail_takenAs.ValidateCode, ''),
    domain_physicalhealth_medicationDetail_Provided = isnull(LU_medicationDetail_Provided.ValidateCode, ''),
    domain_physicalhealth_medicationDetail_need = isnull(LU_medicationDetail_need.ValidateCode, '')
from [dbo].[OCAN_MedicationList]
    left join LU_LookUps LU_medicationDetail_sourceInfo with (nolock) on OCAN_MedicationList.SourceInformation = LU_medicationDetail_sourceInfo.RecordID
    left join LU_LookUps LU_medicationDetail_takenAs with (nolock) on OCAN_MedicationList.TakenAsPrescribed = LU_medicationDetail_takenAs.RecordID
    left join LU_LookUps LU_medicationDetail_Provided with (nolock) on OCAN_MedicationList.HelpProvided = LU_medicationDetail_Provided.RecordID
    left join LU_LookUps LU_medicationDetail_need with (nolock) on OCAN_MedicationList.HelpNeeded = LU_medicationDetail_need.RecordID
where OCAN_MedicationList.RecordID = @RecordID
order by Occurrence";

		/// <summary>
		/// Query for diagnostic category rows from OCAN_ConditionCategories. Each occurrence gives
		/// the lookup code of the category and of its diagnosis source, and either is '' when its
		/// lookup has no match.
		/// </summary>
		private const string textDiagnosticList = @"
select

    domain_conditiontreatment_diagnosticList_tag = '',
    domain_conditiontreatment_diagnosticList_value = isnull(LU_domain_conditiontreatment_diagnosticList_value.ValidateCode, ''),
    domain_conditiontreatment_diagnosticList_source = isnull(LU_domain_conditiontreatment_diagnosticList_source.ValidateCode, '')
from [dbo].[OCAN_ConditionCategories]
    left join LU_LookUps LU_domain_conditiontreatment_diagnosticList_value with (nolock) on OCAN_ConditionCategories.DiagnosticCategories = LU_domain_conditiontreatment_diagnosticList_value.RecordID
    left join LU_LookUps LU_domain_conditiontreatment_diagnosticList_source with (nolock) on OCAN_ConditionCategories.SourceDiagnosis = LU_domain_conditiontreatment_diagnosticList_source.RecordID
where OCAN_ConditionCategories.RecordID = @RecordID
order by Occurrence
";

		/// <summary>
		/// Query for addition_action rows from OCAN_SummaryActions. Priority is read as stored and
		/// defaults to the number 1 when NULL, not to ''. The domain lookup code is turned into a
		/// fixed label: code '7' yields '07-psychotic symptoms', and any code outside '1' to '24',
		/// or a missing lookup, yields ''.
		/// </summary>
		private const string textAddition_ActionList = @"
select
    addition_action = '',
    addition_action_priority = isnull(OCAN_SummaryActions.Priority, 1), --isnull(LU_action_priority.ValidateCode, ''),
    addition_action_domain =  (case LU_action_domain.ValidateCode 
                                    when '1' then '01-accommodation'
					            when '2' then '02-food'
					            when '3' then '03-looking after the home'
					            when '4' then '04-self-care'
					            when '5' then '05-daytime activities'
					            when '6' then '06-physical health'
					            when '7' then '07-psychotic symptoms'
					            when '8' then '08-condition and treatment'
					            when '9' then '09-psychological distress'
					            when '10' then '10-safety to self'
					            when '11' then '11-safety to others'
					            when '12' then '12-alcohol'
					            when '13' then '13-drugs'
					            when '14' then '14-other addictions'
					            when '15' then '15-company'
					            when '16' then '16-intimate relationships'
					            when '17' then '17-sexual expression'
					            when '18' then '18-childcare'
					            when '19' then '19-other dependents'
					            when '20' then '20-basic education'
					            when '21' then '21-telephone'
					            when '22' then '22-transport'
					            when '23' then '23-money'
					            when '24' then '24-benefits'
                                    else ''
                             end),
    addition_action_action = isnull([Actions], '')
from [dbo].[OCAN_SummaryActions]
--    left join LU_LookUps LU_action_priority with (nolock) on OCAN_SummaryActions.Priority = LU_action_priority.RecordID
    left join LU_LookUps LU_action_domain with (nolock) on OCAN_SummaryActions.Domain = LU_action_domain.RecordID
where OCAN_SummaryActions.RecordID = @RecordID
order by Occurrence
";

		/// <summary>
		/// Query for addition_referral rows from OCAN_SummaryReferrals. It pairs the optimal and
		/// actual referral codes with their free-text specifics, and adds the codes for the reason
		/// they differ and for the referral status.
		/// </summary>
		private const string textAddition_ReferralList = @"
select
    addition_referral = '',
    addition_referral_optimal = isnull(LU_referral_optimal.ValidateCode, ''),
    addition_referral_specifyOptimal = isnull(OCAN_SummaryReferrals.OptimalSpecify, ''),
    addition_referral_actual = isnull(LU_referral_actual.ValidateCode, ''),
    addition_referral_specifyActual = isnull(OCAN_SummaryReferrals.ActualSpecify, ''),
    addition_referral_differenceReason = isnull(LU_referral_differenceReason.ValidateCode, ''),
    addition_referral_status = isnull(LU_referral_status.ValidateCode, '')
from [dbo].[OCAN_SummaryReferrals]
    left join LU_LookUps LU_referral_optimal with (nolock) on OCAN_SummaryReferrals.OptimalReferral = LU_referral_optimal.RecordID
    left join LU_LookUps LU_referral_actual with (nolock) on OCAN_SummaryReferrals.ActualReferral = LU_referral_actual.RecordID
    left join LU_LookUps LU_referral_differenceReason with (nolock) on OCAN_SummaryReferrals.ReasonDiff = LU_referral_differenceReason.RecordID
    left join LU_LookUps LU_referral_status with (nolock) on OCAN_SummaryReferrals.ReferralStatus = LU_referral_status.RecordID
where OCAN_SummaryReferrals.RecordID = @RecordID
order by Occurrence
";

		/// <summary>
		/// Returns the rows of one element for one record, or null when ElementID matches no case.
		/// In that case no query runs, so callers must check for null before reading tables. The
		/// string match is exact and case-sensitive, so 'Addition_action' falls through to the
		/// default.
		/// </summary>
		public static DataSet Execute(long RecordID, string ElementID)
		{
			cCommand cCommand1 = null;

			// Each element ID selects exactly one query. For every case but serviceUseRecord, the
			// ID equals the name of the first, empty-valued column that the query returns, for
			// example 'otherAgencyContact'.
			switch (ElementID)
			{
				case "serviceUseRecord":
				cCommand1 = Command(RecordID, textFunction);
				break;
				case "otherPractitionerContact":
				cCommand1 = Command(RecordID, textOtherContact);
				break;
				case "otherAgencyContact":
				cCommand1 = Command(RecordID, textOtherAgencyContact);
				break;
				case "domain_physicalhealth_medicationDetail":
				cCommand1 = Command(RecordID, textMedicationDetail);
				break;
				case "domain_conditiontreatment_diagnosticList_tag":
				cCommand1 = Command(RecordID, textDiagnosticList);
				break;
				case ("addition_action"):
				cCommand1 = Command(RecordID, textAddition_ActionList);
				break;
				case ("addition_referral"):
				cCommand1 = Command(RecordID, textAddition_ReferralList);
				break;
				default: return null;
			}

			// Every case above sets cCommand1 before breaking, so this call only ever receives a
			// built command.
			return cDataAccess.GetInstance().RetrieveStatement(cCommand1);
		}
		
		private static cCommand Command(long recordID, string commandText)
		{
			cCommand cCommand1 = new cCommand(ClassInterfaces.eCommandType.ParameterizedQuery, commandText, "");
			// Binding the ID as a parameter rather than splicing it into the text keeps every
			// query text constant for all records.
			cCommand1.Parameters.Include(new cParameter("@RecordID", ParameterDirection.Input, DbType.Int32, 0, recordID));
			return cCommand1;
		}
	}
}
