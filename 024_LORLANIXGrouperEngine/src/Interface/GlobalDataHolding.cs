/*
 * Holds the inputs and computed results of one grouping run as private fields behind properties,
 * so callers store inputs and later read results from the same instance. Most properties pass
 * values straight through, but some setters and getters normalise them. Empty lengths of stay
 * become defaults, null attribute values become empty strings, and many getters return "", "0" or
 * "0.0" in place of an unset value. Repeating inputs are written one slot at a time through Set
 * methods that take a 1-based occurrence number, and are read back as fresh copied arrays.
 * Assigning CalculationError also raises CalculationsFailed, and nothing lowers it again.
 */
using System;

namespace LORLANIX.GrouperEngine.Interface
{
	/// <summary>
	/// This class serves as a place to hold globally required data for CMG classification processing.
	/// Each element is holds runtime data for a specific field. Getters and Setters are for encapsulation
	/// </summary>
	class GlobalDataHolding
	{
		/// <summary>
		/// Only the CalculationError setter writes this flag, and it only ever writes true, so it
		/// starts false and stays true for the life of the instance once any error text is
		/// assigned.
		/// </summary>
		private bool		calculationsFailed = false;
        private string		calculationError;
		private string		dischargeDisp;
		/// <summary>
		/// These defaults equal the values the LengthOfStay and AcuteLOS setters put in place of an
		/// empty string, so a stay that was never set and one set to "" read back the same ("1" and
		/// "0").
		/// </summary>
		private string      lengthOfStay = "1";
		private string		AcuteLengthOfStay = "0";
		private string		transferFrom;
		private string		transferFromType;
		private string		transferTo;
		private string		transferToType;
		private string		gender;
		private string		weight;
		private string		gestationalAge;
		private string		entryCode;
		private string		cmgValue;
		private string		cmgReturnCode;
		private string		cmgMedicalValue;
		private string		elosValue;
		private string		trimValue;
		private string		cmgDescription;
		private string		cmgMedicalDescription;
		private string		dpgDescription;
		private string		optimizeOcc;
		/// <summary>
		/// As a DateTime struct this holds DateTime.MinValue until OptimizeExpiry is assigned,
		/// never null.
		/// </summary>
		private DateTime	optimizeExpiry;
		private string		interventionCodeDPG;
        private string      diagMCode;
		private string dpgValue;
		private string dpgRIW;
		private string dpgRIWReturn;
		private string mccValue;
		private string mccSubpartition;
		private string mccPartitionCode;
		private string riwValue;
		private string riwDollarValue;
		private string ageInYears;
		private string grouperYear;
		private string instType;
		private string instNumber;
		private string interventionUsed;
		private string interventionUsed_CIHI;
		private string interventionSeqUsed;
        private string cacsinterventionUsed;
        private string cacsinterventionUsed_CIHI;
        /// <summary>
        /// Twenty-five slots are pre-filled with empty strings, so unused positions read back as ""
        /// rather than null. SetDiagnosisCode fills slot n-1 for occurrence n.
        /// </summary>
        private string[] diagnosisCodes = new string[] {"","","","","",
														"","","","","",
														"","","","","",
														"","","","","",
														"","","","",""};
        /// <summary>
        /// Parallel to diagnosisCodes with the same 25 slots and the same 1-based occurrence
        /// mapping, so slot i of both arrays belongs to one diagnosis when callers pass the same
        /// occurrence to both setters.
        /// </summary>
        private string[] diagnosisTypes = new string[] {"","","","","",
															"","","","","",
															"","","","","",
															"","","","","",
															"","","","",""};
		/// <summary>
		/// An int, so it reads 0 until set, unlike the string fields, which read null.
		/// </summary>
		private int		ageUnits;
		private string	ageCode;
		private string	uid;
        private string intervEpisodeSeqUsed;
		private string	intervAttributeStatus;
		private string	intervAttributeLocation;
		private string	intervAttributeExtent;
		/// <summary>
		/// Starts as "N"; the FlagRecord setter overwrites it with no check.
		/// </summary>
		private string	flagRecord = "N";
		private string flaggedIntervCountCode;
		private string flaggedIntervReturn;
		private string flaggedIntervStatusCode;
		private string oohReturnCode;
		private string oohCount;
		private string oohPTCAFlag;
		private string oohPacemakerImplantFlag;
		private string oohCardiacCathFlag;
		private string oohCategory;
		private string age_Category_Code;
		private string cmg_Age_Category_Return_Code;
		private string Class_Code;
		//- Begin comorbidity / complexity 
		private string comorbidity_Return_Code;
		private string comorbidity_Level;
		private string comorbidity_Assign_Code;
		private string comorbidity_Total_Factor;
		private string comorbidity_Count;
		private int    comorbidity_Exclusion_Count;
		//- End comorbidity / complexity 
		private double elos_Days;
		private double ip_RI_PerDiem;
		private double trim_Days;
		private double ip_RIW;
		private string ip_RIW_ATypical_Code;
		private string ip_RI_Level;
		private double ip_RI_Total_Factor;
		private string elos_RIW_RTC;
		private string interv_Event_Cnt_Code;
		private string interv_Event_Return_Code;
		/// <summary>
		/// Twenty entries pre-filled with "", unlike the intervention arrays below, whose unset
		/// entries are null.
		/// </summary>
		private string[] cci_Coded_Flag = new string[] {"", "", "", "", "",
														"", "", "", "", "",
														"", "", "", "", "",
														"", "", "", "", ""};
		private string cci_Code_Flag;
		private string fi_CARDIOVERSION_FLAG;
		private string fi_CELL_SAVER_FLAG;
		private string fi_CHEMOTHERAPY_FLAG;
		private string fi_DIALYSIS_FLAG;
		private string fi_FEEDING_TUBE_FLAG;
		private string fi_HEART_RESUSCITATION_FLAG;
		private string fi_MECH_VENTILATION_GE96_FLAG;
		private string fi_MECH_VENTILATION_LT96_FLAG;
		private string fi_PARACENTESIS_FLAG;
		private string fi_PARENTERAL_NUTRITION_FLAG;
		private string fi_PLEUROCENTESIS_FLAG;
		private string fi_RADIOTHERAPY_FLAG;
		private string fi_TRACHEOSTOMY_FLAG;
		private string fi_VASCULAR_ACCESS_DEVICE_FLAG;
		private string fi_BIOPSY_FLAG;
		private string fi_ENDOSCOPY_FLAG;
		private string fi_ECMO_FLAG;
		private string inpatientTypicalRIW;
		private string medicalCMG;
		private string admitDate;
		
		private string AverageAcuteLOS;
		private string Acute_LOS_10th_Percentile;
		private string Acute_LOS_25th_Percentile;
		private string Acute_LOS_50th_Percentile;

