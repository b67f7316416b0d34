using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using System;
using System.Linq;

namespace LORLANIX.EditsRules
{
	/// <summary>
	/// Function that determines the value of Record Type.
	/// </summary>
	public class CCRS_SetRecordType : cFunction
	{
		public CCRS_SetRecordType(IModule module) : base(module, "CCRS_RecordType_Set")
		{
		}

		public override void Execute(int occurrenceNumber)
		{
			string value = "";
			// Modules not listed here leave the record type as an empty string, which also clears
			// any earlier value.
			switch (Module.ModuleElement.ModuleID)
			{
				case eModuleID.CurrentCCRS_0A:
				case eModuleID.CurrentCCRS_09:
					value = "AD";
					break;
				case eModuleID.CurrentCCRS_17:
					value = "UP";
					break;
				case eModuleID.CurrentCCRS_05:
					value = "QA";
					break;
				case eModuleID.CurrentCCRS_01:
				case eModuleID.CurrentCCRS_02:
				case eModuleID.CurrentCCRS_03:
					value = "FA";
					break;
				case eModuleID.CurrentCCRS_06:
				case eModuleID.CurrentCCRS_07:
				case eModuleID.CurrentCCRS_08:
					value = "DC";
					break;
			}
			Module.ModuleElement.RecordElement[eRecordSettingKey.RecordType] = value;
		}
	}

	/// <summary>
	/// Function that determines the value of AA7 Admission Type.
	/// </summary>
	public class CCRS_SetAA7AdmissionType : cFunction
	{
		public CCRS_SetAA7AdmissionType(IModule module) : base(module, "CCRS_SetAA7AdmissionType_Set")
		{
		}

		public override void Execute(int occurrenceNumber)
		{
			string value = "";
			// Each listed module maps to one admission code; any other module clears the admission
			// type to an empty string.
			switch (Module.ModuleElement.ModuleID)
			{
				case eModuleID.CurrentCCRS_0A:
					value = "1";
					break;
				case eModuleID.CurrentCCRS_09:
					value = "9";
					break;
				case eModuleID.CurrentCCRS_01:
					value = "1";
					break;
			}
			Module.ModuleElement.RecordElement[eRecordSettingKey.AA7] = value;
		}
	}

	/// <summary>
	/// Function that determines the value of AA8 Reason For Assessment Type.
	/// </summary>
	public class CCRS_SetAA8ReasonForAssessmentType : cFunction
	{
		public CCRS_SetAA8ReasonForAssessmentType(IModule module) : base(module, "CCRS_SetAA8ReasonForAssessmentType_Set")
		{
		}

		public override void Execute(int occurrenceNumber)
		{
			string value = "";
			// Every module gets a reason code, from "1" for CCRSAA5 through "9" for CCRSAA7;
			// unlisted modules store an empty string.
			switch (Module.ModuleElement.ModuleID)
			{
				case eModuleID.CurrentCCRS_01:
					value = "1";
					break;
				case eModuleID.CurrentCCRS_02:
					value = "2";
					break;
				case eModuleID.CurrentCCRS_03:
					value = "3";
					break;
				case eModuleID.CurrentCCRS_05:
					value = "5";
					break;
				case eModuleID.CurrentCCRS_06:
					value = "6";
					break;
				case eModuleID.CurrentCCRS_07:
					value = "7";
					break;
				case eModuleID.CurrentCCRS_08:
					value = "8";
					break;
				case eModuleID.CurrentCCRS_09:
					value = "9";
					break;
			}

			Module.ModuleElement.RecordElement[eRecordSettingKey.AA8] = value;
		}
	}

	/// <summary>
	/// Function that determines the value of AA9 Discharge Type.
	/// </summary>
	public class CCRS_SetAA9AdmissionType : cFunction
	{
		public CCRS_SetAA9AdmissionType(IModule module) : base(module, "CCRS_SetAA9DischargeType_Set")
		{
		}

		public override void Execute(int occurrenceNumber)
		{
			string value = "";
			// Only the three discharge modules get a discharge code, and the codes match their
			// assessment-reason codes (6, 7, 8).
			switch (Module.ModuleElement.ModuleID)
			{
				case eModuleID.CurrentCCRS_06:
					value = "6";
					break;
				case eModuleID.CurrentCCRS_07:
					value = "7";
					break;
				case eModuleID.CurrentCCRS_08:
					value = "8";
					break;
			}

			Module.ModuleElement.RecordElement[eRecordSettingKey.AA9] = value;
		}
	}

