namespace LORLANIX.EditsRules
{
	using System;
	using System.Collections.Generic;
	using System.Text.RegularExpressions;
	using Microsoft.Data.SqlClient;
	using LORLANIX.Common;
	using LORLANIX.ClassInterfaces;

	/// <summary>
	/// CIHI edit methods base class that describes each edit method that needs to be defined by a new CIHI release.
	/// </summary>
	public abstract class MADE_EditMethodsBase
	{
		/// <summary>
		/// The constructor is internal, so only types in this assembly can derive from this class.
		/// </summary>
		internal MADE_EditMethodsBase()
		{
		}

		/// <summary>
		/// Check if patient services has "64" mental health code or "65" psychiatric nursing code.
		/// </summary>
		/// <param name="patientServices"></param>
		/// <returns></returns>
		protected virtual bool CheckPatientServiceMentalHealth(List<IFieldEdit> patientServices)
		{
			// Only the first two characters of each service are compared, so "6412" counts as
			// mental health. An empty list returns false.
			foreach (IFieldEdit ps in patientServices)
			{
				// Returns on the first hit, so the order of services and any duplicates do not
				// change the result.
				if ((ps.Left(2) == "64") || (ps.Left(2) == "65"))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Check if patient services has "51" obstetrical delivery code.
		/// </summary>
		/// <param name="patientServices"></param>
		/// <returns></returns>
		protected virtual bool CheckPatientServiceObsDelivery(List<IFieldEdit> patientServices)
		{
			// Same prefix rule as the mental health check: any service beginning with "51" counts.
			// An empty list gives false.
			foreach (IFieldEdit ps in patientServices)
			{
				if (ps.Left(2) == "51")
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Check if patient services has "54" newborn service code.
		/// </summary>
		/// <param name="patientServices"></param>
		/// <returns></returns>
		protected virtual bool CheckPatientServiceNewborn(List<IFieldEdit> patientServices)
		{
			// Any service beginning with "54" counts. An empty list gives false.
			foreach (IFieldEdit ps in patientServices)
			{
				if (ps.Left(2) == "54")
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Check if patient services has "89" stillborn service code.
		/// </summary>
		/// <param name="patientServices"></param>
		/// <returns></returns>
		protected virtual bool CheckPatientServiceStillborn(List<IFieldEdit> patientServices)
		{
			// Any service beginning with "89" counts. An empty list gives false.
			foreach (IFieldEdit ps in patientServices)
			{
				if (ps.Left(2) == "89")
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Is CIHI institution a generic one (not facility specific)
		///  61999: Alternative Level of Care
		///  62999: Acute care,
		///  63999: Emergency Department,
		///  64900: Mental Health - Psychiatric Nursing, 
		///  65999: Mental Health - Mental Health Services, 
		///  66999: Long-Term Care, 
		///  69399: Continuing Care - Allied Health, 
		///  69499: Continuing Care - Nursing,
		///  69599: Continuing Care - Palliative Care(Residential),
		///  69699: Continuing Care - Rehabilitation(Residential),
		///  69799: Continuing Care - Thermal Injury(Residential),
		///  69899: Continuing Care - Other(Residential),
		///  69999: Continuing Care - Unspecified(Residential)
		/// </summary>
		protected virtual bool CheckInstitutions_Generic(IFieldEdit cihiInst)
		{
			// Exact string comparison on the whole value. Codes with the same prefix but another
			// suffix, such as 62998, are not generic. Note that 60999 is not in this list.
			if ((cihiInst.ValidateValue == "61999") || (cihiInst.ValidateValue == "62999") || (cihiInst.ValidateValue == "63999") || (cihiInst.ValidateValue == "64900") ||
			(cihiInst.ValidateValue == "65999") || (cihiInst.ValidateValue == "66999") || (cihiInst.ValidateValue == "69399") || (cihiInst.ValidateValue == "69499") ||
			(cihiInst.ValidateValue == "69599") || (cihiInst.ValidateValue == "69699") || (cihiInst.ValidateValue == "69799") || (cihiInst.ValidateValue == "69899") ||
			(cihiInst.ValidateValue == "69999"))
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Is CIHI institution 60 or 61 (Hospital) not 60999 or 61999. 
		/// </summary>
		/// <param name="cihiInst">CIHI institution</param>
		protected virtual bool CheckInstitutions_60_61(IFieldEdit cihiInst)
		{
			// The generic test runs first so that 61999, which also starts with "61", is not
			// treated as a facility-specific hospital code.
			if (!CheckInstitutions_Generic(cihiInst) && (cihiInst.ValidateValue != "60999"))
			{
				// Only the two-character prefix is checked once generic codes and 60999 are
				// excluded.
				if ((cihiInst.Left(2) == "60") || (cihiInst.Left(2) == "61"))
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Facility match check; no institution is reported as a mismatch.
		/// </summary>
		/// <param name="cihiInst">CIHI institution</param>
		protected virtual bool CheckInstitutions_Facility_Matches(IFieldEdit cihiInst)
		{
			// Always false, so no record is ever reported as a facility mismatch unless a derived
			// class overrides this.
			return false;
		}

		/// <summary>
		/// Do the institution values match? (one 4 digit one 5 digit)
		/// </summary>
		protected virtual bool CheckInstitutions_Match(IFieldEdit cihiInst, IFieldEdit mbInst)
		{
			//Normal case, make sure CIHI institution matches facility specific institution.
			//Only 60-61 and not 60999 or 61999
			//Ignore Programme Specific Care 8005
			//Ignore "Other" institution 9999
			if ((mbInst.ValidateValue.Length > 0) &&
				 (CheckInstitutions_60_61(cihiInst)) &&
				 ((mbInst.ValidateValue != "0" + cihiInst.Right(3)) && (mbInst.ValidateValue != "8005") && (mbInst.ValidateValue != "9999")))
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Check  
		///  60999: Unspecified (Acute Care)
		///  Match is not 8000 or 9000 or 9999
		/// </summary>
		protected virtual bool CheckInstitutions_60999(IFieldEdit cihiInst, IFieldEdit mbInst)
		{
			//60999 is the exception, has extra match data values (allow mental health centres 8000 and 9000) 
			if (mbInst.ValidateValue.Length == 0)
			{
				return false;
			}

			// For 60999 the only accepted local values are 8000, 9000 and 9999. Any other
			// non-empty value is reported, and every other CIHI code returns false here.
			if ((cihiInst.ValidateValue == "60999") && ((mbInst.ValidateValue != "8000") && (mbInst.ValidateValue != "9000") && (mbInst.ValidateValue != "9999")))
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Check
		///  61999: Alternative Level of Care
		///  69399: Continuing Care - Allied Health, 
		///  69499: Continuing Care - Nursing,
		///  69599: Continuing Care - Palliative Care(Residential),
		///  69699: Continuing Care - Rehabilitation(Residential),
		///  69799: Continuing Care - Thermal Injury(Residential),
		///  69899: Continuing Care - Other(Residential),
		///  Match is not 9999
		/// </summary>
		protected virtual bool CheckInstitutions_61999(IFieldEdit cihiInst, IFieldEdit mbInst)
		{
			if (mbInst.ValidateValue.Length == 0)
			{
				return false;
			}

			// These codes share one rule: any non-empty local value except 9999 is reported. 69999
			// is absent because it has its own check with a wider allowed set.
			if (((cihiInst.ValidateValue == "61999") ||
				 (cihiInst.ValidateValue == "69399") ||
				 (cihiInst.ValidateValue == "69499") ||
				 (cihiInst.ValidateValue == "69599") ||
				 (cihiInst.ValidateValue == "69699") ||
				 (cihiInst.ValidateValue == "69799") ||
				 (cihiInst.ValidateValue == "69899")))
			{
				if (mbInst.ValidateValue != "9999")
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Check Canmore Regional Health Centre
		///  62003: Canmore Regional Health Centre
		///  Match is not 0003
		/// </summary>
		protected virtual bool CheckInstitutions_62003(IFieldEdit cihiInst, IFieldEdit mbInst)
		{
			// There is no empty-value guard here, so a 62003 record with an empty local
			// institution is reported as a mismatch. Most sibling checks return false on empty
			// instead.
			if ((cihiInst.ValidateValue == "62003") && (mbInst.ValidateValue != "0003"))
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Check Magrath Health Centre
		///  62006: Magrath Health Centre
		///  Match is not 0006
		/// </summary>
		protected virtual bool CheckInstitutions_62006(IFieldEdit cihiInst, IFieldEdit mbInst)
		{
			if (mbInst.ValidateValue.Length == 0)
			{
				return false;
			}

			// An empty local value has already returned false, so only a non-empty value other
			// than 0006 is reported.
			if ((cihiInst.ValidateValue == "62006") && (mbInst.ValidateValue != "0006"))
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Check Crowsnest Pass Health Centre
		///  62046: Crowsnest Pass Health Centre
		///  Match is not 0046
		/// </summary>
		protected virtual bool CheckInstitutions_62046(IFieldEdit cihiInst, IFieldEdit mbInst)
		{
			// As with 62003, an empty local value is reported as a mismatch for 62046 because
			// nothing returns early on empty.
			if ((cihiInst.ValidateValue == "62046") && (mbInst.ValidateValue != "0046"))
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Check Unity Health Centre
		///  62997: Unity Health Centre
		///  Match is not 0311 or 9999
		/// </summary>
		protected virtual bool CheckInstitutions_62997(IFieldEdit cihiInst, IFieldEdit mbInst)
		{
			if (mbInst.ValidateValue.Length == 0)
			{
				return false;
			}

			// For 62997 only 0311 or 9999 is accepted. An empty local value returns false before
			// the comparison.
			if ((cihiInst.ValidateValue == "62997") && (mbInst.ValidateValue != "0311") && (mbInst.ValidateValue != "9999"))
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Check Rural Acute Care
		///  62999: Rural Acute Care
		///  Match is not 9998, 9999 or 0507
		/// </summary>
		protected virtual bool CheckInstitutions_62999(IFieldEdit cihiInst, IFieldEdit mbInst)
		{
			if (mbInst.ValidateValue.Length == 0)
			{
				return false;
			}

			// The order of the inequality tests does not matter, since all three must differ for
			// the pair to be reported.
			if ((cihiInst.ValidateValue == "62999") && (mbInst.ValidateValue != "9999") && (mbInst.ValidateValue != "0507") && (mbInst.ValidateValue != "9998"))
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Check Lower Level Assessment and Treatment (without inpatient beds)
		///  63999: Lower Level Assessment and Treatment (without inpatient beds)
		///  Match is not 0299, 0045 or 9999 (added 0045 09/14/21 as Didsbury is really a UCC with inpatient beds)
		/// </summary>
		protected virtual bool CheckInstitutions_63999(IFieldEdit cihiInst, IFieldEdit mbInst)
		{
			if (mbInst.ValidateValue.Length == 0)
			{
				return false;
			}

			// 0045 is accepted alongside 0299 and 9999 for 63999.
			if ((cihiInst.ValidateValue == "63999") && (mbInst.ValidateValue != "0299") && (mbInst.ValidateValue != "0045") && (mbInst.ValidateValue != "9999"))
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Check Continuing Care Unspecified (Residential)
		///  69999: Continunig Care Unspecified (Residential)
		///  Match is not 9980, 9990 or 9999
		/// </summary>
		protected virtual bool CheckInstitutions_69999(IFieldEdit cihiInst, IFieldEdit mbInst)
		{
			if (mbInst.ValidateValue.Length == 0)
			{
				return false;
			}

			// For 69999, 9980, 9990 and 9999 are accepted. Any other non-empty local value is
			// reported.
			if ((cihiInst.ValidateValue == "69999") && (mbInst.ValidateValue != "9980") && (mbInst.ValidateValue != "9990") && (mbInst.ValidateValue != "9999"))
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Check Hospital-Based Long-Term Care
		///  66999: HospitalBasedLongTermCare
		///  Match is not 9999, 9910, 9920, 9930, 9940, 9950, 9960, 9962, 9963, 9970 or 9971
		/// </summary>
		protected virtual bool CheckInstitutions_66999(IFieldEdit cihiInst, IFieldEdit mbInst)
		{
			// An empty local value is not in this list, so a 66999 record with no local
			// institution is reported. The list is rebuilt on every call.
			List<string> validMbInstitutions = new List<string> { "9999","9910","9920","9930","9940","9950","9960","9962","9963","9970","9971" };
			// Matching is exact and case-sensitive. "9910 " with a trailing space is not accepted.
			if ((cihiInst.ValidateValue == "66999") && !validMbInstitutions.Contains(mbInst.ValidateValue))
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Check the ALC reason against the diagnosis code; always passes.
		/// </summary>
		protected virtual bool CheckALCReason_Diagnosis(IFieldEdit alcReason, IFieldEdit diagnosisCode)
		{
			// Always true, so every ALC reason and diagnosis pair passes unless a derived class
			// overrides this.
			return true;
		}

		#region Auto generated edit methods

		/// <summary>
		/// tab20 FY2017 Admit Category cannot be invalid subactegory, must be emergent, urgent, regular, booked in advance.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void ALC_CheckCount3_M08_00(IMessages messages, List<IFieldEdit> alcReasonCodes, IFieldEdit alcReasonCode) { }

		/// <summary>
		/// 1.60 Abstract Type no final.
		/// </summary>
		/// <param name="messages"></param>
		/// <param name="abstractType">Abstract Type field (PC page return field)</param>
		public virtual void AbstractType_M01_60_A(IMessages messages, IFieldEdit abstractType) { }

		/// <summary>
		/// 1.60 A FY2018 New Edit.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void AbstractType_M01_60_B(IMessages messages, IFieldEdit abstractType, IFieldEdit entryCode) { }

		/// <summary>
		/// 1.60 A FY2018 New Edit.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void AbstractType_M01_60_C(IMessages messages, IFieldEdit abstractType, IFieldEdit institutionNumber) { }

		/// <summary>
		/// Check abstract type pertinent to patient services, No interim update is allowed with patient service 51, 55 or 89 and discharge is final. 
		/// </summary>
		/// <param name="messages"></param>
		public virtual void AbstractType_M01_60_D(IMessages messages, IFieldEdit abstractType, List<IFieldEdit> patientServices, List<IFieldEdit> diagnosisCodes) { }

		/// <summary>
		/// 1.60 E Abstract Type.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void AbstractType_M01_60_E(IMessages messages, IFieldEdit abstractType, List<IFieldEdit> patientServices, List<IFieldEdit> diagnosisCodes) { }

		/// <summary>
		/// Abstract Type - Don't allow update if Admit Category = outpatient
		/// </summary>
		/// <param name="messages"></param>
		public virtual void AbstractType_M01_60_F(IMessages messages, IFieldEdit abstractType, IFieldEdit AdmitCategory) { }

		/// <summary>
		/// Check Length Of Stay is not overwritten should be calculated value based on the institution type
		/// 1 or (2) 62005 and 63999 adm/disch date-to-date calculation for Los days check, (3) 0406 from 0713 adm/disch date/time-time for Los days check.
		/// </summary>
		/// <param name="messages"></param>
		/// <param name="losDays">Calculated length of stay</param>
		/// <param name="institutionType">CIHI Institution Type</param>
		public virtual void TotalLengthOfStay_MB_A(IMessages messages, string institutionType, int losDays, IFieldEdit admissionDate, IFieldEdit dischargeDate) { }

		/// <summary>
		/// 1.60 B FY2018 New Edit.
		/// </summary>
		/// <param name="messages"></param>
		/// <param name="losDays">Total Length of Stay</param>
		public virtual void TotalLengthOfStay_MB_B(IMessages messages, string institutionType, int losDays, IFieldEdit admissionDate, IFieldEdit dischargeDate, IFieldEdit entryCode) { }

		/// <summary>
		/// 1.60 C FY2018 New Edit.
		/// </summary>
		/// <param name="messages"></param>
		/// <param name="losDays">Total Length of Stay</param>
		public virtual void TotalLengthOfStay_MB_C(IMessages messages, string institutionType, int losDays, IFieldEdit admissionDate, IFieldEdit dischargeDate) { }

		/// <summary>
		/// 1.60 D FY2018 New Edit.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void TotalLengthOfStay_MB_D(IMessages messages, string institutionType, IFieldEdit institutionNumber, IFieldEdit admissionDate,
			IFieldEdit admissionTime, IFieldEdit dischargeDate, IFieldEdit dischargeTime) { }

		/// <summary>
		/// 1.60 E FY2018 New Edit.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void TotalLengthOfStay_MB_E(IMessages messages, string institutionType, IFieldEdit institutionNumber, IFieldEdit admissionDate,
			IFieldEdit admissionTime, IFieldEdit dischargeDate, IFieldEdit dischargeTime) { }

		/// <summary>
		/// 1.80 A FY2017 New Admitted before date of birth, Abstract before birth date.
		/// </summary>
		/// <param name="messages"></param>
		/// <param name="patientAge">Age at Time of Admission</param>
		public virtual void PatientAge_MB(IMessages messages, int patientAge, IFieldEdit birthDate, IFieldEdit admissionDate) { }

		/// <summary>
		/// 3.60 Patient's Surname FY2017 New Flag.
		/// </summary>
		/// <param name="messages"></param>
		/// <param name="patientSurname">Patient Surname</param>
		public virtual void PatientSurname_M03_60(IMessages messages, IFieldEdit patientSurname) { }

		/// <summary>
		/// 3.61 Patient's Given Name FY2017 New Flag.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void PatientGivenName_M03_61(IMessages messages, IFieldEdit patientGivenName) { }

		/// <summary>
		/// 3.63 FY2017 New Flag.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void PatientPhoneNumber_M03_63(IMessages messages, IFieldEdit patientPhoneNumber) { }

		/// <summary>
		/// 3.69 A FY2018 - correction of edit A, edit restated B - name changed.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void DeclarationNumber_M03_69_A(IMessages messages, IFieldEdit declarationNumber, IFieldEdit responsiblePayment) { }

		/// <summary>
		/// 3.69. Rules: El-among patients with the same nursing identifier (CIHI Opt in "15" Nursing Identifier = CIHI Data in "15" Nursing Identifier)
		///  the sum of the sum of the effective time in all records where: SexCodeCIHI is different, BirthDateCCYYMMMCIHI is the same, and DeclarationNumberCIHI is not 
		///  blank and Days between the (record's respective discharge dates) is less than or equal to 1. El should be less than or equal to zero.
		/// </summary>
		public virtual void DeclarationNumber_M03_69_B(IMessages messages, eModuleType moduleType, string institutionType, long recordID, IFieldEdit declarationNumber, IFieldEdit dischargeDate) { }

		/// <summary>
		/// By definition: Transfer from is HF patient NOT resident in community dwelling (OP Permanent & 7XXX residential care), and us default logic
		///  in editing sp page and any HIMSNligibility batch override updates.
		///  1. Patient knowlwdge questions - accepted by Presentation Group 2017-04-18
		///  2. Community knowledge questions - accepted by Presentation Group 2017-04-18
		/// M04.60 A.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void TransferFrom_M04_60_A(IMessages messages, IFieldEdit transferFrom, IFieldEdit institutionFrom) { }

		/// <summary>
		/// Transfer from date not allowed if abstract is ambulatory.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void TransferFrom_M04_60_C(IMessages messages, IFieldEdit transferFrom, IFieldEdit institutionFrom) { }

		/// <summary>
		/// Transfer from is null with Mental Health Services (65999).
		/// </summary>
		/// <param name="messages"></param>
		public virtual void TransferFrom_M04_60_D(IMessages messages, IFieldEdit transferFrom, IFieldEdit institutionFrom) { }

		/// <summary>
		/// A Facility Transfer From must be 30, 31 or 32.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void TransferFrom_M04_60_E(IMessages messages, IFieldEdit transferFrom, IFieldEdit institutionFrom) { }

		/// <summary>
		/// If Ignatius Hospice is Facility Transfer From must be 42 INT.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void TransferFrom_M04_60_F(IMessages messages, IFieldEdit transferFrom, IFieldEdit institutionFrom) { }

		/// <summary>
		/// If Hardisty or Castor is Facility Transfer From must be 40 INT.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void TransferFrom_M04_60_G(IMessages messages, IFieldEdit transferFrom, IFieldEdit institutionFrom) { }

		/// <summary>
		/// If facility is null, facility transfer to  must be 90.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void TransferFrom_M04_60_H(IMessages messages, IFieldEdit transferFrom, IFieldEdit institutionFrom) { }

		/// <summary>
		/// If facility is null, facility transfer to  must be 91.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void TransferFrom_M04_60_I(IMessages messages, IFieldEdit transferFrom, IFieldEdit institutionFrom) { }

		/// <summary>
		/// Transfer to is null with Mental Health (70-7000 into 65999-0650) 1/10/2018.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void TransferTo_M05_60_A(IMessages messages, IFieldEdit transferTo, IFieldEdit institutionTo) { }

		/// <summary>
		/// 5.60 C Transfer To.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void TransferTo_M05_60_C(IMessages messages, IFieldEdit transferTo, IFieldEdit institutionTo) { }

		/// <summary>
		/// Transfer to date not allowed if abstract is ambulatory.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void TransferTo_M05_60_D(IMessages messages, IFieldEdit transferTo, IFieldEdit institutionTo) { }

		/// <summary>
		///  Facility Transfer To Inst must be 30 or 31 or 32
		///  If facility is Maximum Security must be Facility 30 or 31
		///  If facility is Medium/Minimum Security must be Facility 31 or 32
		///  If Ignatius Hospice is transfer to Inst must be 42
		///  If Castor or Hardisty is transfer to Inst must be 40
		///  Can allow no transfer to and discharge home/self.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void TransferTo_M05_60_E(IMessages messages, IFieldEdit transferTo, IFieldEdit institutionTo) { }

		/// <summary>
		/// Transfer to is null, discharge disposition is null and institution is Maximum Security or Medium/Minimum Security.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void TransferTo_M05_60_F(IMessages messages, IFieldEdit transferTo, IFieldEdit institutionTo) { }

		/// <summary>
		/// Transfer to is null, discharge disposition is null and institution is Ignatius Hospice.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void TransferTo_M05_60_G(IMessages messages, IFieldEdit transferTo, IFieldEdit institutionTo) { }

		/// <summary>
		/// Transfer to is null, discharge disposition is null and institution is Hardisty/Castor.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void TransferTo_M05_60_H(IMessages messages, IFieldEdit mhFacilityTransferTo, IFieldEdit dispositionCode) { }

		/// <summary>
		/// Transfer to is null with CV (5000-5151) to EIP, AEIP, AMHU (65999-0250/0251/0350/1120) 2/18/2019.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void TransferTo_M05_60_I(IMessages messages, IFieldEdit transferTo, IFieldEdit institutionTo) { }

		/// <summary>
		/// Transfer to is null with CV (5000-5151) to MH ECT (65999-0340) 1/12/2021.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void TransferTo_M05_60_J(IMessages messages, IFieldEdit transferTo, IFieldEdit institutionTo) { }

		/// <summary>
		/// 4.61 A  Arrival Date emerg, Urg, Regular, Ambulatory.
		/// Arrival Date Emergent/Urgent/Elective/CCEC.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void ArrivalDateER_M04_61_A(IMessages messages, IFieldEdit arrivalDateER) { }

		/// <summary>
		/// Arrival date must be blank if entryCode is 5 (12/18/2017).
		/// </summary>
		/// <param name="messages"></param>
		public virtual void ArrivalDateER_M04_61_B(IMessages messages, IFieldEdit arrivalDateER, IFieldEdit entryCode, string institutionType) { }

		/// <summary>
		/// Arrival Date ER can' be 0000, equal to admit date and time and must be not greater than Admit Date 17001. 
		/// </summary>
		/// <param name="messages"></param>
		public virtual void ArrivalDateER_M04_61_C(IMessages messages, IFieldEdit arrivalDateER) { }

		/// <summary>
		/// M04 must be > 0000000
		/// M04 must be => admit -1 day
		/// M04 must be <= admit date
		/// </summary>
		/// <param name="messages"></param>
		public virtual void ArrivalDateER_M04_61_D(IMessages messages, IFieldEdit arrivalDateER, IFieldEdit admitDate) { }

		/// <summary>
		/// GZ must be "0000000, if GF = "0000/null, GF must be "0000/null, GF = "0000/null and ZG = 0000000.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void ArrivalDateER_M04_61_E(IMessages messages, IFieldEdit edArrivalDate, IFieldEdit edArrivalTime, IFieldEdit admitDate, IFieldEdit admitTime) { }

		/// <summary>
		/// EmergencyArrivalTime 
		/// Arrival Time emerg, Urg, Regular, Ambulatory.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void ArrivalTimeER_M04_62_A(IMessages messages, IFieldEdit arrivalTimeER) { }

		/// <summary>
		/// Arrival time must be blank if entryCode is 5.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void ArrivalTimeER_M04_62_B(IMessages messages, IFieldEdit arrivalTimeER, IFieldEdit entryCode, string institutionType) { }

		/// <summary>
		/// Arrival Time ER can't be 0000.
		/// </summary>
		/// <param name="messages"></param>
		/// <param name="arrivalTimeER">Arrival Time Emergent/Urgent</param>
		public virtual void ArrivalTimeER_M04_62_C(IMessages messages, IFieldEdit arrivalTimeER) { }

		/// <summary>
		/// M05 must be not "2400" if M04 = M011
		/// </summary>
		/// <param name="messages"></param>
		public virtual void ArrivalTimeER_M04_62_D(IMessages messages, IFieldEdit arrivalTimeER, IFieldEdit arrivalDateER, IFieldEdit admitDate, IFieldEdit admitTime) { }

		/// <summary>
		/// M05 must be not "2400"; if M04 = M011. 
		/// </summary>
		/// <param name="messages"></param>
		public virtual void ArrivalTimeER_M04_62_E(IMessages messages, IFieldEdit edArrivalDate, IFieldEdit edArrivalTime, IFieldEdit admitDate, IFieldEdit admitTime) { }

		/// <summary>
		/// Not Null if autopsy performed is no, unknown or null.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void Autopsy_M05_61_A(IMessages messages, IFieldEdit autopsy) { }

		/// <summary>
		/// Allow 4 (Not performed – organ donor after brain death) and 5 (not performed - organ donor after cardiac death)
		/// (or else hospital in trouble for not performing autopsies on the living)
		/// Add dischargedisposition=14 to this editcheck (not an autopsy discharge disposition)
		/// Changed 8/4/2021 - updated to EPSI October 13, 2021 (Service No Longer Delivered).
		/// </summary>
		/// <param name="messages"></param>
		public virtual void Autopsy_M05_61_B(IMessages messages, IFieldEdit autopsy, IFieldEdit dischargeDisposition) { }

		/// <summary>
		/// Date Possible Sustainability can't overlap with Temporarty Absence links.
		/// 8. ALC and Discharge Disposition – The information in the ALC data elements and discharge date must align with the information
		///  in the Discharge Disposition and Disposition data elements (i.e. a non-blank ALC Date Designated entry must have a corresponding code in
		///  the Discharge Disposition (or no value provided) and Disposition data elements).
		/// </summary>
		/// <param name="messages"></param>
		public virtual void DateDesignatedALC_M08_63_A(IMessages messages, IFieldEdit dateDesignatedALC) { }

		/// <summary>
		/// 8. ALC and Admit Date – for files with an Admit Date on April 1 of the reporting year and prior:
		///   - If the ALC Date Designated in the ALC-1 loop dates is:
		///        > March 31 (of the reporting year) and
		///        > the Admit Category (Admitted Services) is:
		///            • Elective, the ALC-1 loop record is invalid and will be removed (i.e. not import or uploaded);
		///            • NOT ELECTIVE, the ALC-1 date loop data elements should be present but the date can be overwritten.
		///   NOTE : For this scenario, NACRS maintains the previous FY edit reject.
		///   - If the ALC Date Designated in the ALC-1 loop dates is within or after the April 1 of the reporting year (includes the ALC Date Reassigned in Acute)
		///     and the Admit Category (Admitted Services) is ELECTIVE, the ALC-1 loop record is invalid and will be removed (i.e. not import or uploaded);
		///   - For this scenario, the NACRS edit taks place when the ALC Date Reassigned is encensterd, similar to the DAD edit.
		///   - Admit Date is not present;
		///   - When data is imported or uploaded, Admit Date is estimated as
		///      > the Admit Date to a default of the first day of the reporting year which is April 1 of the following year, OR
		///      > Discharge Date to a default date of the last day of the reporting year (March 31).
		/// </summary>
		/// <param name="messages"></param>
		public virtual void DateDesignatedALC_M08_63_B(IMessages messages, IFieldEdit dateDesignatedALC, IFieldEdit admitDate) { }

		/// <summary>
		/// 8. ALC and Discharge Date – The ALC Date Designated (M08.63) cannot be on or after the Discharge Date (M01.50).
		/// </summary>
		/// <param name="messages"></param>
		public virtual void DateDesignatedALC_M08_63_C(IMessages messages, IFieldEdit dateDesignatedALC, IFieldEdit dischargeDate) { }

		/// <summary>
		/// 8. TDS 10.511 Patients with ALC entries missing a reason ALC for that ALC stay
		/// 8.. TDS 10.494 Validate that an ALC reason is entered whenever ALC days are enterd (reassigned to acute start date)
		/// Diagnosis with ALC reason 25 usually related to malicious acts.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void DateDesignatedALC_M08_63_D(IMessages messages, IFieldEdit dateDesignatedALC, IFieldEdit alcReasonCode) { }

		/// <summary>
		/// 8. ALC and Admit Category – information in the ALC data elements must align with the information in the Admit Category - Admitted Services data element
		///    (i.e. an ALC or Date Designated ALC entry must have a corresponding code in Admit Category - Services data element).
		/// </summary>
		/// <param name="messages"></param>
		public virtual void DateDesignatedALC_M08_63_E(IMessages messages, IFieldEdit dateDesignatedALC, IFieldEdit admitCategory) { }

		/// <summary>
		/// 8. ALC and Admit Date – Date Reassigned in Acute must be on or after the Admit Date.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void DateReassignedAcute_M08_64_A(IMessages messages, IFieldEdit dateReassignedAcute) { }

		/// <summary>
		/// 8. ALC and Date Designated – Date Reassigned in Acute must be on or after the Date Designated ALC.
		///   Categories 4 or 5 are ALC-1 only; must be blank in ALC-2 loop.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void DateReassignedAcute_M08_64_B(IMessages messages, IFieldEdit dateReassignedAcute, IFieldEdit dateDesignatedALC) { }

		/// <summary>
		/// 8. ALC and Discharge Date – Date Reassigned in Acute cannot be on or after the Discharge Date (M01.50).
		/// </summary>
		/// <param name="messages"></param>
		public virtual void DateReassignedAcute_M08_64_C(IMessages messages, IFieldEdit dateReassignedAcute, IFieldEdit dischargeDate) { }

		/// <summary>
		/// 8. ALC and Admit Date – for files with an Admit Date on April 1 of the reporting year and prior:
		///   - If the ALC Date Designated in the ALC-1 loop dates is:
		///        > March 31 (of the reporting year) (for NACRS as outpatient) and
		///        > the Admit Category (Admitted Services) is ELECTIVE, the ALC-1 loop record is invalid and will be removed (i.e. not import or upload);
		///        > the ALC Date Reassigned in Acute is March 31 (of the reporting year) or April 1 (of the reporting year + 1) and
		///        > the Admit Category (Admitted Services) is ELECTIVE, the ALC-1 loop record is invalid and will be removed (i.e. not import or upload);
		///   - For this scenario, the NACRS edit takes place when the ALC Date Designated is entered.
		///   - During an ALC stay, a change in Admit Category (not null admit date, null institution transfer to category 3/4)
		///     to 2, 3 or 4 during an ALC loop stay is accepted with the exception of category 1 
		/// </summary>
		/// <param name="messages"></param>
		public virtual void DateReassignedAcute_M08_64_D(IMessages messages, IFieldEdit dateReassignedAcute, IFieldEdit admitCategory) { }

		/// <summary>
		/// 8. - Non-ALC Delay Reason Code – Allowable codes are either 06, 07, 08 or 11 using DAD line 71 for volume extract spec of non-alc ED stay 
		/// but no transfer to ED (sequenced) stay.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void NonALCDelayReasonCode_M08_67(IMessages messages, IFieldEdit nonALCDelayReasonCode) { }

		/// <summary>
		/// 15 Escape flag must not be overwritten.
		/// Escape flag should not be 0 if Discharge disposition is 17.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void Elopements_M15_60_A(IMessages messages, IFieldEdit elopements) { }

		/// <summary>
		/// Escape flag should not be 0 if service delivered is mental health.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void Elopements_M15_60_B(IMessages messages, IFieldEdit elopements, List<IFieldEdit> patientServices) { }

		/// <summary>
		/// Escape flag must be 0 (no change) if Admit Category = Outpatient.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void Elopements_M15_60_C(IMessages messages, IFieldEdit elopements, IFieldEdit admitCategory) { }

		/// <summary>
		/// Leave certificates total must not be overwritten.
		/// Create a "number of leave days W/O CTO" field
		/// Rule checks Leave Certificates count is numeric, reassigned count is interim+count if admit category is one of 1, 2 or 7 or 7DT;
		/// for admit category of 3 checks for numeric values of interim+count.
		/// So severity becomes E for non-interim updates only if the record is discharged.
		/// Backwards editing is allowed after version releases for Patient Surname, Patient Given Name, Admit Date, Sex Code, Responsible Payment,
		/// NACRS Event Number and NACRS Event Link Number (null for no value) if Chart Number / Institution is different from the same Patient Surname,
		/// Gender, Birth Date and Chart Number. - previous answer is override validation untilversion #.42 build is operating on or before March 2019 (rel 42).
		/// Add AccountingNumberCalc to the select for this method (CIHI audit option 2)
		/// </summary>
		/// <param name="messages"></param>
		public virtual void LeaveCertificates_M15_61_A(IMessages messages, IFieldEdit leaveCertificates) { }

		/// <summary>
		/// Leave days without consent cannot be greater than zero (error) if neither “72” (PET Scan) nor “73” 
		/// (MRIE) nor “108"(Reciprocal Billing patients) appear in Service Groups
		/// .
		/// </summary>
		/// <param name="messages"></param>
		public virtual void LeaveCertificates_M15_61_B(IMessages messages, IFieldEdit leaveCertificates, List<IFieldEdit> patientServices) { }

		/// <summary>
		/// Leave certificates must be 0 if "admit category" is “04" (outpatient). Changed to 1-3, 7.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void LeaveCertificates_M15_61_C(IMessages messages, IFieldEdit leaveCertificates, IFieldEdit admitCategory) { }

		/// <summary>
		/// 16.60 1 to 20 not null, the date is the same as the admit date.
		/// Create a special study occurrence validatoin for edits which apply to
		///   no studies
		///   b/w 1-20 occurrences only
		///   occur up to 20
		///  Check date anywhere from relative to admit date.
		///  Check correct fractional digits for late table number.
		///  Late table ID is 0 - FY2018.
		/// Overload
		///  1. Null date time with code not 88
		///  2. Code 88 with mismatched date time
		/// </summary>
		/// <param name="messages"></param>
		public virtual void FacilityStudyDate_M16_60(IMessages messages, int occurrenceNumber, List<IFieldEdit> facilityStudyDate) { }

		/// <summary>
		/// 16.61 A The Procedure Unrelated Code must be 1 to 5 inclusive for a maximum of 20 occurrences.
		/// Procedure Unrelated Information.
		/// </summary>
		/// <param name="messages"></param>
		/// <param name="occurrenceNumber">9887 (1-20)</param>
		public virtual void FacilityStudyCode_M16_61_A(IMessages messages, int occurrenceNumber, List<IFieldEdit> facilityStudyCode,
			List<IFieldEdit> facilityStudyDate) { }

		/// <summary>
		/// New Link - 1061.
		/// </summary>
		/// <param name="messages"></param>
		/// <param name="occurrenceNumber">9887 (1-20)</param>
		public virtual void FacilityStudyCode_M16_61_B(IMessages messages, int occurrenceNumber, List<IFieldEdit> facilityStudyCode) { }

		/// <summary>
		/// 18.61.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void DateFirstPrenatalVisit_M18_61_A(IMessages messages, IFieldEdit dateFirstPrenatalVisit) { }

		/// <summary>
		/// Date of 1st Prenatal Not Null Obstetrics no has matching value wgen query residents db.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void DateFirstPrenatalVisit_M18_61_B(IMessages messages, IFieldEdit dateFirstPrenatalVisit, List<IFieldEdit> patientServices) { }

		/// <summary>
		/// Date of prenatal care is before date of birth.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void DateFirstPrenatalVisit_M18_61_C(IMessages messages, IFieldEdit dateFirstPrenatalVisit) { }

		/// <summary>
		/// Date of prenatal care admit date and before discharge date.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void DateFirstPrenatalVisit_M18_61_D(IMessages messages, IFieldEdit dateFirstPrenatalVisit, IFieldEdit admitDate) { }

		/// <summary>
		/// Prenatal Clinic Visits no has patient services.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void NumberPrenatalVisits_M18_62_A(IMessages messages, IFieldEdit numberPrenatalVisits) { }

		/// <summary>
		/// Prenatal Clinic Visits yes has patient services.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void NumberPrenatalVisits_M18_62_B(IMessages messages, IFieldEdit numberPrenatalVisits, List<IFieldEdit> patientServices) { }

		/// <summary>
		/// Short int no null Gravida no patient services noe 51/89 no
		/// (0-10).
		/// </summary>
		/// <param name="messages"></param>
		public virtual void Gravida_M18_63_A(IMessages messages, IFieldEdit gravida) { }

		/// <summary>
		/// Gravida yes has patient services.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void Gravida_M18_63_B(IMessages messages, IFieldEdit gravida, List<IFieldEdit> patientServices) { }

		/// <summary>
		/// Para null, numeric>=0, <=10.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void Para_M18_64_A(IMessages messages, IFieldEdit para) { }

		/// <summary>
		/// Para has patient services - no.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void Para_M18_64_B(IMessages messages, IFieldEdit para, List<IFieldEdit> patientServices) { }

		/// <summary>
		/// Para outcome in any (range 0-10).
		/// </summary>
		/// <param name="messages"></param>
		public virtual void Para_M18_64_C(IMessages messages, IFieldEdit para, IFieldEdit gravida) { }

		/// <summary>
		/// If code 1590 is present, Grams is mandatory, code 539 greater than 200 and not less than 6700 grams(for sp pages only).
		/// If Kilograms (539) is present, then value must be greater than .200 and not more than 6.700 kg (200-6700 grams) for imported cases.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void NewbornWeight_M18_65_A(IMessages messages, IFieldEdit newbornWeight) { }

		/// <summary>
		/// Report error if CIHI Grams/birthweight is not null but not patient service 54.
		/// ReleaseEditer.cs 2183.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void NewbornWeight_M18_65_B(IMessages messages, IFieldEdit newbornWeight, List<IFieldEdit> patientServices) { }

		/// <summary>
		/// Quit smoking date not allowed if ever smoked is no.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void SmokingQuitDate_M18_68_A(IMessages messages, IFieldEdit smokingQuitDate) { }

		/// <summary>
		/// Quit smoking date not allowed if ever smoked is no.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void SmokingQuitDate_M18_68_B(IMessages messages, IFieldEdit smokingQuitDate, List<IFieldEdit> patientServices, IFieldEdit gender, IFieldEdit abstractType) { }

		/// <summary>
		/// Since it is a derived data item, it must NOT be later then the date of discharge from ANY record.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void SmokingQuitDate_M18_68_C(IMessages messages, IFieldEdit smokingQuitDate, IFieldEdit dischargeDate) { }

		/// <summary>
		/// 18.69 A Ever smoked.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void AlcoholDuringPregnancy_M18_69_A(IMessages messages, IFieldEdit alcoholDuringPregnancy) { }

		/// <summary>
		/// Alcohol during pregnancy no if not female.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void AlcoholDuringPregnancy_M18_69_B(IMessages messages, IFieldEdit alcoholDuringPregnancy, List<IFieldEdit> patientServices, IFieldEdit gender, IFieldEdit abstractType) { }

		/// <summary>
		/// If alcohol CNM in pregnancy code is "No" then Alcohol Quit Date should be blank.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void AlcoholDuringPregnancy_M18_69_C(IMessages messages, IFieldEdit alcoholDuringPregnancy, IFieldEdit alcoholQuitDate) { }

		/// <summary>
		/// Can't be null for outpatient/day surgery/day procedure.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void PreConceptionalFolicAcid_M18_72_A(IMessages messages, IFieldEdit preConceptionalFolicAcid) { }

		/// <summary>
		/// null for obstetrics no level folic acid is required in pregnancy.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void PreConceptionalFolicAcid_M18_72_B(IMessages messages, IFieldEdit preConceptionalFolicAcid, List<IFieldEdit> patientServices) { }

		/// <summary>
		/// Not Null.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void PostConceptionalFolicAcid_M18_73_A(IMessages messages, IFieldEdit postConceptionalFolicAcid) { }

		/// <summary>
		/// Nul for obstetrics (code 51).
		/// </summary>
		/// <param name="messages"></param>
		public virtual void PostConceptionalFolicAcid_M18_73_B(IMessages messages, IFieldEdit postConceptionalFolicAcid, List<IFieldEdit> patientServices) { }

		/// <summary>
		/// Start first stage of labour date not. null not admit date patient service =51: Add the MAD_ condition institutionType == "A2".
		/// </summary>
		/// <param name="messages"></param>
		public virtual void StartFirstStageDate_M18_74_A(IMessages messages, IFieldEdit startFirstStageDate) { }

		/// <summary>
		/// Overload with patient services.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void StartFirstStageDate_M18_74_B(IMessages messages, IFieldEdit startFirstStageDate, List<IFieldEdit> patientServices) { }

		/// <summary>
		/// Is null for CTAS category 1 and CTAS category 2 and not null for CTAS category 3.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void StartFirstStageTime_M18_75_A(IMessages messages, IFieldEdit startFirstStageTime) { }

		/// <summary>
		/// patient services =51.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void StartFirstStageTime_M18_75_B(IMessages messages, IFieldEdit startFirstStageTime, List<IFieldEdit> patientServices) { }

		/// <summary>
		/// Date of 2nd stage end of the 1st stage.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void StartSecondStageDate_M18_76_A(IMessages messages, IFieldEdit starSecondStageDate) { }

		/// <summary>
		/// Start 2nd stage date not null service code is not 51.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void StartSecondStageDate_M18_76_B(IMessages messages, IFieldEdit startSecondStageDate, List<IFieldEdit> patientServices) { }

		/// <summary>
		/// 2nd stage time after beginning of 1st stage.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void StartSecondStageDate_M18_76_C(IMessages messages, IFieldEdit startSecondStageDate, IFieldEdit startFirstStageDate) { }

		/// <summary>
		/// Start 2nd stage of labour time not null and not equal admit date and not patient service =51.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void StartSecondStageTime_M18_77_A(IMessages messages, IFieldEdit startSecondStageTime) { }

		/// <summary>
		/// Patient Services 51 obstetrical services.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void StartSecondStageTime_M18_77_B(IMessages messages, IFieldEdit starSecondStageTime, List<IFieldEdit> patientServices) { }

		/// <summary>
		/// Routine care not null for Class 1 service.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void RoutineCare_M30_61_A(IMessages messages, IFieldEdit routineCare) { }

		/// <summary>
		/// Newborn routine care yes with newborn services.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void RoutineCare_M30_61_B(IMessages messages, IFieldEdit routineCare, List<IFieldEdit> patientServices, IFieldEdit abstractType, IFieldEdit entryCode) { }

		/// <summary>
		/// Routine care is no.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void RoutineCare_M30_61_C(IMessages messages, IFieldEdit routineCare, IFieldEdit entryCode) { }

		/// <summary>
		/// If 30.61 routine care is yes, 30.62 to 30.67 skills cannot be yes.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void RoutineCare_M30_61_D(IMessages messages, IFieldEdit routineCare, IFieldEdit freeFlowOxygen, IFieldEdit bagVentilation, IFieldEdit intubation, IFieldEdit medicationsAdministered, IFieldEdit narconMaloxone, IFieldEdit chestCompressions) { }

		/// <summary>
		/// 30.61 should be null for interim update.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void RoutineCare_M30_61_E(IMessages messages, IFieldEdit routineCare, IFieldEdit freeFlowOxygen, IFieldEdit bagVentilation, IFieldEdit intubation, IFieldEdit medicationsAdministered, IFieldEdit narconMaloxone, IFieldEdit chestCompressions) { }

		/// <summary>
		/// 30.61 If routine care is "Yes", then 30.62-30.67 should be "No or blank".
		/// </summary>
		/// <param name="messages"></param>
		public virtual void RoutineCare_M30_61_F(IMessages messages, IFieldEdit routineCare, IFieldEdit freeFlowOxygen, IFieldEdit bagVentilation, IFieldEdit intubation, IFieldEdit medicationsAdministered, IFieldEdit narconMaloxone, IFieldEdit chestCompressions) { }

		/// <summary>
		/// Free flow oxygen not null for Class 1 service.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void FreeFlowOxygen_M30_62_A(IMessages messages, IFieldEdit freeFlowOxygen) { }

		/// <summary>
		/// Newborn routine care yes with newborn services.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void FreeFlowOxygen_M30_62_B(IMessages messages, IFieldEdit freeFlowOxygen, List<IFieldEdit> patientServices, IFieldEdit abstractType, IFieldEdit entryCode) { }

		/// <summary>
		/// Routine care is no.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void FreeFlowOxygen_M30_62_C(IMessages messages, IFieldEdit freeFlowOxygen, IFieldEdit entryCode) { }

		/// <summary>
		/// Bag and mask ventilation not null for Class 1 service.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void BagVentilation_M30_63_A(IMessages messages, IFieldEdit bagVentilation) { }

		/// <summary>
		/// Newborn routine care yes with newborn services.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void BagVentilation_M30_63_B(IMessages messages, IFieldEdit bagVentilation, List<IFieldEdit> patientServices, IFieldEdit abstractType, IFieldEdit entryCode) { }

		/// <summary>
		/// Routine care is no.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void BagVentilation_M30_63_C(IMessages messages, IFieldEdit bagVentilation, IFieldEdit entryCode) { }

		/// <summary>
		/// ET intubation not null for Class 1 service.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void Intubation_M30_64_A(IMessages messages, IFieldEdit intubation) { }

		/// <summary>
		/// Newborn routine care yes with newborn services.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void Intubation_M30_64_B(IMessages messages, IFieldEdit intubation, List<IFieldEdit> patientServices, IFieldEdit abstractType, IFieldEdit entryCode) { }

		/// <summary>
		/// Routine care is no.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void Intubation_M30_64_C(IMessages messages, IFieldEdit intubation, IFieldEdit entryCode) { }

		/// <summary>
		/// Meds administered at deliver not null all Class 1 service.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void MedicationsAdministered_M30_65_A(IMessages messages, IFieldEdit medicationsAdministered) { }

		/// <summary>
		/// Newborn routine care yes with newborn services.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void MedicationsAdministered_M30_65_B(IMessages messages, IFieldEdit medicationsAdministered, List<IFieldEdit> patientServices, IFieldEdit abstractType, IFieldEdit entryCode) { }

		/// <summary>
		/// Routine care is no.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void MedicationsAdministered_M30_65_C(IMessages messages, IFieldEdit medicationsAdministered, IFieldEdit entryCode) { }

		/// <summary>
		/// Narcan/naloxone not null for Class 1 service.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void NarconMaloxone_M30_66_A(IMessages messages, IFieldEdit narconMaloxone) { }

		/// <summary>
		/// Newborn routine care yes with newborn services.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void NarconMaloxone_M30_66_B(IMessages messages, IFieldEdit narconMaloxone, List<IFieldEdit> patientServices, IFieldEdit abstractType, IFieldEdit entryCode) { }

		/// <summary>
		/// Routine care is no.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void NarconMaloxone_M30_66_C(IMessages messages, IFieldEdit narconMaloxone, IFieldEdit entryCode) { }

		/// <summary>
		/// Needed chest compressions not null Class 1 service.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void ChestCompressions_M30_67_A(IMessages messages, IFieldEdit chestCompressions) { }

		/// <summary>
		/// Newborn routine care yes with newborn services.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void ChestCompressions_M30_67_B(IMessages messages, IFieldEdit chestCompressions, List<IFieldEdit> patientServices, IFieldEdit abstractType, IFieldEdit entryCode) { }

		/// <summary>
		/// Routine care is no.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void ChestCompressions_M30_67_C(IMessages messages, IFieldEdit chestCompressions, IFieldEdit entryCode) { }

		/// <summary>
		/// Initiate feeding within 30 minutes of birth, newborn not null.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void Feeding_M30_68_A(IMessages messages, IFieldEdit feeding) { }

		/// <summary>
		/// Newborn routine care yes with newborn services.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void Feeding_M30_68_B(IMessages messages, IFieldEdit feeding, List<IFieldEdit> patientServices, IFieldEdit abstractType, IFieldEdit entryCode) { }

		/// <summary>
		/// Routine care is no.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void Feeding_M30_68_C(IMessages messages, IFieldEdit feeding, IFieldEdit entryCode) { }

		/// <summary>
		/// Meconium suctioned not equal to >null 1 or 2 service.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void Meconium_M30_69_A(IMessages messages, IFieldEdit meconium) { }

		/// <summary>
		/// Meconium suctioned not "" at all patient services.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void Meconium_M30_69_B(IMessages messages, IFieldEdit meconium, List<IFieldEdit> patientServices, IFieldEdit abstractType, IFieldEdit entryCode) { }

		/// <summary>
		/// Routine care is no.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void Meconium_M30_69_C(IMessages messages, IFieldEdit meconium, IFieldEdit entryCode) { }

		/// <summary>
		/// APGAR 1 min not null or greater than 10 if not stillborn.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void Apgar1Min_M30_70_A(IMessages messages, IFieldEdit apgar1Min) { }

		/// <summary>
		/// Apgar 1 score none not = "" all patient services.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void Apgar1Min_M30_70_B(IMessages messages, IFieldEdit apgar1Min, List<IFieldEdit> patientServices, IFieldEdit abstractType, IFieldEdit entryCode) { }

		/// <summary>
		/// Routine care is no.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void Apgar1Min_M30_70_C(IMessages messages, IFieldEdit apgar1Min, IFieldEdit entryCode) { }

		/// <summary>
		/// APGAR 5 min not null or greater than 10.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void Apgar5Min_M30_71_A(IMessages messages, IFieldEdit apgar5Min) { }

		/// <summary>
		/// Routine care yes or apgar of 5 greater than 10.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void Apgar5Min_M30_71_B(IMessages messages, IFieldEdit apgar5Min, List<IFieldEdit> patientServices, IFieldEdit abstractType, IFieldEdit entryCode) { }

		/// <summary>
		/// Routine care is no.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void Apgar5Min_M30_71_C(IMessages messages, IFieldEdit apgar5Min, IFieldEdit entryCode) { }

		/// <summary>
		/// Gestation not "" 030, equals service class 2 or any service, if present, from 20 to 42.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void Gestation_M30_72_A(IMessages messages, IFieldEdit gestation) { }

		/// <summary>
		/// Gestation not null patient service not Stillborn Emergency Department.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void Gestation_M30_72_B(IMessages messages, IFieldEdit gestation, List<IFieldEdit> patientServices, IFieldEdit abstractType, IFieldEdit entryCode) { }

		/// <summary>
		/// Add warning error - either Gestation or Weight is incorrect.
		/// </summary>
		/// <param name="messages"></param>
		/// <param name="weight">Patient weight in grams</param>
		public virtual void Gestation_M30_72_C(IMessages messages, IFieldEdit gestation, IFieldEdit entryCode, IFieldEdit weight) { }

		/// <summary>
		/// Mother's PHIN not equal "" for service class 4.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void MotherPHIN_M30_73_A(IMessages messages, IFieldEdit motherPHIN) { }

		/// <summary>
		/// Mother's PHIN not equal "" patient service not Stillborn Emergency Department.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void MotherPHIN_M30_73_B(IMessages messages, IFieldEdit motherPHIN, List<IFieldEdit> patientServices, IFieldEdit abstractType, IFieldEdit entryCode, IFieldEdit responsiblePayment, IFieldEdit hcnProvince) { }

		/// <summary>
		/// Position not null for patient service 3 or 4 or any patient services.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void Position_M30_74_A(IMessages messages, IFieldEdit position) { }

		/// <summary>
		/// Position not null for patient service 3 or 4 or any patient services.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void Position_M30_74_B(IMessages messages, IFieldEdit position, List<IFieldEdit> patientServices, IFieldEdit abstractType, IFieldEdit entryCode) { }

		/// <summary>
		/// Position not present if service code <> any service.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void Position_M30_74_C(IMessages messages, IFieldEdit position, IFieldEdit entryCode) { }

		/// <summary>
		/// Presentation not null for patient service 3 or 4 patient services not 51 89.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void Presentation_M30_75_A(IMessages messages, IFieldEdit presentation) { }

		/// <summary>
		/// Presentation not null for patient service 3 or 4 self... patient services not 51 89.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void Presentation_M30_75_B(IMessages messages, IFieldEdit presentation, List<IFieldEdit> patientServices, IFieldEdit abstractType, IFieldEdit entryCode) { }

		/// <summary>
		/// Presentation not present if service code <> any service.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void Presentation_M30_75_C(IMessages messages, IFieldEdit presentation, IFieldEdit entryCode) { }

		/// <summary>
		/// Date of delivery for any newborn service.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void DeliveryDate_M18_79_A(IMessages messages, IFieldEdit deliveryDate) { }

		/// <summary>
		/// Date of delivery when patient service must be 54 in PS.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void DeliveryDate_M18_79_B(IMessages messages, IFieldEdit deliveryDate, List<IFieldEdit> patientServices) { }

		/// <summary>
		/// Date delivery null if counter = zero. 4/15/2019.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void DeliveryDate_M18_79_C(IMessages messages, IFieldEdit deliveryDate) { }

		/// <summary>
		/// The Date of Delivery cannot equal the Date of Birth (M30.79 == M03.55) except in the case of stillbirth.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void DeliveryDate_M18_79_D(IMessages messages, IFieldEdit deliveryDate, IFieldEdit startSecondStageDate) { }

		/// <summary>
		/// Delivery date between admit and discharge dates for date value in M03 and M30.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void DeliveryDate_M18_79_E(IMessages messages, IFieldEdit deliveryDate, IFieldEdit admitDate) { }

		/// <summary>
		/// Address Line for any payment code - cannot be first character as non-alphanumeric except hyphen or apostrophe (2020-06-10).
		/// </summary>
		/// <param name="messages"></param>
		public virtual void DeclarationAddressLine1_M03_64(IMessages messages, IFieldEdit addressLine, IFieldEdit responsiblePayment) { }

		/// <summary>
		/// Address Line for any payment code.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void DeclarationAddressLine2_M03_65(IMessages messages, IFieldEdit addressLine, IFieldEdit responsiblePayment) { }

		/// <summary>
		/// Health Insurance Expiry Date must not be present if Responsible Payment = 01, 02, 08, 11, 98.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void HealthInsuranceExpiryDate_M03_70_A(IMessages messages, IFieldEdit healthExpiryDate, IFieldEdit responsiblePayment, IFieldEdit hcnProvince) { }

		/// <summary>
		/// Health Insurance Expiry Date must be on or after the Admit Date.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void HealthInsuranceExpiryDate_M03_70_B(IMessages messages, IFieldEdit healthExpiryDate, IFieldEdit admitDate) { }

		/// <summary>
		/// All payment classifications but 99 need health card numbers.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void HealthCareNumber_M03_01(IMessages messages, IFieldEdit hcnNumber, IFieldEdit abstractType, IFieldEdit responsiblePayment) { }

		/// <summary>
		/// 18 M18.67  
		/// M18.67 A Ever smoked.
		/// 
		/// </summary>
		/// <param name="messages"></param>
		public virtual void SmokingPregnancy_M18_67_A(IMessages messages, IFieldEdit smokingPregnancy) { }

		/// <summary>
		/// M18.67 Smoking during pregnancy not allowed 62006.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void SmokingPregnancy_M18_67_B(IMessages messages, IFieldEdit smokingPregnancy, List<IFieldEdit> patientServices, IFieldEdit gender, IFieldEdit abstractType) { }

		/// <summary>
		/// If smoking CNM in pregnancy code is "No" then Smoking Quit Date should be blank.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void SmokingPregnancy_M18_67_C(IMessages messages, IFieldEdit smokingPregnancy, IFieldEdit smokingQuitDate) { }

		/// <summary>
		/// M18.80 A Alcohol Quit Date FY2018 new edit.
		/// Not allowed if whole number month and whole number year of quit date is after the earliest of all discharge dates overall (tdsNodalEdit 10.8.000).
		/// </summary>
		/// <param name="messages"></param>
		public virtual void AlcoholQuitDate_M18_80_A(IMessages messages, IFieldEdit alcoholQuitDate) { }

		/// <summary>
		/// Alcohol Quit Date in pregnancy not allowed if ever drank alcohol is no.
		/// Quit alcohol date not allowed in non-obstretrics or non-Newborn patient service or non-female.
		/// Null for obstretrics records.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void AlcoholQuitDate_M18_80_B(IMessages messages, IFieldEdit alcoholQuitDate, List<IFieldEdit> patientServices, IFieldEdit gender, IFieldEdit abstractType, IFieldEdit alcoholDuringPregnancy) { }

		/// <summary>
		/// Alcohol quit date is already edited to whole value but year greater than discharge year) so can the logic used here.
		/// If a whole number month and year of quit date is after the latest date of this record's discharge date this is an error.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void AlcoholQuitDate_M18_80_C(IMessages messages, IFieldEdit alcoholQuitDate, IFieldEdit dischargeDate) { }

		public virtual void MaternalNewbornChartNumber_M00_00_A(IMessages messages, IFieldEdit maternalNewbornChartNumber, IFieldEdit chartNumber) { }
		public virtual void MaternalNewbornChartNumber_M00_00_B(IMessages messages, string userPrefix, IFieldEdit maternalNewbornChartNumber) { }

		/// <summary>
		/// 9.63 vs 10.94.
		/// </summary>
		public virtual void DurationALC_M00_00(IMessages messages, IFieldEdit durationALC, IFieldEdit alcLOS) { }

		public virtual void ChartNumber_01_09(IMessages messages, IFieldEdit chartNumber, IFieldEdit entryCode) { }

		public virtual void TransferTo_M05_60_K(IMessages messages, IFieldEdit institutionFrom, IFieldEdit transferTo) { }

		public virtual void TransferTo_M05_60_L(IMessages messages, IFieldEdit institutionTo, IFieldEdit transferTo) { }

		public virtual void TransferTo_M05_60_M(IMessages messages, IFieldEdit institutionFrom, IFieldEdit transferTo) { }

		/// <summary>
		/// Transfer to is 70-76 and Institution Transferred from cannot be null.
		/// </summary>
		public virtual void TransferTo_M05_60_N(IMessages messages, IFieldEdit transferTo, IFieldEdit institutionTo) { }

		/// <summary>
		/// Transfer to (5.60) in 5000-5151 and newborn record check.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void TransferTo_M05_60_O(IMessages messages, IFieldEdit transferTo, IFieldEdit institutionTo) { }

		/// <summary>
		/// Transfer to is 90/93 and Institution Transferred to must be inst or external health care.
		/// </summary>
		public virtual void TransferTo_M05_60_P(IMessages messages, IFieldEdit transferTo, IFieldEdit institutionTo) { }

		/// <summary>
		/// Transfer to is 91 and Institution Transferred to must be correctional facility.
		/// </summary>
		public virtual void TransferTo_M05_60_Q(IMessages messages, IFieldEdit transferTo, IFieldEdit institutionTo) { }

		/// <summary>
		/// Transfer to is 92 and Institution Transferred must be patient's home or community living.
		/// </summary>
		public virtual void TransferTo_M05_60_R(IMessages messages, IFieldEdit transferTo, IFieldEdit institutionTo) { }

		/// <summary>
		/// Transfer from is 70-76 and Institution Transferred from cannot be null.
		/// </summary>
		public virtual void TransferFrom_M04_60_J(IMessages messages, IFieldEdit transferFrom, IFieldEdit institutionFrom) { }

		/// <summary>
		/// 70-76 requirements.
		/// </summary>
		public virtual void TransferFrom_M04_60_L(IMessages messages, IFieldEdit transferTo, IFieldEdit institutionTo) { }

		/// <summary>
		/// Transfer from is 70-76 and Institution Transferred from cannot be null.
		/// </summary>
		public virtual void TransferFrom_M04_60_M(IMessages messages, IFieldEdit transferFrom, IFieldEdit institutionFrom) { }

		/// <summary>
		/// Transfer from (4.60) in 5000-5151 and newborn record check.
		/// </summary>
		public virtual void TransferFrom_M04_60_N(IMessages messages, IFieldEdit transferFrom, IFieldEdit institutionFrom) { }

		/// <summary>
		/// Transfer from (4.60) in 5000-5151 and newborn record check.
		/// </summary>
		public virtual void TransferFrom_M04_60_O(IMessages messages, IFieldEdit transferFrom, IFieldEdit institutionFrom) { }

		/// <summary>
		/// Transfer from is 90/93 and Institution Transferred from must be inst or external health care.
		/// </summary>
		public virtual void TransferFrom_M04_60_P(IMessages messages, IFieldEdit transferFrom, IFieldEdit institutionFrom) { }

		/// <summary>
		/// Transfer from is 92 and Institution Transferred from must be patient's home or community living.
		/// </summary>
		public virtual void TransferFrom_M04_60_R(IMessages messages, IFieldEdit transferFrom, IFieldEdit institutionFrom) { }

		/// <summary>
		/// 4.04 Being spawned into M04.60.A A Transfer from FY2017 New Flag.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void InstitutionFrom_04_04_A(IMessages messages, IFieldEdit institutionFrom) { }

		/// <summary>
		/// 4.04 B Institution Transferred From.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void InstitutionFrom_04_04_B(IMessages messages, IFieldEdit transferFrom, IFieldEdit institutionFrom) { }

		/// <summary>
		/// 5.04 Local edits.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void InstitutionTo_05_04_A(IMessages messages, IFieldEdit institutionTo) { }

		/// <summary>
		/// 5.04 Local edits.
		/// </summary>
		/// <param name="messages"></param>
		public virtual void InstitutionTo_05_04_E(IMessages messages, IFieldEdit transferTo, IFieldEdit institutionTo) { }

		/// <summary>
		/// Receives the three parallel ALC occurrence lists together, so a derived class can
		/// compare their counts against a maximum in one place.
		/// </summary>
		public virtual void ALC_M08_63_64_65_MaxOcc(IMessages messages, List<IFieldEdit> dateDesignatedALC, List<IFieldEdit> dateReassignedAcute, List<IFieldEdit> aLCReasonCode) { }

		/// <summary>
		/// occurrenceNumber selects which ALC occurrence in alcReasons is checked against the
		/// diagnosis codes.
		/// </summary>
		public virtual void ALCReasonCode_M_08_65(IMessages messages, int occurrenceNumber, List<IFieldEdit> alcReasons, List<IFieldEdit> diagnosisCodes) { }

		#endregion
	}
}