		//Emergency Grouping
		private string programCode;
		private string macValue;
		private string acwValue;
		private string cacsBaseRIW;
		private string cacsDescription;
		private string cacsValue;
		private string predeliverydays = "0";
		private string modeOfVisit;
		private string ambulatoryCareType;
		private string levelCode;
		private string edVisitIndicator;
		private string cacsAgeCatetory;
		private string cacsAnaesthetic;
		private string cacsMITTotalCount;
		private string cacsPartitionCode;
		private string cacsIntervAttributeStatus;
		private string cacsIntervAttributeLocation;
		private string cacsIntervAttributeExtent;
		/// <summary>
		/// These two have no initializer and stay null until their properties are assigned. The
		/// properties hand out and store the arrays themselves, not copies.
		/// </summary>
		private string[] cacsMIT_Category;
		private int[] cacsMIT_Category_Count;
		/// <summary>
		/// Fixed sizes: three diagnosis, pick-list and investigative-technology slots, and six
		/// value-set and technology-count slots. Count slots start as "0" and the others as "".
		/// </summary>
		private string[] edDiagnosisCodes = new string[] {"","",""};
		private string[] edInventionPickList = new string[] {"","",""};
		private string[] edInvestigativeTechnology = new string[] {"","",""};
		private string[] edInterventionValueSet = new string[] {"","","","","",""};
		private string[] edNumberInvestigativeTechnology = new string[] {"0","0","0","0","0","0"};
        /// <summary>
        /// Each intervention array has 20 slots that stay null until set. Slot i of every array
        /// describes the same intervention when callers use one occurrence number across the Set
        /// methods.
        /// </summary>
        private string[] interventionCodes = new string[20];
        private string[] interventionExtCodes = new string[20];
        private string[] interventionLocCodes = new string[20];
        private string[] interventionStatusCodes = new string[20];
        private string[] interventionOOHCodes = new string[20];
        private string[] interventionAnestCodes = new string[20];
        private string[] interventionEpisode = new string[20];
        private string[] interventionDate = new string[20];
        private string[] flaggedIntervCategoryCode = new string[20];
		/// <summary>
		/// Initialised to "" so MISCode and MOH_Weight read "" before any assignment. Province and
		/// PROV_CACS_RIW substitute their own fallbacks in the getter anyway.
		/// </summary>
		private string misCode = "";
		private string moh_Weight = "" ;
		private string prov_CACS_RIW = "";
		private string province = "";
		private string hig_CODE;
		private string hig_CODE_Description;
		private string hig_ELOS_DAYS;
		private string hig_WEIGHT;
		private string hig_PERDIEM_FACTOR;
		private string hig_SCU_FLAG;
		private string hig_palliative_care_flag;
		private string hig_HOMECARE_FLAG;
		private string hig_MATERNAL_AGE_FLAG;
		private string hig_OOH_FLAG;
		private string hig_FI_TOTAL_CNT;
		private string hig_AGE_CATEGORY_CODE;
		private string hig_ATYPICAL_CODE;
		private string hig_LS_TRIM_DAYS;
		private string hig_SS_TRIM_DAYS;
		/// <summary>
		/// Six SCU slots, null until SetSCUNumber fills them.
		/// </summary>
		private string[] scuNumber = new string[6];
		private string costPerRIW;
		/// <summary>
		/// All three switches default to false until a caller turns them on.
		/// </summary>
		private bool useHIG = false;
		private bool useCACSON = false;
		private bool is30 = false;

		/// <summary>
		/// Writing an error message is the only way the object records a failure. Reading it
		/// returns the latest message, or null if none was ever set.
		/// </summary>
		public string CalculationError
		{
			get
			{
				return this.calculationError;
			}
			set
			{
				// The flag is raised before the text is stored and without looking at the value,
				// so even assigning null or "" marks the calculations as failed.
				this.calculationsFailed  = true;
				this.calculationError = value;
			}

		}

		/// <summary>
		/// Read-only. It reports whether CalculationError has ever been assigned on this instance.
		/// </summary>
		public bool CalculationsFailed
		{
			get
			{
				return this.calculationsFailed;
			}
		}

		public int AgeUnits
		{
			get
			{
				return this.ageUnits;
			}
			set
			{
				this.ageUnits = value;
			}
		}

		public string AgeCode
		{
			get
			{
				return this.ageCode;
			}
			set
			{
				this.ageCode = value;
			}
		}

		public string DischargeDisp
		{
			get
			{
				return this.dischargeDisp;
			}
			set
			{
				this.dischargeDisp = value;
			}
		}

		/// <summary>
		/// Reads and writes the single diagMCode field. It is separate from the 25-slot
		/// diagnosisCodes array, so setting it does not touch GetDiagnosisCodes or
		/// GetSingleDiagnosisCodes.
		/// </summary>
		public string DiagnosisCode
		{
			get
			{
				return this.diagMCode;
			}
			set
			{
				this.diagMCode = value;
			}
		}

        public string InterventionCodeDPG
        {
            get
            {
                return this.interventionCodeDPG;
            }
            set
            {
                this.interventionCodeDPG = value;
            }
        }


		public string TransferFrom
		{
			get
			{
				return this.transferFrom;
			}
			set
			{
				this.transferFrom = value;
			}
		}

		public string TransferFromType
		{
			get
			{
				return this.transferFromType;
			}
			set
			{
				this.transferFromType = value;
			}
		}

		public string TransferTo
		{
			get
			{
				return this.transferTo;
			}
			set
			{
                this.transferTo = value;
			}
		}

		public string TransferToType
		{
			get
			{
                return this.transferToType;
			}
			set
			{
                this.transferToType = value;
			}
		}

		/// <summary>
		/// Stores the acute stay as text. The default "0" is returned until a setter runs.
		/// </summary>
		public string AcuteLOS
		{
			get
			{
                return this.AcuteLengthOfStay;
			}
			set
			{
                // Only the exact empty string is replaced, so "" becomes "0" and "5" is kept. A
                // null value is not equal to "" and is stored as null.
                if (value == "")
                    value = "0";

                this.AcuteLengthOfStay = value;
			}
		}

		public string LengthOfStay
		{
			get
			{
                return this.lengthOfStay;
			}
			set
			{
                // Same rule as AcuteLOS with a default of "1": "" is stored as "1", while "3" and
                // null are stored unchanged.
                if (value == "")
                    value = "1";

                this.lengthOfStay = value;
			}
		}

		public string GrouperYear
		{
			get
			{
				return this.grouperYear;
			}
			set
			{
				this.grouperYear = value;
			}
		}

		public string Gender
		{
			get
			{
				return this.gender;
			}
			set
			{
				this.gender = value;
			}
		}

		public string EntryCode
		{
			get
			{
				return this.entryCode;
			}
			set
			{
				this.entryCode = value;
			}
		}

		public string GestationalAge
		{
			get
			{
				return this.gestationalAge;
			}
			set
			{
				this.gestationalAge = value;
			}
		}

		/// <summary>
		/// Stores the weight with any decimal point stripped, so the decimal position is not kept.
		/// </summary>
		public string Weight
		{
			get
			{
				return this.weight;
			}
			set
			{
				this.weight = value;

				//Remove the decimal point if it exists
				if (this.weight.Length > 0 && this.weight.IndexOf('.') > 0)
					this.weight = this.weight.Replace(".","");
			}
		}

		public string AdmitDate
		{
			get
			{
                return this.admitDate;
			}
			set
			{
                this.admitDate = value;
			}
		}

