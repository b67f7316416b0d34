using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using System.Collections.Generic;

namespace LORLANIX.EditsRules
{
	// Generated DAD function stubs for 2013.1
	// run the EditsRulesCodeGen program against the Abstract List to bring new
	// methodnames across.  It will take no action on methods already here.

	public partial class DAD_StateMethods2013:DAD_StateMethods0000
	{
		//---------------------------------
		public override IStateResult DAD_UniqueLifetimeID(string submittingProvince, IFieldEdit admissionCategory)
		//---------------------------------
		//Unique Lifetimee Identifier [ULI Number]
		// DAD001 DAD034 DAD045 N1112
		//If patient's health record identifier on ULI is blank,error 34 (FK10505) is generated.  
		//If blank, patient would not qualify for tracking.Identifiers MUST be from provinces and those which
		//have been assigned ULI numbers only.If Admission Category is 'R'(Regular)or'S'(Same SurgeryCase)
		//or 'C'(Chemotherapy),the health record idnetifier should be entered,error 45(CC18) will be
		//generated if this field is blank with valid ULI province.If Admission Category is egual to 'A','B','M','E'
		//,'F","G','X' or 'Y', the value may be blank; otherwiese, (it should not be blank),will trigger the error FK45(CC18).
		//DAD_StartTime     N1113	DAD024
		//DAD_EndDate       N1116	DAD032
		//DAD_EndTime       N1117	DAD033
		{
			// Any submitting province other than "AB" gets the strict status, which still saves
			// the row with the value fixed to null. This test comes first, so admission category
			// is read only for "AB".
			if (submittingProvince != "AB")
				return new cStateResult("FK10505", 1, eFieldEnabled.Enable, eFieldStatus.CIHIError);
			//if patient's province is Alberta but
			//if admission category is not "S", "R" or "C", blank is okay	added 1.7, Nov 16, 2000

			if (admissionCategory.ValidateValue.ToUpper() != "S" &&
				admissionCategory.ValidateValue.ToUpper() != "R" &&
				admissionCategory.ValidateValue.ToUpper() != "C")
				return new cStateResult("FK10505", 1, eFieldEnabled.Enable, eFieldStatus.None);
			// An "AB" submission with category S, R or C keeps the strict status. It gives the
			// same result as a non-AB province, so the two branches must stay in step.
			return new cStateResult("FK10505", 1, eFieldEnabled.Enable, eFieldStatus.CIHIError);
		}

		//---------------------------------
		public override IStateResult DAD_GlasgowComaScale(string ageYears, List<IFieldEdit> diagnosisCodes, List<IFieldEdit> diagnosisTypes)
		//---------------------------------