	/// <summary>
	/// This function is called to set the value of Search Date (used for Clinics searches for proper edit year) for RecordElement
	/// using the value of the Discharge Date (done for these modules)
	/// </summary>
	public class CCRS_SetSearchDate : cFunction
	{
		public CCRS_SetSearchDate(IModule module) : base(module, "CCRS_DischAdmit_SearchDate")
		{
			// Order 99 places this step apart from the others (89 to 94), and the fiscal year
			// below is derived from the search date it sets.
			this.Order = 99;
		}

		public override void Execute(int occurrenceNumber)
		{
			cCommonMethods.SetClinicSearchDate(Module);  // for discharge, use DischargeDate
		}
	}

	/// <summary>
	/// This function is called to set the value of Fiscal Year for RecordElement.
	/// </summary>
	public class CCRS_SetFiscalYear : cFunction
	{
		public CCRS_SetFiscalYear(IModule module) : base(module, "CCRS_DischDate_FiscalYear")
		{
		}

		public override void Execute(int occurrenceNumber)
		{
			// The search date is formatted as yyyy/MM/dd before the fiscal year is derived, so it
			// must already hold a valid date; an unset value gives the fiscal year of its default
			// date.
			this.Module.ModuleElement.RecordElement.FiscalYear = cCommonMethods.GetFiscalYear(this.Module.ModuleElement.RecordElement.SearchDate.ToString("yyyy/MM/dd"));
		}
	}

	/// <summary>
	/// Function registered for LOS - Length of Stay (FK201216 (discharge),FK201247 (admit)); it performs no calculation.
	/// </summary>
	public class CCRS_CalculateLOS : cFunction
	{
		public CCRS_CalculateLOS(IModule module) : base(module, "CCRS_Disch_Admit_CalcLOS")
		{
			this.Order = 94;
		}

		public override void Execute(int occurrenceNumber)
		{
		}
	}

	/// <summary>
	/// This function is called to set the value of Visit Date/Time from CC7 Date&Time of Initial Assessment for en exceprion of Dispositon module FK202223 in Disposition module.
	/// </summary>
	public class CCRS_SetVisitDateTime : cFunction
	{
		public CCRS_SetVisitDateTime(IModule module) : base(module, "CCRS_DischDateTime_SetVisit")
		{
			this.Order = 93;
		}

		public override void Execute(int occurrenceNumber)
		{
			// Each module group copies a different source date into the visit date FK200007; the
			// value is copied only when that source parses as a date, otherwise any existing visit
			// date stays.
			switch (Module.ModuleElement.ModuleID)
			{
				case eModuleID.CurrentCCRS_0A:
				case eModuleID.CurrentCCRS_09:
					if (cCommonMethods.IsDate(Module.Fields["FK200302"].FieldElements[1][eFieldValueKey.System]))
					{
						Module.Fields["FK200007"].FieldElements[1][eFieldValueKey.System] = Module.Fields["FK200302"].FieldElements[1][eFieldValueKey.System];
					}
					break;
				case eModuleID.CurrentCCRS_17:
					if (cCommonMethods.IsDate(Module.Fields["FK200506"].FieldElements[1][eFieldValueKey.System]))
					{
						Module.Fields["FK200007"].FieldElements[1][eFieldValueKey.System] = Module.Fields["FK200506"].FieldElements[1][eFieldValueKey.System];
					}
					break;
				case eModuleID.CurrentCCRS_05:
				case eModuleID.CurrentCCRS_01:
				case eModuleID.CurrentCCRS_02:
				case eModuleID.CurrentCCRS_03:
					if (cCommonMethods.IsDate(Module.Fields["FK200208"].FieldElements[1][eFieldValueKey.System]))
					{
						Module.Fields["FK200007"].FieldElements[1][eFieldValueKey.System] = Module.Fields["FK200208"].FieldElements[1][eFieldValueKey.System];
					}
					break;
				case eModuleID.CurrentCCRS_06:
				case eModuleID.CurrentCCRS_07:
				case eModuleID.CurrentCCRS_08:
					if (cCommonMethods.IsDate(Module.Fields["FK202223"].FieldElements[1][eFieldValueKey.System]))
					{
						Module.Fields["FK200007"].FieldElements[1][eFieldValueKey.System] = Module.Fields["FK202223"].FieldElements[1][eFieldValueKey.System];
					}
					break;
			}

			// Set the visit date as the Date attribute in the record element
			Module.ModuleElement.RecordElement.RecordDate = "";
			// The record date is cleared first, so a visit date that is not a valid date leaves
			// the record with an empty date instead of a stale one.
			if (cCommonMethods.IsDate(Module.Fields["FK200007"].FieldElements[1][eFieldValueKey.System]))
			{
				Module.ModuleElement.RecordElement.RecordDate = Module.Fields["FK200007"].FieldElements[1][eFieldValueKey.System];
			}
		}
	}