		public string PreDeleveryDays
		{
			get
			{
                return this.predeliverydays;
			}
			set
			{
                this.predeliverydays = value;
			}
		}

		public string ModeOfVisit
		{
			get
			{
                return this.modeOfVisit;
			}
			set
			{
                this.modeOfVisit = value;
			}
		}


		public string AmbulatoryCareType
		{
			get
			{
                return this.ambulatoryCareType;
			}
			set
			{
                this.ambulatoryCareType = value;
			}
		}


		public string LevelCode
		{
			get
			{
                return this.levelCode;
			}
			set
			{
                this.levelCode = value;
			}
		}

		public string EDVisitIndicator
		{
			get
			{
                return this.edVisitIndicator;
			}
			set
			{
                this.edVisitIndicator = value;
			}
		}
		/// <summary>
		/// Writes the same field as the ModeOfVisit property setter, so the two are interchangeable
		/// and the later call wins.
		/// </summary>
		public void SetModeOfVisit(string ModeOfVisit)
		{
            this.modeOfVisit = ModeOfVisit;
		}

		/// <summary>
		/// Occurrences 1 to 3 map to slots 0 to 2, and any other occurrence is ignored without
		/// error. The code is upper-cased before storing, so "r07.4" is stored as "R07.4".
		/// </summary>
		public void SetEDDischargeDiagnosisCode(string DiagCode, int DiagOcc)
		{
			if (DiagOcc >= 1 && DiagOcc <= 3)
				this.edDiagnosisCodes[DiagOcc - 1] = DiagCode.ToUpper();
		}

		/// <summary>
		/// Returns a new three-element copy on each read, so callers that change the returned array
		/// leave the stored codes untouched.
		/// </summary>
		public string[] GetEDDischargeDiagnosisCodes
		{
			get
			{
				string[] codes = new string[3];
				this.edDiagnosisCodes.CopyTo(codes, 0);
				return codes;
			}
		}

		/// <summary>
		/// Accepts occurrences 1 to 25 and silently drops the rest. Like the emergency codes, the
		/// value is upper-cased, for example "k359" becomes "K359".
		/// </summary>
		public void SetDiagnosisCode(string DiagCode, int DiagOcc)
		{
			if (DiagOcc >= 1 && DiagOcc <= 25)
				this.diagnosisCodes[DiagOcc - 1] = DiagCode.ToUpper();
		}

		/// <summary>
		/// Takes a zero-based index, unlike the 1-based setter: a code stored with occurrence 3 is
		/// read here with 2. An index outside 0 to 24 throws IndexOutOfRangeException, because no
		/// range check is made.
		/// </summary>
		public string GetSingleDiagnosisCodes(int DiagOcc)
		{
			return this.diagnosisCodes[DiagOcc];
		}

		/// <summary>
		/// Copies all 25 slots into a new array on each read, including the "" placeholders for
		/// unused positions.
		/// </summary>
		public string[] GetDiagnosisCodes
		{
			get
			{
				string[] codes = new string[25];
				this.diagnosisCodes.CopyTo(codes, 0);
				return codes;
			}
		}

		/// <summary>
		/// Same 1 to 25 range as SetDiagnosisCode, but the type code is stored as given, without
		/// upper-casing.
		/// </summary>
		public void SetDiagnosisType(string DiagTypeCode, int DiagTypeOcc)
		{
			if (DiagTypeOcc >= 1 && DiagTypeOcc <= 25)
				this.diagnosisTypes[DiagTypeOcc - 1] = DiagTypeCode;
		}

		public string[] GetDiagnosisTypes
		{
			get
			{
				string[] types = new string[25];
				this.diagnosisTypes.CopyTo(types, 0);
				return types;
			}
		}

		/// <summary>
		/// Occurrences 1 to 20 fill slots 0 to 19, and others are ignored. The code is stored as
		/// given, with no upper-casing, unlike diagnosis codes.
		/// </summary>
		public void SetInvterventionCode(string IntervCode, int IntervOcc)
		{
			if (IntervOcc >= 1 && IntervOcc <= 20)
				this.interventionCodes[IntervOcc - 1] = IntervCode;
		}

		/// <summary>
		/// Returns a 20-element copy in which unset slots are null rather than "".
		/// </summary>
		public string[] GetinterventionCodes
		{
			get
			{
				string[] codes = new string[20];
				this.interventionCodes.CopyTo(codes, 0);
				return codes;
			}
		}

		/// <summary>
		/// Occurrences 1 to 6 are kept, and anything else is silently discarded.
		/// </summary>
		public void SetEDInterventionValueSet(string interventionValue, int intervtOcc)
		{
			if (intervtOcc >= 1 && intervtOcc <= 6)
				this.edInterventionValueSet[intervtOcc - 1] = interventionValue;
		}

		public string[] GetEDInterventionValueSet
		{
			get
			{
				string[] interventionValues = new string[6];
				this.edInterventionValueSet.CopyTo(interventionValues, 0);
				return interventionValues;
			}
		}


		/// <summary>
		/// Only occurrences 1 to 3 are stored, matching the three-slot array.
		/// </summary>
		public void SetEDInvestigativeTechnology(string investigativeTechnology, int investOcc)
		{
			if (investOcc >= 1 && investOcc <= 3)
				this.edInvestigativeTechnology[investOcc - 1] = investigativeTechnology;
		}

		public string[] GetEDInvestigativeTechnology
		{
			get
			{
				string[] investigativeTechnology = new string[3];
				this.edInvestigativeTechnology.CopyTo(investigativeTechnology, 0);
				return investigativeTechnology;
			}
		}

		/// <summary>
		/// Occurrences 1 to 6 are stored as strings. Slots that are never set keep their initial
		/// "0", so the copy always holds six parseable counts unless a caller stores something
		/// else.
		/// </summary>
		public void SetEDNumberInvestigativeTechnology(string numberInvestigativeTechnology, int investOcc)
		{
			if (investOcc >= 1 && investOcc <= 6)
				this.edNumberInvestigativeTechnology[investOcc - 1] = numberInvestigativeTechnology;
		}

		public string[] GetEDNumberInvestigativeTechnology
		{
			get
			{
				string[] numberInvestigativeTechnology = new string[6];
				this.edNumberInvestigativeTechnology.CopyTo(numberInvestigativeTechnology, 0);
				return numberInvestigativeTechnology;
			}
		}

		/// <summary>
		/// Occurrences 1 to 3 fill the pick-list slots, and others are ignored.
		/// </summary>
		public void SetEDInterventionPickList(string InterventionPickList, int PickListOcc)
		{
			if (PickListOcc >= 1 && PickListOcc <= 3)
				this.edInventionPickList[PickListOcc - 1] = InterventionPickList;
		}

		public string[] GetEDInterventionPickLists
		{
			get
			{
				string[] editions = new string[3];
				this.edInventionPickList.CopyTo(editions, 0);
				return editions;
			}

		}


		/// <summary>
		/// This and the following intervention setters for location, status, out-of-hospital flag,
		/// anaesthetic, episode and date share one pattern: a 1-based occurrence from 1 to 20
		/// selects slot n-1, and out-of-range calls are silently ignored.
		/// </summary>
		public void SetInterventionExtCode(string IntervExtCode, int IntervExtOcc)
		{
			if (IntervExtOcc >= 1 && IntervExtOcc <= 20)
				this.interventionExtCodes[IntervExtOcc - 1] = IntervExtCode;
		}