		// DAD002 N1196
		//Glasgow Coma Scale Head Injury Score (FK10504) contains a valid value ONLY when 
		//the first 3 characters of Diagnosis field is S06 and Diag Type is M,1,2,W,X,Y.  Any other 
		//cases,this field must be blank.  If age is more than 3 years old (3285 days) and this field is 
		//blank, error FK41(CC20) is given.
		{
			// Set when any occurrence has a code starting "S06" paired with type M, 1, 2, W, X or
			// Y. One match is enough, so a later non-matching occurrence never clears it.
			bool trueValue = false;
			foreach (IFieldEdit diagnosisCode in diagnosisCodes)
			{
				string diagnosis = diagnosisCode.Left(3);
				// Diagnosis types are matched to codes by position: occurrence N reads
				// diagnosisTypes[N-1], so the two lists must share one occurrence numbering
				// starting at 1, or this indexes the wrong type or throws.
				string diagnosisType = diagnosisTypes[diagnosisCode.OccurrenceNumber-1].ValidateValue.ToUpper();
				if (diagnosis == "S06")
					if (diagnosisType == "M" || diagnosisType == "1" || diagnosisType == "2"
						|| diagnosisType == "W" || diagnosisType == "X" || diagnosisType == "Y")
						trueValue = true;
			}

			// With no qualifying head-injury diagnosis the field is returned NotNull with the
			// trailing flag set and uploads as blank. The same shape appears wherever another
			// field rules this one out.
			if (!trueValue)
				return new cStateResult("FK10504", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
			// ParseInteger turns the age text into a number. Age 4 or more with a qualifying
			// diagnosis rejects the row; age 3 or younger only blanks a bad value. The header's
			// 3285 days is not used here; the age in years is compared to 3.
			if (trueValue && cCommonMethods.ParseInteger(ageYears) > 3)
				return new cStateResult("FK10504", 1, eFieldEnabled.Enable, eFieldStatus.CIHIError);
			return new cStateResult("FK10504", 1, eFieldEnabled.Enable, eFieldStatus.None);
		}


		//---------------------------------
		public override void DAD_PatientService(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> transferDays)
		//---------------------------------
		// DAD011 N1290
		//Number of Days on Patient Service (FK10903) must be present on the first instance and for all 
		//occurrences 2 to 12 when the number of days of care entered in TransferDay has a value greater 
		//than zero.
		{
			// Every public rule method follows one dispatch shape. A positive occurrenceNumber
			// checks that single occurrence via list[occurrenceNumber-1]. Zero checks every entry
			// in the list. A negative number adds no result at all.
			if (occurrenceNumber > 0)
			{
				stateResults.Include(CheckDAD_PatientService(occurrenceNumber, transferDays[occurrenceNumber - 1]));
				return;
			}
			// In the all-occurrences pass each entry's own OccurrenceNumber labels the result, so
			// the result numbering follows the fields' numbering rather than their place in the
			// list.
			if (occurrenceNumber == 0)
				foreach (IFieldEdit transferDay in transferDays)
					stateResults.Include(CheckDAD_PatientService(transferDay.OccurrenceNumber, transferDay));
		}

		/// <summary>
		/// Occurrence 1 always rejects the row when invalid, whatever its transfer day holds; later
		/// occurrences reject only when their own transfer day is non-empty, and otherwise upload
		/// blank.
		/// </summary>
		private IStateResult CheckDAD_PatientService(int occurrenceNumber, IFieldEdit transferDay)
		{
			if (occurrenceNumber == 1 || transferDay.ValidateValue.Length > 0)
				return new cStateResult("FK10903", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.CIHIError);
			return new cStateResult("FK10903", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None);
		}

		//---------------------------------
		public override void DAD_TransferDays(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> patientServices)
		//---------------------------------
		//  DAD012
		//Number of Days Transfer(FK10905) must be blank for occurrence 2 to 12 when the department entered 
		//in Patient Service Code Field, is blank.
		{
			if (occurrenceNumber > 0)
			{
				stateResults.Include(CheckDAD_TransferDays(occurrenceNumber, patientServices[occurrenceNumber - 1]));
				return;
			}
			if (occurrenceNumber == 0)
				foreach (IFieldEdit patientService in patientServices)
					stateResults.Include(CheckDAD_TransferDays(patientService.OccurrenceNumber, patientService));
		}

		/// <summary>
		/// Occurrence 1 never rejects here, whatever is in its patient service. From occurrence 2
		/// up, a non-empty service makes a bad transfer-days value reject the row; otherwise it
		/// uploads blank.
		/// </summary>
		private IStateResult CheckDAD_TransferDays(int occurrenceNumber, IFieldEdit patientService)
		{
			if (occurrenceNumber >= 2 && patientService.ValidateValue.Length > 0)
				return new cStateResult("FK10905", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.CIHIError);
			return new cStateResult("FK10905", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None);
		}

		//---------------------------------
		public override void DAD_ProviderType(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> providerNumbers)
		//---------------------------------
		// DAD016 N1312
		//Provider Role (FK11003) must contain a valid value for occurrence 1 to 41.

		{
			if (occurrenceNumber > 0)
			{
				stateResults.Include(CheckDAD_ProviderType(occurrenceNumber, providerNumbers[occurrenceNumber - 1]));
				return;
			}
			if (occurrenceNumber == 0)
				foreach (IFieldEdit providerNumber in providerNumbers)
					stateResults.Include(CheckDAD_ProviderType(providerNumber.OccurrenceNumber, providerNumber));
		}

		/// <summary>
		/// Occurrence 1 is always required. Later occurrences are required only when the provider
		/// number at the same position is non-empty.
		/// </summary>
		private IStateResult CheckDAD_ProviderType(int occurrenceNumber, IFieldEdit providerNumber)
		{
			if (occurrenceNumber == 1 || providerNumber.ValidateValue.Length > 0)
				return new cStateResult("FK11003", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.CIHIError);
			return new cStateResult("FK11003", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None);
		}
		//---------------------------------
		public override void DAD_ProviderNumber(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> providerNumbers)
		//---------------------------------
		// DAD017 N1313
		//Provider Number (FK11004) is a required field for all occurrences.
		{
			if (occurrenceNumber > 0)
			{
				stateResults.Include(CheckDAD_ProviderNumber(occurrenceNumber));
				return;
			}
			if (occurrenceNumber == 0)
				foreach (IFieldEdit providerNumber in providerNumbers)
					stateResults.Include(CheckDAD_ProviderNumber(providerNumber.OccurrenceNumber));
		}

		/// <summary>
		/// Only occurrence 1 rejects the row; every later provider number uploads blank when
		/// invalid. The list is used only to enumerate occurrences in the zero pass.
		/// </summary>
		private IStateResult CheckDAD_ProviderNumber(int occurrenceNumber)
		{
			if (occurrenceNumber == 1)
				return new cStateResult("FK11004", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.CIHIError);
			return new cStateResult("FK11004", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None);
		}

		//---------------------------------
		public override void DAD_DiagnosisPrefix(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> diagnosisCodes)
		//---------------------------------
		// DAD018 N1365
		//Diagnosis Prefix (FK11103) must contain valid values.
		{
			if (occurrenceNumber > 0)
			{
				stateResults.Include(CheckDAD_DiagnosisPrefix(occurrenceNumber, diagnosisCodes[occurrenceNumber - 1]));
				return;
			}
			if (occurrenceNumber == 0)
				foreach (IFieldEdit diagnosisCode in diagnosisCodes)
					stateResults.Include(CheckDAD_DiagnosisPrefix(diagnosisCode.OccurrenceNumber, diagnosisCode));
		}

		/// <summary>
		/// The diagnosis code is accepted but not read, so an invalid prefix is always uploaded as
		/// blank for every occurrence.
		/// </summary>
		private IStateResult CheckDAD_DiagnosisPrefix(int occurrenceNumber, IFieldEdit diagnosisCode)
		{
			return new cStateResult("FK11103", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None);
		}
		//---------------------------------
		public override void DAD_DiagnosisCode(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> diagnosisCodes)
		//---------------------------------
		// DAD019 N1434
		//Diagnosis Code (FK11014) is a required field for all occurrences

		{
			if (occurrenceNumber > 0)
			{
				stateResults.Include(CheckDAD_DiagnosisCode(occurrenceNumber));
				return;
			}
			if (occurrenceNumber == 0)
				foreach (IFieldEdit diagnosisCode in diagnosisCodes)
					stateResults.Include(CheckDAD_DiagnosisCode(diagnosisCode.OccurrenceNumber));
		}

		/// <summary>
		/// The result is tagged "FK11104" while the header names FK11014; whatever looks results up
		/// by key sees "FK11104". Only occurrence 1 rejects.
		/// </summary>
		private IStateResult CheckDAD_DiagnosisCode(int occurrenceNumber)
		{
			if (occurrenceNumber == 1)
				return new cStateResult("FK11104", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.CIHIError);
			return new cStateResult("FK11104", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None);
		}
		//---------------------------------
		public override void DAD_DiagnosisCluster(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> diagnosisCodes)
		//---------------------------------
		// DAD021 N1350
		//Diagnosis Cluster (FK11106) must contain a valid value for all occurrences when the first two and 
		//three characters  in Diagnosis Code are not Y4, Y5, Y6, Y7, U82, U83, U84, Y80, Y81, Y82, Y83, Y84.
		// If the first two characters in Diagnosis Code are Y4 to Y7 and first three characters are U82 to U84, 
		//Y80 to Y84 then Diagnosis Cluster may be blank; otherwise a valid value must be entered.
		// a) FK12 when diagnosis is not null and diagnosis is Y4,Y5,Y6,Y7,U82,U83,U84,Y80,Y81,Y82,Y83,Y84 and diagnosis cluster is null.
		// b) FK1079 when  diagnosis is Y4,Y5,Y6,Y7,U82,U83,U84,Y80,Y81,Y82,Y83,Y84 and diagnosis cluster is not null.
		// c) FK1080 when diagnosis is not null and diagnosis is not Y4,Y5,Y6,Y7,U82,U83,U84,Y80,Y81,Y82,Y83,Y84 and diagnosis cluster is null
		// An empty Diagnosis is handled separately, as some occurrences may be blank
		{
			if (occurrenceNumber > 0)
			{
				stateResults.Include(CheckDAD_DiagnosisCluster(occurrenceNumber, diagnosisCodes[occurrenceNumber - 1]));
				return;
			}
			if (occurrenceNumber == 0)
				foreach (IFieldEdit diagnosisCode in diagnosisCodes)
					stateResults.Include(CheckDAD_DiagnosisCluster(diagnosisCode.OccurrenceNumber, diagnosisCode));
		}


		private IStateResult CheckDAD_DiagnosisCluster(int occurrenceNumber, IFieldEdit diagnosisCode)
		{
			// Left(2) and Left(3) come first so that one comparison chain can test two-character
			// and three-character prefixes; "Y4" matches Y40 through Y49, for example.
			string diagnosisFirstTwoChars = diagnosisCode.Left(2);
			string diagnosisFirstThreeChars = diagnosisCode.Left(3);
			// An empty diagnosis is handled before the prefix list, so a blank occurrence never
			// takes the listed-code reject branch below.
			if (diagnosisCode.ValidateValue.Length == 0)
				return new cStateResult("FK11106", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, true);

			// For codes in the U82–U84, Y4–Y7 or Y80–Y84 families, a bad cluster value rejects the
			// row. Any other non-empty code lets a bad value upload blank.
			if (diagnosisFirstThreeChars == "U82" || diagnosisFirstThreeChars == "U83"
			|| diagnosisFirstThreeChars == "U84"
			|| diagnosisFirstTwoChars == "Y4" || diagnosisFirstTwoChars == "Y5"
			|| diagnosisFirstTwoChars == "Y6" || diagnosisFirstTwoChars == "Y7"
			|| diagnosisFirstThreeChars == "Y80" || diagnosisFirstThreeChars == "Y81"
			|| diagnosisFirstThreeChars == "Y82" || diagnosisFirstThreeChars == "Y83"
			|| diagnosisFirstThreeChars == "Y84")
				return new cStateResult("FK11106", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.CIHIError);
			return new cStateResult("FK11106", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None);
		}

		//---------------------------------
		public override void DAD_DiagnosisType(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> diagnosisCodes)
		//---------------------------------
		// DAD022
		{
			if (occurrenceNumber > 0)
			{
				stateResults.Include(CheckDAD_DiagnosisType(occurrenceNumber, diagnosisCodes[occurrenceNumber - 1]));
				return;
			}
			if (occurrenceNumber == 0)
				foreach (IFieldEdit diagnosisCode in diagnosisCodes)
					stateResults.Include(CheckDAD_DiagnosisType(diagnosisCode.OccurrenceNumber, diagnosisCode));
		}

		/// <summary>
		/// Diagnosis type is required exactly when the same occurrence has a diagnosis code. An
		/// empty code marks it NotNull and uploads blank.
		/// </summary>
		private IStateResult CheckDAD_DiagnosisType(int occurrenceNumber, IFieldEdit diagnosisCode)
		{
			if (diagnosisCode.ValidateValue.Length == 0)
				return new cStateResult("FK11105", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, true);
			return new cStateResult("FK11105", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.CIHIError);
		}

		//---------------------------------
		public override void DAD_EpisodeStartDate(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> interventionCodes)
		//---------------------------------
		//  DAD026 N4204
		//Intervention Start Date (FK11304) must be blank in all occurrences, when Intervention Code (FK11314) in first occurrence is blank
		//	Intervention Start Time
		//Intervention End Date
		//Intervention End Time
		//Intervention Duration
		//Status Attribute 
		//Location Attribute
		//Extent Attribute
		//Location Code
		//Tissue Code
		//Provider Number 
		//Provider Service Code
		//Anaesthetist Code
		//Anaesthetic Technique 
		//OOH Indicator
		//OOH Institution ID
		//Unplanned Return To Location
		//Pre-Admit Flag
		{
			if (occurrenceNumber > 0)
			{
				stateResults.Include(CheckDAD_EpisodeStartDate(occurrenceNumber, interventionCodes[occurrenceNumber - 1]));
				return;
			}
			if (occurrenceNumber == 0)
				foreach (IFieldEdit interventionCode in interventionCodes)
					stateResults.Include(CheckDAD_EpisodeStartDate(interventionCode.OccurrenceNumber, interventionCode));
		}

		/// <summary>
		/// Start date is enforced only on occurrence 1, and only when its intervention code is
		/// present. Every other case uploads blank.
		/// </summary>
		private IStateResult CheckDAD_EpisodeStartDate(int occurrenceNumber, IFieldEdit interventionCode)
		{
			if (occurrenceNumber == 1 && interventionCode.ValidateValue.Length > 0)
				return new cStateResult("FK11304", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.CIHIError);
			return new cStateResult("FK11304", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None);
		}

		//---------------------------------
		public override void DAD_InterventionCode(IStateResults stateResults, int occurrenceNumber,
			List<IFieldEdit> episodeStartDates, List<IFieldEdit> episodeStartTimes, List<IFieldEdit> episodeEndDates,
			List<IFieldEdit> episodeEndTimes, List<IFieldEdit> episodeDurations, List<IFieldEdit> statusAttributes,
			List<IFieldEdit> locationAttributes, List<IFieldEdit> extentAttributes, List<IFieldEdit> locationCodes,
			List<IFieldEdit> tissueCodes, List<IFieldEdit> providerNumbers, List<IFieldEdit> providerServices,
			List<IFieldEdit> anaesthetists, List<IFieldEdit> anaestheticTechniques, List<IFieldEdit> oohIndicators,
			List<IFieldEdit> oohInstitutions, List<IFieldEdit> unplanReturnToLocations, List<IFieldEdit> preAdmitFlags)
		//---------------------------------
		// DAD026 Intervention Code
		{
			// In the single-occurrence path all eighteen related lists are indexed by
			// occurrenceNumber-1. In the zero pass they follow episodeStartDates' numbering, so
			// every list must be at least that long.
			if (occurrenceNumber > 0)
			{
				stateResults.Include(CheckDAD_InterventionCode(occurrenceNumber,
												 episodeStartDates[occurrenceNumber - 1], episodeStartTimes[occurrenceNumber - 1],
												 episodeEndDates[occurrenceNumber - 1], episodeEndTimes[occurrenceNumber - 1],
												 episodeDurations[occurrenceNumber - 1], statusAttributes[occurrenceNumber - 1],
												 locationAttributes[occurrenceNumber - 1], extentAttributes[occurrenceNumber - 1],
												 locationCodes[occurrenceNumber - 1], tissueCodes[occurrenceNumber - 1],
												 providerNumbers[occurrenceNumber - 1], providerServices[occurrenceNumber - 1],
												 anaesthetists[occurrenceNumber - 1], anaestheticTechniques[occurrenceNumber - 1],
												 oohIndicators[occurrenceNumber - 1], oohInstitutions[occurrenceNumber - 1],
												 unplanReturnToLocations[occurrenceNumber - 1], preAdmitFlags[occurrenceNumber - 1]));
				return;
			}
			if (occurrenceNumber == 0)
				foreach (IFieldEdit episodeStartDate in episodeStartDates)
					stateResults.Include(CheckDAD_InterventionCode(episodeStartDate.OccurrenceNumber,
												 episodeStartDate, episodeStartTimes[episodeStartDate.OccurrenceNumber - 1],
												 episodeEndDates[episodeStartDate.OccurrenceNumber - 1], episodeEndTimes[episodeStartDate.OccurrenceNumber - 1],
												 episodeDurations[episodeStartDate.OccurrenceNumber - 1], statusAttributes[episodeStartDate.OccurrenceNumber - 1],
												 locationAttributes[episodeStartDate.OccurrenceNumber - 1], extentAttributes[episodeStartDate.OccurrenceNumber - 1],
												 locationCodes[episodeStartDate.OccurrenceNumber - 1], tissueCodes[episodeStartDate.OccurrenceNumber - 1],
												 providerNumbers[episodeStartDate.OccurrenceNumber - 1], providerServices[episodeStartDate.OccurrenceNumber - 1],
												 anaesthetists[episodeStartDate.OccurrenceNumber - 1], anaestheticTechniques[episodeStartDate.OccurrenceNumber - 1],
												 oohIndicators[episodeStartDate.OccurrenceNumber - 1], oohInstitutions[episodeStartDate.OccurrenceNumber - 1],
												 unplanReturnToLocations[episodeStartDate.OccurrenceNumber - 1], preAdmitFlags[episodeStartDate.OccurrenceNumber - 1]));
		}

		private IStateResult CheckDAD_InterventionCode(int occurrenceNumber,
			IFieldEdit episodeStartDate, IFieldEdit episodeStartTime, IFieldEdit episodeEndDate,
			IFieldEdit episodeEndTime, IFieldEdit episodeDuration, IFieldEdit statusAttribute,
			IFieldEdit locationAttribute, IFieldEdit extentAttribute, IFieldEdit locationCode,
			IFieldEdit tissueCode, IFieldEdit providerNumber, IFieldEdit providerService,
			IFieldEdit anaesthetist, IFieldEdit anaestheticTechnique, IFieldEdit oohIndicator,
			IFieldEdit oohInstitution, IFieldEdit unplanReturnToLocation, IFieldEdit preAdmitFlag)
		{

			// The intervention code rejects the row only on occurrence 1, when any of the eighteen
			// dependent fields there holds a value. A code is then needed to account for them.
			if (occurrenceNumber == 1)
				if (episodeStartDate.ValidateValue.Length > 0 || episodeStartTime.ValidateValue.Length > 0
					|| episodeEndDate.ValidateValue.Length > 0 || episodeEndTime.ValidateValue.Length > 0
					|| episodeDuration.ValidateValue.Length > 0 || statusAttribute.ValidateValue.Length > 0
					|| locationAttribute.ValidateValue.Length > 0 || extentAttribute.ValidateValue.Length > 0
					|| locationCode.ValidateValue.Length > 0 || tissueCode.ValidateValue.Length > 0
					|| providerNumber.ValidateValue.Length > 0 || providerService.ValidateValue.Length > 0
					|| anaesthetist.ValidateValue.Length > 0 || anaestheticTechnique.ValidateValue.Length > 0
					|| oohIndicator.ValidateValue.Length > 0 || oohInstitution.ValidateValue.Length > 0
					|| unplanReturnToLocation.ValidateValue.Length > 0 || preAdmitFlag.ValidateValue.Length > 0)
					return new cStateResult("FK11309", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.CIHIError);
			return new cStateResult("FK11309", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None);
		}

		//---------------------------------
		public override void DAD_StatusAttribute(IStateResults stateResults, int occurrenceNumber, string searchDate,
									List<IFieldEdit> interventionCodes)
		//---------------------------------
		// DAD028 N4206
		//Status Attribute (FK11311) must contain a valid entry or be blank for occurrences 1 to 100 based on following process.
		//First search ICD_IntervAttStatusList table where List date is equal or smaller than Intervention start date.  
		//Second search for matching Intervention Code, then search for ICD_ component of match.
		//{Must be one of =ICD OFF THE LIST.  If not must be spaces, else error FKnnn
		{
			if (occurrenceNumber > 0)
			{
				stateResults.Include(CheckDAD_StatusAttribute(occurrenceNumber, searchDate, interventionCodes[occurrenceNumber - 1]));
				return;
			}
			if (occurrenceNumber == 0)
				foreach (IFieldEdit interventionCode in interventionCodes)
					stateResults.Include(CheckDAD_StatusAttribute(interventionCode.OccurrenceNumber, searchDate, interventionCode));
		}

		private IStateResult CheckDAD_StatusAttribute(int occurrenceNumber, string searchDate, IFieldEdit interventionCode)
		{
			// A zero SystemValueAsInt, or no status attribute list entry for this intervention as
			// of searchDate, takes the NotNull, upload-blank result. The second test is skipped
			// when the value is zero because || short-circuits.
			if (interventionCode.SystemValueAsInt == 0 ||
				!cCheckAttributeList.Execute("ICD_IntervAttStatusList", searchDate, interventionCode.SystemValueAsInt))
				return new cStateResult("FK11311", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, true);
			// When the listed entry allows a blank attribute, an invalid value uploads blank;
			// otherwise the value is required and a bad one rejects the row.
			if (cCheckAttributeBlank.Execute("ICD_IntervAttStatus", "ICD_IntervAttStatusList", searchDate,
											 interventionCode.SystemValueAsInt))
				return new cStateResult("FK11311", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None);
			return new cStateResult("FK11311", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.CIHIError);
		}

		//---------------------------------
		public override void DAD_LocationAttribute(IStateResults stateResults, int occurrenceNumber, string searchDate,
			List<IFieldEdit> interventionCodes)
		//---------------------------------
		// DAD029 N4207
		//The Location Attribute (FK11312) can only be entered if there is a corresponding intervention code
		//present. If a valid value is not entered where it is expected, it will default to blanks.  First 
		//search the ICD_IntervAttLocatoinList table where List date is equal or greater than Intervention 
		//Start Date and then search for the corresponding Intervention Code.  Upon matching the 
		//Intervention Code, check to see if there is an ICD_ component in the ATTRIBUTE table  if no 
		//ICD_ component exists,the Location Attribute must be blank. {if not blank FKnnn. ATTRIBUTE 
		//table is nnnnnnnnnn 
		{
			if (occurrenceNumber > 0)
			{
				stateResults.Include(CheckDAD_LocationAttribute(occurrenceNumber, searchDate, interventionCodes[occurrenceNumber - 1]));
				return;
			}
			if (occurrenceNumber == 0)
				foreach (IFieldEdit interventionCode in interventionCodes)
					stateResults.Include(CheckDAD_LocationAttribute(interventionCode.OccurrenceNumber, searchDate, interventionCode));
		}

		private IStateResult CheckDAD_LocationAttribute(int occurrenceNumber, string searchDate, IFieldEdit interventionCode)
		{
			// This uses the same three-way rule as the status attribute, against the location
			// tables: not listed, listed with blank allowed, listed and required.
			if (interventionCode.SystemValueAsInt == 0 ||
				!cCheckAttributeList.Execute("ICD_IntervAttLocationList", searchDate, interventionCode.SystemValueAsInt))
				return new cStateResult("FK11312", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, true);
			if (cCheckAttributeBlank.Execute("ICD_IntervAttLocation", "ICD_IntervAttLocationList", searchDate,
											 interventionCode.SystemValueAsInt))
				return new cStateResult("FK11312", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None);
			return new cStateResult("FK11312", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.CIHIError);
		}

		//---------------------------------
		public override void DAD_ExtentAttribute(IStateResults stateResults, int occurrenceNumber, string searchDate,
			List<IFieldEdit> interventionCodes)
		//---------------------------------
		// DAD030 N4208
		//Extent Attribute (FK11313) can only be filled if the intervention code, in the same occurrence, is 
		//present.  First, search the ICD_IntervAttExtentList table where List Date is equal or smaller than 
		//Intervention start date and then search for matching Intervention Code, when there is an 
		//ICD_component present, Extent Attribute must not be blank.  If a match is not found, it will 
		//default to blanks (FKnnn gotoline) 
		{
			if (occurrenceNumber > 0)
			{
				stateResults.Include(CheckDAD_ExtentAttribute(occurrenceNumber, searchDate, interventionCodes[occurrenceNumber - 1]));
				return;
			}
			if (occurrenceNumber == 0)
				foreach (IFieldEdit interventionCode in interventionCodes)
					stateResults.Include(CheckDAD_ExtentAttribute(interventionCode.OccurrenceNumber, searchDate, interventionCode));
		}

		private IStateResult CheckDAD_ExtentAttribute(int occurrenceNumber, string searchDate, IFieldEdit interventionCode)
		{
			// This uses the same three-way rule against the extent tables. Only an entry that is
			// present and disallows blanks can reject the row.
			if (interventionCode.SystemValueAsInt == 0 ||
				!cCheckAttributeList.Execute("ICD_IntervAttExtentList", searchDate, interventionCode.SystemValueAsInt))
				return new cStateResult("FK11313", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, true);
			if (cCheckAttributeBlank.Execute("ICD_IntervAttExtent", "ICD_IntervAttExtentList", searchDate,
											 interventionCode.SystemValueAsInt))
				return new cStateResult("FK11313", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None);
			return new cStateResult("FK11313", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.CIHIError);
		}

		//---------------------------------
		public override void DAD_AnaestheticTechnique(IStateResults stateResults, int occurrenceNumber,
			List<IFieldEdit> intervEpisodeStartDates, List<IFieldEdit> interventionCodes, List<IFieldEdit> intervAnaestTechniques)
		//---------------------------------
		// DAD032 N4210
		//Anaesthetic Technique (FK11319) is derived from the intervention start date and Intervention 
		//Code entered for each occurrence.  That is, if the intervention start date is blank, Anaesthetic 
		//Technique will default to blanks.  FK99 if not, if valid intervention start date is present and the 
		//Intervention Code is anything but CANCELLED
		{
			if (occurrenceNumber > 0)
			{
				stateResults.Include(CheckDAD_AnaestheticTechnique(occurrenceNumber, intervEpisodeStartDates[occurrenceNumber - 1],
												 interventionCodes[occurrenceNumber - 1], intervAnaestTechniques));
				return;
			}
			if (occurrenceNumber == 0)
				foreach (IFieldEdit intervEpisodeStartDate in intervEpisodeStartDates)
					stateResults.Include(CheckDAD_AnaestheticTechnique(intervEpisodeStartDate.OccurrenceNumber,
													 intervEpisodeStartDate, interventionCodes[intervEpisodeStartDate.OccurrenceNumber - 1],
													 intervAnaestTechniques));
		}

		/// <summary>
		/// The row is rejected only when the start date parses as a date and the code is not
		/// "CANCELLED". The test ignores case, so "cancelled" also counts. The technique list is
		/// passed in but not read.
		/// </summary>
		private IStateResult CheckDAD_AnaestheticTechnique(int occurrenceNumber,
			IFieldEdit intervEpisodeStartDate, IFieldEdit interventionCode, List<IFieldEdit> intervAnaestTechniques)
		{
			if (cCommonMethods.IsDate(intervEpisodeStartDate.ValidateValue)
				&& interventionCode.ValidateValue.ToUpper() != "CANCELLED")
				return new cStateResult("FK11319", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.CIHIError);
			return new cStateResult("FK11319", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None);
		}

		//---------------------------------
		public override void DAD_OOHIndicator(IStateResults stateResults, int occurrenceNumber,
			List<IFieldEdit> intervEpisodeStartDates)
		//---------------------------------
		// DAD033 N4211
		//OOH Indicator (FK11320) derived from Intervention Start Date blank or present 
		{
			if (occurrenceNumber > 0)
			{
				stateResults.Include(CheckDAD_OOHIndicator(occurrenceNumber, intervEpisodeStartDates[occurrenceNumber - 1]));
				return;
			}
			if (occurrenceNumber == 0)
				foreach (IFieldEdit intervEpisodeStartDate in intervEpisodeStartDates)
					stateResults.Include(CheckDAD_OOHIndicator(intervEpisodeStartDate.OccurrenceNumber, intervEpisodeStartDate));
		}

		/// <summary>
		/// The start date is passed in but not read, so an invalid OOH indicator always uploads
		/// blank.
		/// </summary>
		private IStateResult CheckDAD_OOHIndicator(int occurrenceNumber, IFieldEdit intervEpisodeStartDate)
		{
			return new cStateResult("FK11320", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None);
		}

		//---------------------------------
		public override void DAD_EpisodeDuration(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> episodeStartDates, List<IFieldEdit> episodeStartTimes,
			List<IFieldEdit> episodeEndDates, List<IFieldEdit> episodeEndTimes)
		//---------------------------------
		// DAD035 N4214
		//If the Episode Duration is calculated,edits will be raised if value of EpisodeDuration is incorrect.
		//
		// If cCommonMethods.IsDate(EpisodeStartTime)and cCommonMethods.IsDate(EpisodeEndDate)
		// calculate the value of duration field : EpisodeDuration              FK1108
		{
			if (occurrenceNumber > 0)
			{
				stateResults.Include(CheckDAD_EpisodeDuration(occurrenceNumber, episodeStartDates[occurrenceNumber - 1],
												 episodeStartTimes[occurrenceNumber - 1], episodeEndDates[occurrenceNumber - 1], episodeEndTimes[occurrenceNumber - 1]));
				return;
			}
			if (occurrenceNumber == 0)
				foreach (IFieldEdit episodeStartDate in episodeStartDates)
					stateResults.Include(CheckDAD_EpisodeDuration(episodeStartDate.OccurrenceNumber,
													 episodeStartDate, episodeStartTimes[episodeStartDate.OccurrenceNumber - 1],
													 episodeEndDates[episodeStartDate.OccurrenceNumber - 1], episodeEndTimes[episodeStartDate.OccurrenceNumber - 1]));
		}

		private IStateResult CheckDAD_EpisodeDuration(int occurrenceNumber,
			IFieldEdit episodeStartDate, IFieldEdit episodeStartTime, IFieldEdit episodeEndDate, IFieldEdit episodeEndTime)
		{
			// Only the two dates are tested; the start and end times are passed in but not read.
			// With both dates valid the duration is marked NotNull, but a bad value still uploads
			// blank rather than rejecting.
			if (cCommonMethods.IsDate(episodeStartDate.ValidateValue)
				&& cCommonMethods.IsDate(episodeEndDate.ValidateValue))
				return new cStateResult("FK11308", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None);

			return new cStateResult("FK11308", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None);
		}
	}
}
