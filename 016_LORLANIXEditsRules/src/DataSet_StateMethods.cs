/*
 * Field validators for one record: each class binds a single field key to the cState base and, in
 * Validate, obtains the rule set for the record's fiscal year from SDS_StateMethodFactory.Create
 * and forwards values from the current record. Most classes hand the rule's return value to
 * stateResults.Include. Five of them (patient service, transfer days, provider type, provider
 * number and diagnosis prefix) instead pass stateResults and the occurrence number so the rule can
 * report itself. Many checks also read the first value of a sibling field through
 * Module.Fields[key].FieldEdit(1), so one field's result depends on another field's content. The
 * classes keep no state beyond what the base class holds.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
	#region [ General Records ]
	/// <summary>
	/// Checks the region key FK20012. For profile records it also runs the hospital check, so
	/// validating either key of the region and hospital pair yields both results.
	/// </summary>
	public class SDS_RegionID : cState
	{
		/// <summary>
		/// The key string passed to the base constructor is the field this validator is bound to.
		/// The same key appears in Module.Fields lookups elsewhere in this file when another check
		/// needs this field's value, for example FK20012 in both region and hospital checks.
		/// </summary>
		public SDS_RegionID(IModule module, bool externalOccurrence) : base(module, "FK20012", externalOccurrence) { }

		/// <summary>
		/// Create is resolved from the record's fiscal year on every call. If it returns null, the
		/// ?. operator skips the rule and Include receives null instead of a result.
		/// </summary>
		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			// The region rule receives the user's region count, the profile flag and the first
			// value of the hospital field FK20013.
			stateResults.Include(SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SDS_RegionID(Module.CoreController.CoreControlDetail.User.RegionCount, Module.ModuleElement.IsProfile, Module.Fields["FK20013"].FieldEdit(1)));
			// Only profile records add the paired hospital check; other records report only the
			// region result.
			if (Module.ModuleElement.IsProfile)
			{
				// These arguments match SDS_HospitalID.Validate exactly, so a profile record gets
				// the same two results whichever key is validated. Only the order in which they
				// are included differs.
				stateResults.Include(SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SDS_HospitalID(Module.CoreController.CoreControlDetail.User.HospitalCount, Module.ModuleElement.IsProfile, Module.Fields["FK20012"].FieldEdit(1)));
			}
		}
	}
	/// <summary>
	/// Counterpart of SDS_RegionID for the hospital key FK20013.
	/// </summary>
	public class SDS_HospitalID : cState
	{
		public SDS_HospitalID(IModule module, bool externalOccurrence) : base(module, "FK20013", externalOccurrence) { }

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			// Mirror of the region check: the hospital rule receives the user's hospital count and
			// the first value of the region field FK20012.
			stateResults.Include(SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SDS_HospitalID(Module.CoreController.CoreControlDetail.User.HospitalCount, Module.ModuleElement.IsProfile, Module.Fields["FK20012"].FieldEdit(1)));
			if (Module.ModuleElement.IsProfile)
			{
				// For profiles the region result is included second here, the reverse of the order
				// used in SDS_RegionID.
				stateResults.Include(SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SDS_RegionID(Module.CoreController.CoreControlDetail.User.RegionCount, Module.ModuleElement.IsProfile, Module.Fields["FK20013"].FieldEdit(1)));
			}
		}
	}
	public class SDS_ChartNumber : cState
	{
		public SDS_ChartNumber(IModule module, bool externalOccurrence) : base(module, "FK20020", externalOccurrence) { }

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			// Only the profile flag is passed; nothing is read from other fields for the chart
			// number rule.
			stateResults.Include(SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SDS_ChartNumber(Module.ModuleElement.IsProfile));
		}
	}
	/// <summary>
	/// Validates the institution number FK20014 and, in the same call, a fixed series of option
	/// checks.
	/// </summary>
	public class SDS_InstitutionNumber : cState
	{
		public SDS_InstitutionNumber(IModule module, bool externalOccurrence) : base(module, "FK20014", externalOccurrence) { }

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			// The institution rule gets the profile flag and the first value of FK22604.
			stateResults.Include(SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SDS_InstitutionNumber(Module.ModuleElement.IsProfile, Module.Fields["FK22604"].FieldEdit(1)));
			// BasicOption1 through BasicOption19 each receive the whole CoreController and
			// ModuleElement rather than single values, and their nineteen results are included in
			// numeric order after the institution result. The factory is resolved again on each
			// line, so a null from Create skips that line's rule as well.
			stateResults.Include(SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SDS_BasicOption1(Module.CoreController, Module.ModuleElement));
			stateResults.Include(SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SDS_BasicOption2(Module.CoreController, Module.ModuleElement));
			stateResults.Include(SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SDS_BasicOption3(Module.CoreController, Module.ModuleElement));
			stateResults.Include(SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SDS_BasicOption4(Module.CoreController, Module.ModuleElement));
			stateResults.Include(SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SDS_BasicOption5(Module.CoreController, Module.ModuleElement));
			stateResults.Include(SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SDS_BasicOption6(Module.CoreController, Module.ModuleElement));
			stateResults.Include(SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SDS_BasicOption7(Module.CoreController, Module.ModuleElement));
			stateResults.Include(SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SDS_BasicOption8(Module.CoreController, Module.ModuleElement));
			stateResults.Include(SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SDS_BasicOption9(Module.CoreController, Module.ModuleElement));
			stateResults.Include(SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SDS_BasicOption10(Module.CoreController, Module.ModuleElement));
			stateResults.Include(SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SDS_BasicOption11(Module.CoreController, Module.ModuleElement));
			stateResults.Include(SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SDS_BasicOption12(Module.CoreController, Module.ModuleElement));
			stateResults.Include(SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SDS_BasicOption13(Module.CoreController, Module.ModuleElement));
			stateResults.Include(SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SDS_BasicOption14(Module.CoreController, Module.ModuleElement));
			stateResults.Include(SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SDS_BasicOption15(Module.CoreController, Module.ModuleElement));
			stateResults.Include(SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SDS_BasicOption16(Module.CoreController, Module.ModuleElement));
			stateResults.Include(SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SDS_BasicOption17(Module.CoreController, Module.ModuleElement));
			stateResults.Include(SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SDS_BasicOption18(Module.CoreController, Module.ModuleElement));
			stateResults.Include(SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SDS_BasicOption19(Module.CoreController, Module.ModuleElement));
		}
	}
	/// <summary>
	/// Batch year, period and number, abstract number and coder number checks share one shape: a
	/// rule call with no arguments.
	/// </summary>
	public class SDS_BatchYear : cState
	{
		public SDS_BatchYear(IModule module, bool externalOccurrence) : base(module, "FK20015", externalOccurrence) { }

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			// Nothing from this record is passed except the fiscal year used to pick the rule set
			// through Create.
			stateResults.Include(SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SDS_BatchYear());
		}
	}
	public class SDS_BatchPeriod : cState
	{
		public SDS_BatchPeriod(IModule module, bool externalOccurrence) : base(module, "FK20016", externalOccurrence) { }

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			stateResults.Include(SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SDS_BatchPeriod());
		}
	}
	public class SDS_BatchNumber : cState
	{
		public SDS_BatchNumber(IModule module, bool externalOccurrence) : base(module, "FK20017", externalOccurrence) { }

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			stateResults.Include(SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SDS_BatchNumber());
		}
	}
	public class SDS_AbstractNumber : cState
	{
		public SDS_AbstractNumber(IModule module, bool externalOccurrence) : base(module, "FK20018", externalOccurrence) { }

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			stateResults.Include(SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SDS_AbstractNumber());
		}
	}
	public class SDS_CoderNumber : cState
	{
		public SDS_CoderNumber(IModule module, bool externalOccurrence) : base(module, "FK20019", externalOccurrence) { }

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			stateResults.Include(SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SDS_CoderNumber());
		}
	}

	#endregion

	#region [ STATE 2 ]

	/// <summary>
	/// Checks the register number FK20022 against record settings and two sibling fields.
	/// </summary>
	public class SDS_RegisterNumber : cState
	{
		public SDS_RegisterNumber(IModule module, bool externalOccurrence) : base(module, "FK20022", externalOccurrence) { }

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			// The rule receives the ShowProviderID and CompulsoryPhysician record settings, then
			// the first values of the entry code (FK20306) and admit category (FK20305) fields.
			// SDS_ResidenceCode passes the same four arguments in the same order.
			stateResults.Include(SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SDS_RegisterNumber(Module.ModuleElement.RecordElement[eRecordSettingKey.ShowProviderID], Module.ModuleElement.RecordElement[eRecordSettingKey.CompulsoryPhysician], Module.Fields["FK20306"].FieldEdit(1), Module.Fields["FK20305"].FieldEdit(1)));
		}
	}
	public class SDS_SecondChartRegisterNumber : cState
	{
		public SDS_SecondChartRegisterNumber(IModule module, bool externalOccurrence) : base(module, "FK20023", externalOccurrence) { }

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			// The second chart register number rule takes no arguments here.
			stateResults.Include(SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SDS_SecondChartRegisterNumber());
		}
	}
	#endregion

	#region [ 2010 ]
	/// <summary>
	/// The health care number rule takes no arguments.
	/// </summary>
	public class SDS_HealthCareNumber : cState
	{
		public SDS_HealthCareNumber(IModule module, bool externalOccurrence) : base(module, "FK20102", externalOccurrence) { }

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			stateResults.Include(SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SDS_HealthCareNumber());
		}
	}
	public class SDS_HCNVersion : cState
	{
		public SDS_HCNVersion(IModule module, bool externalOccurrence) : base(module, "FK20103", externalOccurrence) { }

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			// The version rule depends on the first value of FK20107, the field that
			// SDS_HCNProvince validates.
			stateResults.Include(SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SDS_HCNVersion(Module.Fields["FK20107"].FieldEdit(1)));		
		}
	}
	public class SDS_HCNProvince : cState
	{
		public SDS_HCNProvince(IModule module, bool externalOccurrence) : base(module, "FK20107", externalOccurrence) { }

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			stateResults.Include(SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SDS_HCNProvince());
		}
	}
	public class SDS_ResponsibleForPayment : cState
	{
		public SDS_ResponsibleForPayment(IModule module, bool externalOccurrence) : base(module, "FK20108", externalOccurrence) { }

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			// Payment responsibility is judged against the first value of the admit category field
			// FK20305.
			stateResults.Include(SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SDS_ResponsibleForPayment(Module.Fields["FK20305"].FieldEdit(1)));
		}
	}
	public class SDS_PostalCode : cState
	{
		public SDS_PostalCode(IModule module, bool externalOccurrence) : base(module, "FK20104", externalOccurrence) { }

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			stateResults.Include(SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SDS_PostalCode());
		}
	}
	public class SDS_ResidenceCode : cState
	{
		public SDS_ResidenceCode(IModule module, bool externalOccurrence) : base(module, "FK20105", externalOccurrence) { }

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			// The arguments and their order are identical to SDS_RegisterNumber: two record
			// settings, then the entry code and admit category values.
			stateResults.Include(SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SDS_ResidenceCode(Module.ModuleElement.RecordElement[eRecordSettingKey.ShowProviderID], Module.ModuleElement.RecordElement[eRecordSettingKey.CompulsoryPhysician], Module.Fields["FK20306"].FieldEdit(1), Module.Fields["FK20305"].FieldEdit(1)));
		}
	}
	public class SDS_Gender : cState
	{
		public SDS_Gender(IModule module, bool externalOccurrence) : base(module, "FK20106", externalOccurrence) { }

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			// Gender, like postal code, takes no arguments from the record here.
			stateResults.Include(SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SDS_Gender());
		}
	}
	public class SDS_BirthDate : cState
	{
		public SDS_BirthDate(IModule module, bool externalOccurrence) : base(module, "FK20109", externalOccurrence) { }

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			stateResults.Include(SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SDS_BirthDate());
		}
	}
	public class SDS_BirthDateEstimated : cState
	{
		public SDS_BirthDateEstimated(IModule module, bool externalOccurrence) : base(module, "FK20113", externalOccurrence) { }

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			// The estimated-birth-date flag is checked against the first value of the birth date
			// field FK20109, the key of SDS_BirthDate.
			stateResults.Include(SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SDS_BirthDateEstimated(Module.Fields["FK20109"].FieldEdit(1)));
		}
	}
	#endregion

	#region [ 2011 ]
	public class SDS_LastName : cState
	{
		public SDS_LastName(IModule module, bool externalOccurrence) : base(module, "FK20115", externalOccurrence) { }

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			// The last name rule, like the first name rule below, receives only the ShowProviderID
			// setting, read raw from RecordElement.
			stateResults.Include(SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SDS_LastName(Module.ModuleElement.RecordElement[eRecordSettingKey.ShowProviderID]));
		}
	}
	public class SDS_FirstName : cState
	{
		public SDS_FirstName(IModule module, bool externalOccurrence) : base(module, "FK20117", externalOccurrence) { }

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			stateResults.Include(SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SDS_FirstName(Module.ModuleElement.RecordElement[eRecordSettingKey.ShowProviderID]));
		}
	}
	#endregion

	#region [ 5xxx ]

	public class SDS_Weight : cState
	{
		public SDS_Weight(IModule module, bool externalOccurrence) : base(module, "FK20502", externalOccurrence) { }

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			// The AgeLimit setting goes through cCommonMethods.ParseInteger before the call; it is
			// the only record setting in this file that is converted first. The rule also gets the
			// first values of the institution number (FK20014), entry code (FK20306) and birth
			// date (FK20109) fields.
			stateResults.Include(SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SDS_Weight(cCommonMethods.ParseInteger(Module.ModuleElement.RecordElement[eRecordSettingKey.AgeLimit]), Module.Fields["FK20014"].FieldEdit(1), Module.Fields["FK20306"].FieldEdit(1), Module.Fields["FK20109"].FieldEdit(1)));
		}
	}

	#endregion

	#region [ 3xxx ]
	public class SDS_AdmissionDate : cState
	{
		public SDS_AdmissionDate(IModule module, bool externalOccurrence) : base(module, "FK20302", externalOccurrence) { }

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			// Calls the rule named SDS_AdmitDate, not SDS_AdmissionDate. As with admit time and
			// discharge date and time, only the profile flag is passed.
			stateResults.Include(SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SDS_AdmitDate(Module.ModuleElement.IsProfile));
		}
	}
	public class SDS_AdmissionTime : cState
	{
		public SDS_AdmissionTime(IModule module, bool externalOccurrence) : base(module, "FK20303", externalOccurrence) { }

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			stateResults.Include(SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SDS_AdmitTime(Module.ModuleElement.IsProfile));
		}
	}
	public class SDS_InstitutionFrom : cState
	{
		public SDS_InstitutionFrom(IModule module, bool externalOccurrence) : base(module, "FK20304", externalOccurrence) { }

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			// The source institution is checked against the first values of the entry code
			// (FK20306) and patient service (FK20903) fields.
			stateResults.Include(SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SDS_InstitutionFrom(Module.Fields["FK20306"].FieldEdit(1), Module.Fields["FK20903"].FieldEdit(1)));
		}
	}
	public class SDS_AdmitCategory : cState
	{
		public SDS_AdmitCategory(IModule module, bool externalOccurrence) : base(module, "FK20305", externalOccurrence) { }

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			stateResults.Include(SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SDS_AdmitCategory());
		}
	}
	public class SDS_EntryCode : cState
	{
		public SDS_EntryCode(IModule module, bool externalOccurrence) : base(module, "FK20306", externalOccurrence) { }

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			stateResults.Include(SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SDS_EntryCode());
		}
	}
	public class SDS_AdmitAmbulance : cState
	{
		public SDS_AdmitAmbulance(IModule module, bool externalOccurrence) : base(module, "FK20307", externalOccurrence) { }

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			stateResults.Include(SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SDS_AdmitAmbulance());
		}
	}
	public class SDS_ReAdmitCode : cState
	{
		public SDS_ReAdmitCode(IModule module, bool externalOccurrence) : base(module, "FK20308", externalOccurrence) { }

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			// Same inputs as SDS_RegisterNumber except that the admit category field is not
			// passed.
			stateResults.Include(SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SDS_ReAdmitCode(Module.ModuleElement.RecordElement[eRecordSettingKey.ShowProviderID], Module.ModuleElement.RecordElement[eRecordSettingKey.CompulsoryPhysician], Module.Fields["FK20306"].FieldEdit(1)));
		}
	}
	public class SDS_DatePatientLeftED : cState
	{
		public SDS_DatePatientLeftED(IModule module, bool externalOccurrence) : base(module, "FK20309", externalOccurrence) { }

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			// The date-left rule gets the time-left field FK20310, and SDS_TimePatientLeftED gets
			// the date-left field FK20309, so each half of the pair is checked against the other.
			// Only the date rule also receives ShowProviderID and the institution number FK20014.
			stateResults.Include(SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SDS_DatePatientLeftED(Module.ModuleElement.RecordElement[eRecordSettingKey.ShowProviderID], Module.ModuleElement.RecordElement[eRecordSettingKey.CompulsoryPhysician], Module.Fields["FK20310"].FieldEdit(1), Module.Fields["FK20014"].FieldEdit(1), Module.Fields["FK20306"].FieldEdit(1)));
		}
	}
	public class SDS_TimePatientLeftED : cState
	{
		public SDS_TimePatientLeftED(IModule module, bool externalOccurrence) : base(module, "FK20310", externalOccurrence) { }

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			// The time rule receives CompulsoryPhysician but not ShowProviderID, together with the
			// date-left and entry code values.
			stateResults.Include(SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SDS_TimePatientLeftED(Module.ModuleElement.RecordElement[eRecordSettingKey.CompulsoryPhysician], Module.Fields["FK20309"].FieldEdit(1), Module.Fields["FK20306"].FieldEdit(1)));
		}
	}
	public class SDS_WaitTimeED : cState
	{
		public SDS_WaitTimeED(IModule module, bool externalOccurrence) : base(module, "FK20311", externalOccurrence) { }

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			stateResults.Include(SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SDS_WaitTimeED());
		}
	}
	#endregion

	#region [ 4xxx ]
	public class SDS_DischargeDate : cState
	{
		public SDS_DischargeDate(IModule module, bool externalOccurrence) : base(module, "FK20402", externalOccurrence) { }

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			// Discharge date and time rules, like the admission pair, receive only the profile
			// flag.
			stateResults.Include(SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SDS_DischargeDate(Module.ModuleElement.IsProfile));
		}
	}
	public class SDS_DischargeTime : cState
	{
		public SDS_DischargeTime(IModule module, bool externalOccurrence) : base(module, "FK20403", externalOccurrence) { }

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			stateResults.Include(SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SDS_DischargeTime(Module.ModuleElement.IsProfile));
		}
	}
	public class SDS_InstitutionTo : cState
	{
		public SDS_InstitutionTo(IModule module, bool externalOccurrence) : base(module, "FK20404", externalOccurrence) { }

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			// The destination institution is checked against the first value of the discharge
			// disposition field FK20405, the key of SDS_DischargeDisposition.
			stateResults.Include(SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SDS_InstitutionTo(Module.Fields["FK20405"].FieldEdit(1)));
		}
	}
	public class SDS_DischargeDisposition : cState
	{
		public SDS_DischargeDisposition(IModule module, bool externalOccurrence) : base(module, "FK20405", externalOccurrence) { }

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			stateResults.Include(SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SDS_DischargeDisposition());
		}
	}
	public class SDS_MaternalNewbornChart : cState
	{
		public SDS_MaternalNewbornChart(IModule module, bool externalOccurrence) : base(module, "FK20024", externalOccurrence) { }

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			// FK21104 and FK21105 are passed as the result of FieldEdits(), not as a single
			// FieldEdit(1) value. SDS_NewbornDischargeDate passes the identical argument list.
			stateResults.Include(SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SDS_MaternalNewbornChart(Module.ModuleElement.RecordElement[eRecordSettingKey.CompulsoryPhysician], Module.Fields["FK20306"].FieldEdit(1), Module.Fields["FK20305"].FieldEdit(1), Module.Fields["FK21104"].FieldEdits(), Module.Fields["FK21105"].FieldEdits()));
		}
	}
	public class SDS_NewbornDischargeDate : cState
	{
		public SDS_NewbornDischargeDate(IModule module, bool externalOccurrence) : base(module, "FK20409", externalOccurrence) { }

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			stateResults.Include(SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SDS_NewbornDischargeDate(Module.ModuleElement.RecordElement[eRecordSettingKey.CompulsoryPhysician], Module.Fields["FK20306"].FieldEdit(1), Module.Fields["FK20305"].FieldEdit(1), Module.Fields["FK21104"].FieldEdits(), Module.Fields["FK21105"].FieldEdits()));
		}
	}
	public class SDS_UniqueLifetimeID : cState
	{
		public SDS_UniqueLifetimeID(IModule module, bool externalOccurrence) : base(module, "FK20505", externalOccurrence) { }

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			// The unique lifetime ID rule receives ShowProviderID and the first value of the admit
			// category field FK20305.
			stateResults.Include(SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SDS_UniqueLifetimeID(Module.ModuleElement.RecordElement[eRecordSettingKey.ShowProviderID], Module.Fields["FK20305"].FieldEdit(1)));
		}
	}
	public class SDS_GlasgowComaScale : cState
	{
		public SDS_GlasgowComaScale(IModule module, bool externalOccurrence) : base(module, "FK20504", externalOccurrence) { }

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			// The Glasgow Coma Scale rule gets the ReplaceMissingValues setting and the
			// FieldEdits() results for FK21104 and FK21105.
			stateResults.Include(SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SDS_GlasgowComaScale(Module.ModuleElement.RecordElement[eRecordSettingKey.ReplaceMissingValues], Module.Fields["FK21104"].FieldEdits(), Module.Fields["FK21105"].FieldEdits()));
		}
	}
	/// <summary>
	/// From here on, Validate hands stateResults and occurrenceNumber to the rule, which reports
	/// directly rather than returning a value to Include. These five classes are the only ones that
	/// use occurrenceNumber.
	/// </summary>
	public class SDS_PatientService : cState
	{
		public SDS_PatientService(IModule module, bool externalOccurrence) : base(module, "FK20903", externalOccurrence) { }

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			// Patient service is checked with the FK20905 values, and SDS_TransferDays with the
			// FK20903 values, so each of the two fields is checked against the other.
			SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SDS_PatientService(stateResults, occurrenceNumber, Module.Fields["FK20905"].FieldEdits());
		}
	}
	public class SDS_TransferDays : cState
	{
		public SDS_TransferDays(IModule module, bool externalOccurrence) : base(module, "FK20905", externalOccurrence) { }

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SDS_TransferDays(stateResults, occurrenceNumber, Module.Fields["FK20903"].FieldEdits());
		}
	}
	public class SDS_ProviderType : cState
	{
		public SDS_ProviderType(IModule module, bool externalOccurrence) : base(module, "FK21003", externalOccurrence) { }

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			// The provider type rule receives the FieldEdits() result of the provider number field
			// FK21004.
			SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SDS_ProviderType(stateResults, occurrenceNumber, Module.Fields["FK21004"].FieldEdits());
		}
	}
	public class SDS_ProviderNumber : cState
	{
		public SDS_ProviderNumber(IModule module, bool externalOccurrence) : base(module, "FK21004", externalOccurrence) { }

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			// The provider number rule receives the FieldEdits() result of FK21004, the same key
			// this validator is bound to.
			SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SDS_ProviderNumber(stateResults, occurrenceNumber, Module.Fields["FK21004"].FieldEdits());
		}
	}
	public class SDS_DiagnosisPrefix : cState
	{
		public SDS_DiagnosisPrefix(IModule module, bool externalOccurrence) : base(module, "FK21103", externalOccurrence) { }

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			// The diagnosis prefix rule receives the FieldEdits() result of FK21104 along with the
			// occurrence being validated.
			SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SDS_DiagnosisPrefix(stateResults, occurrenceNumber, Module.Fields["FK21104"].FieldEdits());
		}
	}

	#endregion
}