		/// <summary>
		/// Each matching getter returns a fresh 20-element copy, so edits to the result do not
		/// reach the stored values.
		/// </summary>
		public string[] GetIntervExtCodes
		{
			get
			{
				string[] extCodes = new string[20];
				this.interventionExtCodes.CopyTo(extCodes, 0);
				return extCodes;
			}
		}

		public void SetInterventionLocCode(string IntervLocCode, int IntervLocOcc)
		{
			if (IntervLocOcc >= 1 && IntervLocOcc <= 20)
				this.interventionLocCodes[IntervLocOcc - 1] = IntervLocCode;
		}

		public string[] GetIntervLocCodes
		{
			get
			{
				string[] locCodes = new string[20];
				this.interventionLocCodes.CopyTo(locCodes, 0);
				return locCodes;
			}
		}

		/// <summary>
		/// Status codes follow the same 1 to 20 slot mapping as the other intervention arrays.
		/// </summary>
		public void SetInterventionStatusCode(string IntervStatusCode, int IntervStatusOcc)
		{
			if (IntervStatusOcc >= 1 && IntervStatusOcc <= 20)
				this.interventionStatusCodes[IntervStatusOcc - 1] = IntervStatusCode;
		}

		public string[] GetIntervStatusCodes
		{
			get
			{
				string[] statusCodes = new string[20];
				this.interventionStatusCodes.CopyTo(statusCodes, 0);
				return statusCodes;
			}
		}


		/// <summary>
		/// Out-of-hospital codes use the same 1 to 20 occurrence mapping.
		/// </summary>
		public void SetInterventionOOHCode(string IntervOOHCode, int IntervOOHOcc)
		{
			if (IntervOOHOcc >= 1 && IntervOOHOcc <= 20)
				this.interventionOOHCodes[IntervOOHOcc - 1] = IntervOOHCode;
		}

		public string[] GetIntervOOHCodes
		{
			get
			{
				string[] oohCodes = new string[20];
				this.interventionOOHCodes.CopyTo(oohCodes, 0);
				return oohCodes;
			}
		}

		/// <summary>
		/// Anaesthetic codes use the same 1 to 20 occurrence mapping.
		/// </summary>
		public void SetInterventionAnestCode(string IntervAnestCode, int IntervAnestOcc)
		{
			if (IntervAnestOcc >= 1 && IntervAnestOcc <= 20)
				this.interventionAnestCodes[IntervAnestOcc - 1] = IntervAnestCode;
		}


		public string[] GetIntervAnestCodes
		{
			get
			{
				string[] anestCodes = new string[20];
				this.interventionAnestCodes.CopyTo(anestCodes, 0);
				return anestCodes;
			}
		}

		/// <summary>
		/// Episode values use the same 1 to 20 occurrence mapping, so episode n lines up with
		/// intervention code n.
		/// </summary>
		public void SetInterventionEpisode(string IntervEpisode, int IntervEpOcc)
		{
			if (IntervEpOcc >= 1 && IntervEpOcc <= 20)
				this.interventionEpisode[IntervEpOcc - 1] = IntervEpisode;
		}


		public string[] GetInterventionEpisode
		{
			get
			{
				string[] episodes = new string[20];
				this.interventionEpisode.CopyTo(episodes, 0);
				return episodes;
			}
		}

		/// <summary>
		/// Dates are kept as strings exactly as given; no parsing or format check happens here.
		/// </summary>
		public void SetInterventionDate(string IntervDate, int IntervDateOcc)
		{
			if (IntervDateOcc >= 1 && IntervDateOcc <= 20)
				this.interventionDate[IntervDateOcc - 1] = IntervDate;
		}

		public string[] GetInterventionDate
		{
			get
			{
				string[] dates = new string[20];
				this.interventionDate.CopyTo(dates, 0);
				return dates;
			}
		}

		/// <summary>
		/// The getter copies into a 20-element array, but the setter stores the caller's array
		/// reference itself. Later changes the caller makes to that array therefore show up here.
		/// The assigned array must be non-null and hold at most 20 elements, or the getter's CopyTo
		/// throws (ArgumentException when it is longer). A shorter array leaves trailing nulls in
		/// the copy.
		/// </summary>
		public string[] FlaggedInterventionCategoryCode
		{
			get
			{
				string[] categoryCodes = new string[20];
				this.flaggedIntervCategoryCode.CopyTo(categoryCodes, 0);
				return categoryCodes;
			}
			set
			{
				this.flaggedIntervCategoryCode = value;
			}
		}

		/// <summary>
		/// Occurrences 1 to 20 overwrite slot n-1. Slots that are never set keep their initial "",
		/// not null.
		/// </summary>
		public void SetCCI_Coded_Flag(string IntervFlag, int IntervOcc)
		{
			if (IntervOcc >= 1 && IntervOcc <= 20)
				this.cci_Coded_Flag[IntervOcc - 1] = IntervFlag;
		}

		/// <summary>
		/// Returns a 20-element copy of the flags.
		/// </summary>
		public string[] GetCCI_Coded_Flag
		{
			get
			{
				string[] flaggedLocCodes = new string[20];
				this.cci_Coded_Flag.CopyTo(flaggedLocCodes, 0);
				return flaggedLocCodes;
			}
		}

		/// <summary>
		/// Age is held as text here, separately from AgeUnits and AgeCode. The class does not
		/// convert between them.
		/// </summary>
		public string AgeInYears
		{
			get
			{
				return this.ageInYears;
			}
			set
			{
				this.ageInYears = value;
			}
		}

		/// <summary>
		/// The result properties from here on pass values straight through, with no defaulting.
		/// They return null until a caller assigns a value.
		/// </summary>
		public string CMGValue
		{
			get
			{
				return this.cmgValue;
			}
			set
			{
				this.cmgValue = value;
			}
		}

		public string CMGReturnCode
		{
			get
			{
				return this.cmgReturnCode;
			}
			set
			{
				this.cmgReturnCode = value;
			}
		}

		public string CMGDescription
		{
			get
			{
				return this.cmgDescription;
			}
			set
			{
				this.cmgDescription = value;
			}
		}

		public string CMGMedicalDescription
		{
			get
			{
				return this.cmgMedicalDescription;
			}
			set
			{
				this.cmgMedicalDescription = value;
			}
		}

		public string DPGDescription
		{
			get
			{
				return this.dpgDescription;
			}
			set
			{
				this.dpgDescription = value;
			}
		}

		public string ELOS
		{
			get
			{
				return this.elosValue;
			}
			set
			{
				this.elosValue = value;
			}
		}

		public string TRIM
		{
			get
			{
				return this.trimValue;
			}
			set
			{
				this.trimValue = value;
			}
		}



		public string CLASS_CODE
		{
			get
			{
				return this.Class_Code;
			}
			set
			{
				this.Class_Code = value;
			}
		}

		public string DPG
		{
			get
			{
				return this.dpgValue;
			}
			set
			{
				this.dpgValue = value;
			}
		}