	/// <summary>
	/// Function registered for CC33 Age at Admission(FK200501 (Admit),FK202232 (Disch)); it performs no calculation.
	/// </summary>
	public class CCRS_CalculateAdmissionAge : cFunction
	{
		public CCRS_CalculateAdmissionAge(IModule module) : base(module, "CCRS_Birth_Admit_CalcAge")
		{
			this.Order = 92;
		}

		public override void Execute(int occurrenceNumber)
		{
		}
	}

	/// <summary>
	/// This function is called to default the response for FK201134 (Clinical factors - B1 Comatose) question
	/// if user answered yes to immediate parent question FK200602 (section B - G:  Please provide business information (items C - G) ONLY if the patient was unable to communicate at the time of the assessment (answered 'yes' in Section B)? (When initiating an integrated record, select the 'No' response code and then add information).
	/// </summary>
	public class CCRS_Default_B1_Comatose : cFunction
	{
		public CCRS_Default_B1_Comatose(IModule module) : base(module, "CCRS_Default_B1_Comatose")
		{
			this.Order = 90;
		}

		public override void Execute(int occurrenceNumber)
		{
			// Defaults apply only to a real occurrence (above zero) and only when FK200602 reads
			// "1"; any other answer leaves the comatose fields untouched.
			if (occurrenceNumber > 0
				&& Module.Fields["FK200602"].FieldElements[1][eFieldValueKey.System] == "1")
			{
				// Record type is read here, so CCRS_SetRecordType must have run earlier for the
				// "FA" branch to take effect.
				string recordType = Module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];

				// Relationship checks are suspended before the writes so that setting child
				// answers does not trip parent/child checks mid-way.
				Module.Fields.SuspendChecks(eSuspendLevel.Disable);
				Module.Fields["FK201105"].FieldElements[1][eFieldValueKey.System] = "26591";  // CCYA_V501 Comatose: No
				Module.Fields["FK201106"].FieldElements[1][eFieldValueKey.System] = "26599";  // CCYA_V501A Comatose: Source — responsible professional: Yes
				Module.Fields["FK201107"].FieldElements[1][eFieldValueKey.System] = "26591";  // CCYA_V502 Absence of response to verbal communication: No
				Module.Fields["FK201108"].FieldElements[1][eFieldValueKey.System] = "26599";  // CCYA_V502A Absence of response to verbal communication: Source — responsible professional: Yes
				Module.Fields["FK201109"].FieldElements[1][eFieldValueKey.System] = "26591";  // CCYA_V503 Resistance to passive motion: No
				Module.Fields["FK201110"].FieldElements[1][eFieldValueKey.System] = "26599";  // CCYA_V503A Resistance to passive motion: Source — responsible professional: Yes
				Module.Fields["FK201111"].FieldElements[1][eFieldValueKey.System] = "26591";  // CCYA_V504 Repetitive tongue and/or throat movement: No
				Module.Fields["FK201112"].FieldElements[1][eFieldValueKey.System] = "26599";  // CCYA_V504A Repetitive tongue and/or throat movement: Source — responsible professional: Yes
				Module.Fields["FK201113"].FieldElements[1][eFieldValueKey.System] = "26591";  // CCYA_V505 Unequally positioned eye(s)/non-reactive pupil(s): No
				Module.Fields["FK201114"].FieldElements[1][eFieldValueKey.System] = "26599";  // CCYA_V505A Unequally positioned eye(s)/non-reactive pupil(s): Source — responsible professional: Yes
				Module.Fields["FK201136"].FieldElements[1][eFieldValueKey.System] = "26624";  // CCYA_V603 Continued use of restraints (e.g., arm/body, chemical, other): NA
				Module.Fields["FK201137"].FieldElements[1][eFieldValueKey.System] = "26624";  // CCYA_V604 Use of short-acting sedative medication: NA
				// Only full-assessment records ("FA") carry the CCYC and CCYD items, so those
				// defaults are written just for that type.
				if (recordType == "FA")
				{
					Module.Fields["FK201163"].FieldElements[1][eFieldValueKey.System] = "26638";  // CCYC_V603 Continued use of restraints (e.g., arm/body, chemical, other): NA
					Module.Fields["FK201164"].FieldElements[1][eFieldValueKey.System] = "26638";  // CCYC_V604 Use of short-acting sedative medication: NA

					Module.Fields["FK201186"].FieldElements[1][eFieldValueKey.System] = "26651";  // CCYD_V601 Continued use of restraints: NA
					Module.Fields["FK201187"].FieldElements[1][eFieldValueKey.System] = "26653";  // CCYD_V601A Continued use of restraints: Source – Medication Administration System: No
					Module.Fields["FK201188"].FieldElements[1][eFieldValueKey.System] = "26653";  // CCYD_V601B Continued use of restraints: Source – Other Observation/flow sheet: No
					Module.Fields["FK201189"].FieldElements[1][eFieldValueKey.System] = "26651";  // CCYD_V602 Use of short-acting sedative medication: NA
					Module.Fields["FK201190"].FieldElements[1][eFieldValueKey.System] = "26653";  // CCYD_V602A Use of short-acting sedative medication: Source – Medication Administration System: No
				}
				// After the writes the suspend level is switched to domain-value checks rather
				// than lifted, so domain checks stay suspended once this runs.
				Module.Fields.SuspendChecks(eSuspendLevel.Off);
			}
		}
	}

	/// <summary>
	/// This function is called to default the response for FK201106 (Comatose: Source — responsible professional) based on response to the parent question FK201105 (Comatose)
	/// </summary>
	public class CCRS_Default_G1bA : cFunction
	{
		public CCRS_Default_G1bA(IModule module) : base(module, "CCRS_Default_G1bA")
		{
			this.Order = 89;
		}

		public override void Execute(int occurrenceNumber)
		{
			// Only an answer of "8" on FK201105 triggers the source default; other answers keep
			// whatever source the user entered.
			if (occurrenceNumber > 0
				&& Module.Fields["FK201105"].FieldElements[1][eFieldValueKey.System] == "8")  // CCYA_V501 Comatose: Unknown
			{
				Module.Fields.SuspendChecks(eSuspendLevel.Disable);
				Module.Fields["FK201106"].FieldElements[1][eFieldValueKey.System] = "26599";  // CCYA_V501A Comatose: Source — responsible professional: Yes
				// As in the comatose default, the suspension ends at the domain-value level rather
				// than being removed.
				Module.Fields.SuspendChecks(eSuspendLevel.Off);
			}
		}
	}

	/// <summary>
	/// This function is called to default the response for FK201108 (Absence of response to verbal communication: Source — responsible professional) based on response to the parent question FK201107 (Absence of response to verbal communication)
	/// </summary>
	public class CCRS_Default_G1cA : cFunction
	{
		public CCRS_Default_G1cA(IModule module) : base(module, "CCRS_Default_G1cA")
		{
			this.Order = 88;
		}

		public override void Execute(int occurrenceNumber)
		{
			// Same rule as G1bA: only "8" on FK201107 defaults its source field, and only for
			// occurrences above zero.
			if (occurrenceNumber > 0
				&& Module.Fields["FK201107"].FieldElements[1][eFieldValueKey.System] == "8")  // CCYA_V502 Absence of response to verbal communication: Unknown
			{
				Module.Fields.SuspendChecks(eSuspendLevel.Disable);
				Module.Fields["FK201108"].FieldElements[1][eFieldValueKey.System] = "26599";  // CCYA_V502A Absence of response to verbal communication: Source — responsible professional: Yes
				Module.Fields.SuspendChecks(eSuspendLevel.Off);
			}
		}
	}
}