		public string DPGRIW
		{
			get
			{
				return this.dpgRIW;
			}
			set
			{
				this.dpgRIW = value;
			}
		}

		public string DPGRIWReturn
		{
			get
			{
				return this.dpgRIWReturn;
			}
			set
			{
				this.dpgRIWReturn = value;
			}
		}

		public string MCCValue
		{
			get
			{
				return this.mccValue;
			}
			set
			{
				this.mccValue = value;
			}
		}

		public string MCCSubpartition
		{
			get
			{
				return this.mccSubpartition;
			}
			set
			{
				this.mccSubpartition = value;
			}
		}

		public string MCCPartitionCode
		{
			get
			{
				return this.mccPartitionCode;
			}
			set
			{
				this.mccPartitionCode = value;
			}
		}

		public string RIWDollarValue
		{
			get
			{
				return this.riwDollarValue;
			}
			set
			{
				this.riwDollarValue = value;
			}
		}

		public string RIWValue
		{
			get
			{
				return this.riwValue;
			}
			set
			{
				this.riwValue = value;
			}
		}

		public string InstNumber
		{
			get
			{
				return this.instNumber;
			}
			set
			{
                this.instNumber = value;
			}
		}

		public string InstType
		{
			get
			{
                return this.instType;
			}
			set
			{
                this.instType = value;
			}
		}

		/// <summary>
		/// Plain pass-through of the record identifier. No format is checked.
		/// </summary>
		public string UID
		{
			get
			{
				return this.uid;
			}
			set
			{
				this.uid = value;
			}
		}

		public string IntervEpisodeSeqUsed
		{
			get
			{
                return this.intervEpisodeSeqUsed;
			}
			set
			{
                this.intervEpisodeSeqUsed = value;
			}
		}

		public string InterventionUsed
		{
			get
			{
				return this.interventionUsed;
			}
			set
			{
				this.interventionUsed = value;
			}
		}

        public string InterventionUsed_CIHI
        {
            get
            {
                return this.interventionUsed_CIHI;
            }
            set
            {
                this.interventionUsed_CIHI = value;
            }
        }

        public string CACSInterventionUsed
        {
            get
            {
                return this.cacsinterventionUsed;
            }
            set
            {
                this.cacsinterventionUsed = value;
            }
        }

        public string CACSInterventionUsed_CIHI
        {
            get
            {
                return this.cacsinterventionUsed_CIHI;
            }
            set
            {
                this.cacsinterventionUsed_CIHI = value;
            }
        }

		public string InterventionSeqUsed
		{
			get
			{
				return this.interventionSeqUsed;
			}
			set
			{
				this.interventionSeqUsed = value;
			}
		}

		/// <summary>
		/// The setter turns null into "", so after any assignment the getter never returns null.
		/// Before the first assignment it still returns null, because the field has no initializer.
		/// </summary>
		public string InterventionAttributeStatus
		{
			get
			{
				return this.intervAttributeStatus;
			}
			set
			{
				if (value == null)
				{
					this.intervAttributeStatus = "";
				}
				else
				{
					this.intervAttributeStatus = value;
				}
			}
		}
		/// <summary>
		/// Same null-to-empty rule as InterventionAttributeStatus.
		/// </summary>
		public string InterventionAttributeLocation
		{
			get
			{
				return this.intervAttributeLocation;
			}
			set
			{
				if (value == null)
				{
					this.intervAttributeLocation = "";
				}
				else
				{
					this.intervAttributeLocation = value;
				}
			}
		}
		/// <summary>
		/// Same null-to-empty rule as the other two attribute properties.
		/// </summary>
		public string InterventionAttributeExtent
		{
			get
			{
				return this.intervAttributeExtent;
			}
			set
			{
				if (value == null)
				{
					this.intervAttributeExtent = "";
				}
				else
				{
					this.intervAttributeExtent = value;
				}
			}
		}

		public string FlaggedIntervCountCode
		{
			get
			{
				return this.flaggedIntervCountCode;
			}
			set
			{
				this.flaggedIntervCountCode = value;
			}
		}

		public string FlaggedIntervStatusCode
		{
			get
			{
				return this.flaggedIntervStatusCode;
			}
			set
			{
				this.flaggedIntervStatusCode = value;
			}
		}

		public string FlaggedIntervReturn
		{
			get
			{
				return this.flaggedIntervReturn;
			}
			set
			{
				this.flaggedIntervReturn = value;
			}
		}

		/// <summary>
		/// Returns the initial "N" until a caller overwrites it.
		/// </summary>
		public string FlagRecord
		{
			get
			{
				return this.flagRecord;
			}
			set
			{
				this.flagRecord = value;
			}
		}

		/// <summary>
		/// Auto-properties with no backing field in the list above. They are null until set and are
		/// not normalised like the neighbouring getters.
		/// </summary>
		public string HL_CMG
		{
			get;
			set;
		}
        public string CMGCareLevel
        {
            get;
            set;
        }

        public string CMGProviderService
        {
            get;
            set;
        }

		public string CMGProviderServiceGroup
		{
			get;
			set;
		}

        public string CACSRetrunCode
        {
            get;
            set;
        }

		public string CMGTransplantFlag
		{
			get;
			set;
		}

		/// <summary>
		/// Returns DateTime.MinValue until assigned.
		/// </summary>
		public DateTime OptimizeExpiry
		{
			get
			{
				return this.optimizeExpiry;
			}
			set
			{
				this.optimizeExpiry = value;
			}
		}


		/// <summary>
		/// The getter repairs the stored value: anything that does not parse as an int is replaced
		/// by "1" and written back, so later reads see "1" too. For example, null, "", "abc" and
		/// "2.5" all become "1", while "3" is returned unchanged.
		/// </summary>
		public string OptimizeOccurrence
		{
            get
            {
				// IsNumeric runs first and returns false for null, because int.Parse(null) throws
				// and the exception is caught. The null test after it is therefore never what
				// decides.
				if (!this.IsNumeric(this.optimizeOcc) || this.optimizeOcc == null)
				{
					this.optimizeOcc = "1";
				}

                return this.optimizeOcc;
            }
            set
            {
                this.optimizeOcc = value;
            }
		}

		public string OOHReturnCode
		{
			get
			{
				return this.oohReturnCode;
			}
			set
			{
				this.oohReturnCode = value;
			}
		}

		public string OOHCount
		{
			get
			{
				return this.oohCount;
			}
			set
			{
				this.oohCount = value;
			}
		}

		public string OOHPTCAFlag
		{
			get
			{
				return this.oohPTCAFlag;
			}
			set
			{
				this.oohPTCAFlag = value;
			}
		}

		public string OOHPacemakerImplantFlag
		{
			get
			{
				return this.oohPacemakerImplantFlag;
			}
			set
			{
				this.oohPacemakerImplantFlag = value;
			}
		}

		public string OOHCardiacCathFlag
		{
			get
			{
				return this.oohCardiacCathFlag;
			}
			set
			{
				this.oohCardiacCathFlag = value;
			}
		}

		public string OOHCategory
		{
			get
			{
				return this.oohCategory;
			}
			set
			{
				this.oohCategory = value;
			}
		}

		public string AgeCategoryCode
		{
			get
			{
				return this.age_Category_Code;
			}
			set
			{
				this.age_Category_Code = value;
			}
		}

		public string CMGAgeCategoryReturnCode
		{
			get
			{
				return this.cmg_Age_Category_Return_Code;
			}
			set
			{
				this.cmg_Age_Category_Return_Code = value;
			}
		}

		/// <summary>
		/// Comorbidity results are stored as text, except the exclusion count, which is an int that
		/// reads 0 until set.
		/// </summary>
		public string Comorbidity_Return_Code
		{
			get
			{
				return this.comorbidity_Return_Code;
			}
			set
			{
				this.comorbidity_Return_Code = value;
			}
		}

		public string Comorbidity_Level
		{
			get
			{
				return this.comorbidity_Level;
			}
			set
			{
				this.comorbidity_Level = value;
			}
		}

		public string Comorbidity_Assign_Code
		{
			get
			{
				return this.comorbidity_Assign_Code;
			}
			set
			{
				this.comorbidity_Assign_Code = value;
			}
		}

		public string Comorbidity_Total_Factor
		{
			get
			{
				return this.comorbidity_Total_Factor;
			}
			set
			{
				this.comorbidity_Total_Factor = value;
			}
		}

		public string Comorbidity_Count
		{
			get
			{
				return this.comorbidity_Count;
			}
			set
			{
				this.comorbidity_Count = value;
			}
		}

		public int Comorbidity_Exclusion_Count
		{
			get
			{
				return this.comorbidity_Exclusion_Count;
			}
			set
			{
				this.comorbidity_Exclusion_Count = value;
			}
		}

		/// <summary>
		/// The double result fields read 0.0 until assigned.
		/// </summary>
		public double IP_RI_PerDiem
		{
			get
			{
				return this.ip_RI_PerDiem;
			}
			set
			{
				this.ip_RI_PerDiem = value;
			}
		}

		public string IP_RIW_ATypical_Code
		{
			get
			{
				return this.ip_RIW_ATypical_Code;
			}
			set
			{
				this.ip_RIW_ATypical_Code = value;
			}
		}

		public string IP_RI_Level
		{
			get
			{
				return this.ip_RI_Level;
			}
			set
			{
				this.ip_RI_Level = value;
			}
		}

		public double IP_RI_Total_Factor
		{
			get
			{
				return this.ip_RI_Total_Factor;
			}
			set
			{
				this.ip_RI_Total_Factor = value;
			}
		}

		public string ELOS_RIW_RTC
		{
			get
			{
				return this.elos_RIW_RTC;
			}
			set
			{
				this.elos_RIW_RTC = value;
			}
		}

		/// <summary>
		/// Despite its name, this is an ordinary get/set property for interv_Event_Return_Code, not
		/// a method.
		/// </summary>
		public string SetIntervEventReturnCodeValue
		{
			get
			{
				return this.interv_Event_Return_Code;
			}
			set
			{
				this.interv_Event_Return_Code = value;
			}
		}

		public string IntervEventCntCode
		{
			get
			{
				return this.interv_Event_Cnt_Code;
			}
			set
			{
				this.interv_Event_Cnt_Code = value;
			}
		}

		public string CciCodeFlag
		{
			get
			{
				return this.cci_Code_Flag;
			}
			set
			{
				this.cci_Code_Flag = value;
			}
		}

		/// <summary>
		/// The flag properties pass values through unchanged. Among them, only FI_ECMO_FLAG
		/// substitutes a value when unset.
		/// </summary>
		public string FI_CARDIOVERSION_FLAG
		{
			get
			{
				return this.fi_CARDIOVERSION_FLAG;
			}
			set
			{
				this.fi_CARDIOVERSION_FLAG = value;
			}
		}

		public string FI_CELL_SAVER_FLAG
		{
			get
			{
				return this.fi_CELL_SAVER_FLAG;
			}
			set
			{
				this.fi_CELL_SAVER_FLAG = value;
			}
		}

		public string FI_CHEMOTHERAPY_FLAG
		{
			get
			{
				return this.fi_CHEMOTHERAPY_FLAG;
			}
			set
			{
				this.fi_CHEMOTHERAPY_FLAG = value;
			}
		}

		public string FI_DIALYSIS_FLAG
		{
			get
			{
				return this.fi_DIALYSIS_FLAG;
			}
			set
			{
				this.fi_DIALYSIS_FLAG = value;
			}
		}

		public string FI_FEEDING_TUBE_FLAG
		{
			get
			{
				return this.fi_FEEDING_TUBE_FLAG;
			}
			set
			{
				this.fi_FEEDING_TUBE_FLAG = value;
			}
		}
		public string FI_HEART_RESUSCITATION_FLAG
		{
			get
			{
				return this.fi_HEART_RESUSCITATION_FLAG;
			}
			set
			{
				this.fi_HEART_RESUSCITATION_FLAG = value;
			}
		}

		public string FI_MECH_VENTILATION_GE96_FLAG
		{
			get
			{
				return this.fi_MECH_VENTILATION_GE96_FLAG;
			}
			set
			{
				this.fi_MECH_VENTILATION_GE96_FLAG = value;
			}
		}

		public string FI_MECH_VENTILATION_LT96_FLAG
		{
			get
			{
				return this.fi_MECH_VENTILATION_LT96_FLAG;
			}
			set
			{
				this.fi_MECH_VENTILATION_LT96_FLAG = value;
			}
		}

		public string FI_PARACENTESIS_FLAG
		{
			get
			{
				return this.fi_PARACENTESIS_FLAG;
			}
			set
			{
				this.fi_PARACENTESIS_FLAG = value;
			}
		}

		public string FI_PARENTERAL_NUTRITION_FLAG
		{
			get
			{
				return this.fi_PARENTERAL_NUTRITION_FLAG;
			}
			set
			{
				this.fi_PARENTERAL_NUTRITION_FLAG = value;
			}
		}

		public string FI_PLEUROCENTESIS_FLAG
		{
			get
			{
				return this.fi_PLEUROCENTESIS_FLAG;
			}
			set
			{
				this.fi_PLEUROCENTESIS_FLAG = value;
			}
		}

		public string FI_RADIOTHERAPY_FLAG
		{
			get
			{
				return this.fi_RADIOTHERAPY_FLAG;
			}
			set
			{
				this.fi_RADIOTHERAPY_FLAG = value;
			}
		}

		public string FI_TRACHEOSTOMY_FLAG
		{
			get
			{
				return this.fi_TRACHEOSTOMY_FLAG;
			}
			set
			{
				this.fi_TRACHEOSTOMY_FLAG = value;
			}
		}

		public string FI_VASCULAR_ACCESS_DEVICE_FLAG
		{
			get
			{
				return this.fi_VASCULAR_ACCESS_DEVICE_FLAG;
			}
			set
			{
				this.fi_VASCULAR_ACCESS_DEVICE_FLAG = value;
			}
		}

		public string FI_BIOPSY_FLAG
		{
			get
			{
				return this.fi_BIOPSY_FLAG;
			}
			set
			{
				this.fi_BIOPSY_FLAG = value;
			}
		}

		public string FI_ENDOSCOPY_FLAG
		{
			get
			{
				return this.fi_ENDOSCOPY_FLAG;
			}
			set
			{
				this.fi_ENDOSCOPY_FLAG = value;
			}
		}

		public string FI_ECMO_FLAG
		{
			get
			{
				// A null flag is replaced by "" and stored back, so this getter never returns
				// null.
				if (string.IsNullOrEmpty(this.fi_ECMO_FLAG))
					this.fi_ECMO_FLAG = "";
					
				return this.fi_ECMO_FLAG;
			}
			set
			{
				this.fi_ECMO_FLAG = value;
			}
		}

		public string InpatientTypicalRIW
		{
			get
			{
				// Null or "" is stored back as "0", so callers that parse the result as a number
				// get zero instead of a parse failure.
				if (string.IsNullOrEmpty(this.inpatientTypicalRIW))
					this.inpatientTypicalRIW = "0";
					
				return this.inpatientTypicalRIW;
			}
			set
			{
				this.inpatientTypicalRIW = value;
			}
		}

		public string MedicalCMG
		{
			get
			{
				// Null is stored back as "", so callers can compare or concatenate the result
				// without a null check.
				if (string.IsNullOrEmpty(this.medicalCMG))
					this.medicalCMG = "";
					
				return this.medicalCMG;
			}
			set
			{
				this.medicalCMG = value;
			}
		}

		/// <summary>
		/// The four CMG length-of-stay statistics map onto the Acute_LOS and AverageAcuteLOS fields
		/// and pass values through unchanged.
		/// </summary>
		public string CMG_10th_Percentile
		{
			get
			{
				return this.Acute_LOS_10th_Percentile;
			}
			set
			{
				this.Acute_LOS_10th_Percentile = value;
			}
		}
		public string CMG_25th_Percentile
		{
			get
			{
				return this.Acute_LOS_25th_Percentile;
			}
			set
			{
				this.Acute_LOS_25th_Percentile = value;
			}
		}
		public string CMG_50th_Percentile
		{
			get
			{
				return this.Acute_LOS_50th_Percentile;
			}
			set
			{
				this.Acute_LOS_50th_Percentile = value;
			}
		}
		public string CMG_AverageAcuteLOS
		{
			get
			{
				return this.AverageAcuteLOS;
			}
			set
			{
				this.AverageAcuteLOS = value;
			}
		}

		public string CACSValue
		{
			get
			{
				// Returns "" for null or empty without writing back, so the field itself can stay
				// null. The CACS getters that follow use the same rule.
				if (String.IsNullOrEmpty(cacsValue))
					return "";
				else
					return this.cacsValue;
			}
			set
			{
				this.cacsValue = value;
			}
		}

		public string CACSDescription
		{
			get
			{
				if (String.IsNullOrEmpty(cacsDescription))
					return "";
				else
					return this.cacsDescription;
			}
			set
			{
				this.cacsDescription = value;
			}
		}

		public string ACWValue
		{
			get
			{
				if (String.IsNullOrEmpty(acwValue))
					return "";
				else
					return this.acwValue;
			}
			set
			{
				this.acwValue = value;
			}
		}

		public string CACSBaseRIW
		{
			get
			{
				if (String.IsNullOrEmpty(cacsBaseRIW))
					return "";
				else
					return this.cacsBaseRIW;
			}
			set
			{
				this.cacsBaseRIW = value;
			}
		}

		public string MACValue
		{

			get
			{
				if (String.IsNullOrEmpty(macValue))
					return "";
				else
					return this.macValue;
			}
			set
			{
				this.macValue = value;
			}
		}

		/// <summary>
		/// Unlike its CACS neighbours, this getter has no fallback and returns null until set.
		/// </summary>
		public string ProgramCode
		{
			get
			{
				return this.programCode;
			}
			set
			{
				this.programCode = value;
			}
		}

		public string CACSAgeCategory
		{
			get
			{
				if (string.IsNullOrEmpty(cacsAgeCatetory))
					return "";
				else
                    return this.cacsAgeCatetory;
			}
			set
			{
                this.cacsAgeCatetory = value;
			}
		}

		public string CACSAnaesthetic
		{
			get
			{
				if (string.IsNullOrEmpty(cacsAnaesthetic))
					return "";
				else
                    return this.cacsAnaesthetic;
			}
			set
			{
                this.cacsAnaesthetic = value;
			}
		}

		public string CACSMIT_Total_Count
		{
			get
			{
				if (string.IsNullOrEmpty(cacsMITTotalCount))
					return "";
				else
					return this.cacsMITTotalCount;
			}
			set
			{
                this.cacsMITTotalCount = value;
			}
		}

		public string CACSPartitionCode
		{
			get
			{
				if (string.IsNullOrEmpty(cacsPartitionCode))
					return "";
				else
                    return this.cacsPartitionCode;
			}
			set
			{
                this.cacsPartitionCode = value;
			}
		}



		/// <summary>
		/// Each of the three CACS attribute getters returns "" while unset. Their setters, unlike
		/// the inpatient attribute setters, store null as given.
		/// </summary>
		public string CACSIntervAttributeStatus
		{
			get
			{
                if (String.IsNullOrEmpty(cacsIntervAttributeStatus))
					return "";
				else
                    return this.cacsIntervAttributeStatus;
			}
			set
			{
                this.cacsIntervAttributeStatus = value;
			}
		}
		public string CACSIntervAttributeLocation
		{
			get
			{
				if (String.IsNullOrEmpty(cacsIntervAttributeLocation))
					return "";
				else
                    return this.cacsIntervAttributeLocation;
			}
			set
			{
                this.cacsIntervAttributeLocation = value;
			}
		}
		public string CACSIntervAttributeExtent
		{
			get
			{
				if (String.IsNullOrEmpty(cacsIntervAttributeExtent))
					return "";
				else
                    return this.cacsIntervAttributeExtent;
			}
			set
			{
                this.cacsIntervAttributeExtent = value;
			}
		}

		/// <summary>
		/// Returns the stored array itself, not a copy, so a caller that writes into it changes
		/// this object's data. It returns null until assigned.
		/// </summary>
		public string[] CACSMIT_Category
		{
			get
			{
				return this.cacsMIT_Category;
			}
			set
			{
                this.cacsMIT_Category = value;
			}
		}

		/// <summary>
		/// Shares its array with callers exactly like CACSMIT_Category.
		/// </summary>
		public int[] CACSMIT_Category_Count
		{
			get
			{
				return this.cacsMIT_Category_Count;
			}
			set
			{
                this.cacsMIT_Category_Count = value;
			}
		}

        /// <summary>
        /// Reads "" before any assignment because of the field initializer. There is no fallback,
        /// so assigning null makes it return null.
        /// </summary>
        public string MISCode
        {
            get
            {
                return this.misCode;
            }
            set
            {
                this.misCode = value;
            }
        }

        public string MOH_Weight
        {
            get
            {
                return this.moh_Weight;
            }
            set
            {
                this.moh_Weight = value;
            }
        }


        public string PROV_CACS_RIW
        {
            get
            {
				// Falls back to "0.0" rather than "", so a numeric parse of an unset value gives
				// zero.
				if (String.IsNullOrEmpty(prov_CACS_RIW))
					return "0.0";
				else
					return this.prov_CACS_RIW;
			}
            set
            {
                this.prov_CACS_RIW = value;
            }
        }

		/// <summary>
		/// Returns "" when the province is null or empty.
		/// </summary>
		public string Province
		{
			get
			{
				if (String.IsNullOrEmpty(province))
					return "";
				else
					return this.province;
			}
			set
			{
				this.province = value;
			}
		}
        /// <summary>
        /// Occurrences 1 to 6 fill slots 0 to 5, and others are ignored.
        /// </summary>
        public void SetSCUNumber(string SCUNumber, int SCUOccurrence)
        {
            if (SCUOccurrence >= 1 && SCUOccurrence <= 6)
                this.scuNumber[SCUOccurrence - 1] = SCUNumber;
        }

        /// <summary>
        /// Returns a six-element copy in which unset slots are null.
        /// </summary>
        public string[] GetSCUNumber
        {
            get
            {
                string[] numbers = new string[6];
                this.scuNumber.CopyTo(numbers, 0);
                return numbers;
            }
        }

		/// <summary>
		/// HIG text and flag getters return "" when unset, without storing anything back.
		/// </summary>
		public string HIG_Code
		{
			get
			{
				if (String.IsNullOrEmpty(hig_CODE))
					return "";
				else
					return this.hig_CODE;
			}
			set
			{
				this.hig_CODE = value;
			}
		}
		public string HIG_Code_Description
		{
			get
			{
				if (String.IsNullOrEmpty(hig_CODE_Description))
					return "";
				else
					return this.hig_CODE_Description;
			}
			set
			{
				this.hig_CODE_Description = value;
			}
		}

		/// <summary>
		/// The HIG numeric getters return "0.0" when unset, so callers can parse them without a
		/// null check.
		/// </summary>
		public string HIG_ELOS
		{
			get
			{
				if (String.IsNullOrEmpty(hig_ELOS_DAYS))
					return "0.0";
				else
					return this.hig_ELOS_DAYS;
			}
			set
			{
				this.hig_ELOS_DAYS = value;
			}
		}

		public string HIG_Weight
		{
			get
			{
				if (String.IsNullOrEmpty(hig_WEIGHT))
					return "0.0";
				else
					return this.hig_WEIGHT;
			}
			set
			{
				this.hig_WEIGHT = value;
			}
		}

		public string HIG_PERDIEM_FACTOR
		{
			get
			{
				if (String.IsNullOrEmpty(hig_PERDIEM_FACTOR))
					return "0.0";
				else
					return this.hig_PERDIEM_FACTOR;
			}
			set
			{
				this.hig_PERDIEM_FACTOR = value;
			}
		}

		public string HIG_SCU_Flag
		{
			get
			{
				if (String.IsNullOrEmpty(hig_SCU_FLAG))
					return "";
				else
					return this.hig_SCU_FLAG;
			}
			set
			{
				this.hig_SCU_FLAG = value;
			}
		}

		public string HIG_Palliative_Care_Flag
		{
			get
			{
				if (String.IsNullOrEmpty(hig_palliative_care_flag))
					return "";
				else
					return this.hig_palliative_care_flag;
			}
			set
			{
				this.hig_palliative_care_flag = value;
			}
		}

		public string HIG_HomeCare_Flag
		{
			get
			{
				if (String.IsNullOrEmpty(hig_HOMECARE_FLAG))
					return "";
				else
					return this.hig_HOMECARE_FLAG;
			}
			set
			{
				this.hig_HOMECARE_FLAG = value;
			}
		}

		public string HIG_Maternal_Age_Flag
		{
			get
			{
				if (String.IsNullOrEmpty(hig_MATERNAL_AGE_FLAG))
					return "";
				else
					return this.hig_MATERNAL_AGE_FLAG;
			}
			set
			{
				this.hig_MATERNAL_AGE_FLAG = value;
			}
		}

		public string HIG_OOH_Flag
		{
			get
			{
				if (String.IsNullOrEmpty(hig_OOH_FLAG))
					return "";
				else
					return this.hig_OOH_FLAG;
			}
			set
			{
				this.hig_OOH_FLAG = value;
			}
		}

		public string HIG_FI_Total_Count
		{
			get
			{
				if (String.IsNullOrEmpty(hig_FI_TOTAL_CNT))
					return "";
				else
					return this.hig_FI_TOTAL_CNT;
			}
			set
			{
				this.hig_FI_TOTAL_CNT = value;
			}
		}

		public string HIG_Age_Category
		{
			get
			{
				if (String.IsNullOrEmpty(hig_AGE_CATEGORY_CODE))
					return "";
				else
					return this.hig_AGE_CATEGORY_CODE;
			}
			set
			{
				this.hig_AGE_CATEGORY_CODE = value;
			}
		}

		public string HIG_Atypical_Code
		{
			get
			{
				if (String.IsNullOrEmpty(hig_ATYPICAL_CODE))
					return "";
				else
					return this.hig_ATYPICAL_CODE;
			}
			set
			{
				this.hig_ATYPICAL_CODE = value;
			}
		}

		/// <summary>
		/// The trim-day getters fall back to "0", an integer-style string, rather than the "0.0"
		/// the other HIG numbers use.
		/// </summary>
		public string HIG_LongStay_Trim_Days
		{
			get
			{
				if (String.IsNullOrEmpty(hig_LS_TRIM_DAYS))
					return "0";
				else
					return this.hig_LS_TRIM_DAYS;
			}
			set
			{
				this.hig_LS_TRIM_DAYS = value;
			}
		}

		public string HIG_ShortStay_Trim_Days
		{
			get
			{
				if (String.IsNullOrEmpty(hig_SS_TRIM_DAYS))
					return "0";
				else
					return this.hig_SS_TRIM_DAYS;
			}
			set
			{
				this.hig_SS_TRIM_DAYS = value;
			}
		}
		/// <summary>
		/// A plain switch, false until set, with no effect on any other member of this class.
		/// </summary>
		public bool UseHIG
		{
			get
			{
				return this.useHIG;
			}
			set
			{
				this.useHIG = value;
			}
		}

		public bool UseCACSON
		{
			get
			{
				return this.useCACSON;
			}
			set
			{
				this.useCACSON = value;
			}
		}

		public string CostPerRIW
		{
			get
			{
				return this.costPerRIW;
			}
			set
			{
				this.costPerRIW = value;
			}
		}

		public bool Is30
		{
			get
			{
				return this.is30;
			}
			set
			{
				this.is30 = value;
			}
		}

		/// <summary>
		/// Returns true only when the whole string parses as an int with the default integer style.
		/// " 7 " and "+5" pass, while "2.5", "" and null fail. A value beyond the int range such as
		/// "2147483648" throws OverflowException, which is caught and reported as false.
		/// </summary>
		private bool IsNumeric(string s)
		{
			try
			{
				// The parsed number is discarded, because only whether the call throws matters.
				int.Parse(s);
			}
			catch
			{
				return false;
			}

			return true;

		}
	}
}
