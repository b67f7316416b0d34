/*
 * Defines per-field validation states for one record module and the groups that bundle them. Each
 * state passes a field code to its cState base and, in Validate, asks CJRRK_StateMethodFactory for
 * the method set that matches the record's fiscal year, then calls the method named after the
 * field. Single-value states get an IStateResult back and add it to the caller's results.
 * Repeating component states pass the results collection into the method along with every
 * occurrence of a driving field. The cStates classes at the end group states under a field by
 * calling Include from their constructors, always with externalOccurrence set to false.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

namespace LORLANIX.EditsRules {
	/// <summary>
	/// Validation state for field FK50105; like every state here, it keeps no fields of its own and
	/// reads the module, field values and the ExternalOccurrence flag through the cState base.
	/// </summary>
	public class CJRRK_RecordSubmissionObjectiveState : cState  {

		public CJRRK_RecordSubmissionObjectiveState(IModule module, bool externalOccurrence) : base(module, "FK50105", externalOccurrence) {}
		
		public override void Validate(int occurrenceNumber, IStateResults stateResults) {
			// The method set is looked up again on every call from the record's FiscalYear. If the
			// factory returns null for that year, the null-conditional call produces a null
			// result, and that null is what reaches Include on the next line.
			IStateResult result = CJRRK_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.RecordSubmissionObjective();
			// Include receives exactly one result per Validate call; occurrenceNumber is never
			// read here, so a single-value field gives the same outcome for any occurrence passed
			// in.
			stateResults.Include(result);
		}
	}
	public class CJRRK_ProviderNumberState : cState  {

		public CJRRK_ProviderNumberState(IModule module, bool externalOccurrence) : base(module, "FK50106", externalOccurrence) {}
		
		public override void Validate(int occurrenceNumber, IStateResults stateResults) {
			// ProviderNumber receives occurrence 1 of FK50205 as its only input. The same FK50205
			// value is also read by the patient-name, health-card, birth-date, gender and
			// hospital-institution states below, so a change in how that field is read affects all
			// of them.
			IStateResult result = CJRRK_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProviderNumber(Module.Fields["FK50205"].FieldEdit(1));
			stateResults.Include(result);
		}
	}
	public class CJRRK_SurgeonIDState : cState  {

		public CJRRK_SurgeonIDState(IModule module, bool externalOccurrence) : base(module, "FK50107", externalOccurrence) {}
		
		public override void Validate(int occurrenceNumber, IStateResults stateResults) {
			// SurgeonID takes no field values, so whatever it checks comes from the method set
			// itself.
			IStateResult result = CJRRK_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SurgeonID();
			stateResults.Include(result);
		}
	}
	public class CJRRK_SurgeonFirstNameState : cState  {

		public CJRRK_SurgeonFirstNameState(IModule module, bool externalOccurrence) : base(module, "FK50108", externalOccurrence) {}
		
		public override void Validate(int occurrenceNumber, IStateResults stateResults) {
			IStateResult result = CJRRK_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SurgeonFirstName();
			stateResults.Include(result);
		}
	}
	public class CJRRK_SurgeonLastNameState : cState  {

		public CJRRK_SurgeonLastNameState(IModule module, bool externalOccurrence) : base(module, "FK50109", externalOccurrence) {}
		
		public override void Validate(int occurrenceNumber, IStateResults stateResults) {
			IStateResult result = CJRRK_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SurgeonLastName();
			stateResults.Include(result);
		}
	}
	public class CJRRK_PatientFirstNameState : cState  {

		public CJRRK_PatientFirstNameState(IModule module, bool externalOccurrence) : base(module, "FK50110", externalOccurrence) {}
		
		public override void Validate(int occurrenceNumber, IStateResults stateResults) {
			// PatientFirstName reads FK50205, while PatientMiddleName and PatientMaidenName below
			// read no field at all.
			IStateResult result = CJRRK_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PatientFirstName(Module.Fields["FK50205"].FieldEdit(1));
			stateResults.Include(result);
		}
	}
	public class CJRRK_PatientMiddleNameState : cState  {

		public CJRRK_PatientMiddleNameState(IModule module, bool externalOccurrence) : base(module, "FK50111", externalOccurrence) {}
		
		public override void Validate(int occurrenceNumber, IStateResults stateResults) {
			IStateResult result = CJRRK_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PatientMiddleName();
			stateResults.Include(result);
		}
	}
	public class CJRRK_PatientLastNameState : cState  {

		public CJRRK_PatientLastNameState(IModule module, bool externalOccurrence) : base(module, "FK50112", externalOccurrence) {}
		
		public override void Validate(int occurrenceNumber, IStateResults stateResults) {
			IStateResult result = CJRRK_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PatientLastName(Module.Fields["FK50205"].FieldEdit(1));
			stateResults.Include(result);
		}
	}
	public class CJRRK_PatientMaidenNameState : cState  {

		public CJRRK_PatientMaidenNameState(IModule module, bool externalOccurrence) : base(module, "FK50113", externalOccurrence) {}
		
		public override void Validate(int occurrenceNumber, IStateResults stateResults) {
			IStateResult result = CJRRK_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PatientMaidenName();
			stateResults.Include(result);
		}
	}
	public class CJRRK_HealthCardAuthorityCodeState : cState  {

		public CJRRK_HealthCardAuthorityCodeState(IModule module, bool externalOccurrence) : base(module, "FK50114", externalOccurrence) {}
		
		public override void Validate(int occurrenceNumber, IStateResults stateResults) {
			// HealthCardAuthorityCode depends on FK50205. Its own value, FK50114, is passed to
			// HealthCardNumberState just below.
			IStateResult result = CJRRK_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.HealthCardAuthorityCode(Module.Fields["FK50205"].FieldEdit(1));
			stateResults.Include(result);
		}
	}
	public class CJRRK_HealthCardNumberState : cState  {

		public CJRRK_HealthCardNumberState(IModule module, bool externalOccurrence) : base(module, "FK50115", externalOccurrence) {}
		
		public override void Validate(int occurrenceNumber, IStateResults stateResults) {
			// Argument order matters here: occurrence 1 of FK50114, the field validated by
			// HealthCardAuthorityCodeState, comes first and FK50205 comes second. The number check
			// therefore depends on the authority code entered.
			IStateResult result = CJRRK_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.HealthCardNumber(Module.Fields["FK50114"].FieldEdit(1), Module.Fields["FK50205"].FieldEdit(1));
			stateResults.Include(result);
		}
	}
	public class CJRRK_HealthCardVersionState : cState  {

		public CJRRK_HealthCardVersionState(IModule module, bool externalOccurrence) : base(module, "FK50116", externalOccurrence) {}
		
		public override void Validate(int occurrenceNumber, IStateResults stateResults) {
			// Only FK50205 is passed, so the version check does not see the health card number or
			// the authority code.
			IStateResult result = CJRRK_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.HealthCardVersion(Module.Fields["FK50205"].FieldEdit(1));
			stateResults.Include(result);
		}
	}
	public class CJRRK_PatientBirthDateState : cState  {

		public CJRRK_PatientBirthDateState(IModule module, bool externalOccurrence) : base(module, "FK50117", externalOccurrence) {}
		
		public override void Validate(int occurrenceNumber, IStateResults stateResults) {
			IStateResult result = CJRRK_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PatientBirthDate(Module.Fields["FK50205"].FieldEdit(1));
			stateResults.Include(result);
		}
	}
	public class CJRRK_PatientGenderState : cState  {

		public CJRRK_PatientGenderState(IModule module, bool externalOccurrence) : base(module, "FK50118", externalOccurrence) {}
		
		public override void Validate(int occurrenceNumber, IStateResults stateResults) {
			IStateResult result = CJRRK_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PatientGender(Module.Fields["FK50205"].FieldEdit(1));
			stateResults.Include(result);
		}
	}
	public class CJRRK_PatientPostalCodeState : cState  {

		public CJRRK_PatientPostalCodeState(IModule module, bool externalOccurrence) : base(module, "FK50119", externalOccurrence) {}
		
		public override void Validate(int occurrenceNumber, IStateResults stateResults) {
			// PatientPostalCode reads no other field. It is the only patient state that
			// CJRRK_PatientPostalCode_States includes.
			IStateResult result = CJRRK_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PatientPostalCode();
			stateResults.Include(result);
		}
	}
	public class CJRRK_HospitalInstitutionNumberState : cState  {

		public CJRRK_HospitalInstitutionNumberState(IModule module, bool externalOccurrence) : base(module, "FK50120", externalOccurrence) {}
		
		public override void Validate(int occurrenceNumber, IStateResults stateResults) {
			// IsProfile comes from the module element, not from a field, so the same record can be
			// judged differently as a profile or as an abstract. FK50205 is the second argument.
			IStateResult result = CJRRK_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.HospitalInstitutionNumber(Module.ModuleElement.IsProfile, Module.Fields["FK50205"].FieldEdit(1));
			stateResults.Include(result);
		}
	}
	public class CJRRK_HospitalChartNumberState : cState  {

		public CJRRK_HospitalChartNumberState(IModule module, bool externalOccurrence) : base(module, "FK50121", externalOccurrence) {}
		
		public override void Validate(int occurrenceNumber, IStateResults stateResults) {
			// The chart number check gets only the IsProfile flag and no field values.
			IStateResult result = CJRRK_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.HospitalChartNumber(Module.ModuleElement.IsProfile);
			stateResults.Include(result);
		}
	}
	public class CJRRK_SurgeryDateState : cState  {

		public CJRRK_SurgeryDateState(IModule module, bool externalOccurrence) : base(module, "FK50122", externalOccurrence) {}
		
		public override void Validate(int occurrenceNumber, IStateResults stateResults) {
			// SurgeryDate uses the same IsProfile flag as the two hospital states above.
			IStateResult result = CJRRK_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SurgeryDate(Module.ModuleElement.IsProfile);
			stateResults.Include(result);
		}
	}
	public class CJRRK_SideLocationState : cState  {

		public CJRRK_SideLocationState(IModule module, bool externalOccurrence) : base(module, "FK50123", externalOccurrence) {}
		
		public override void Validate(int occurrenceNumber, IStateResults stateResults) {
			IStateResult result = CJRRK_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SideLocation();
			stateResults.Include(result);
		}
	}
	public class CJRRK_TypeReplacementState : cState  {

		public CJRRK_TypeReplacementState(IModule module, bool externalOccurrence) : base(module, "FK50124", externalOccurrence) {}
		
		public override void Validate(int occurrenceNumber, IStateResults stateResults) {
			// TypeReplacement reads no other field. The next three states all read its field,
			// FK50124.
			IStateResult result = CJRRK_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TypeReplacement();
			stateResults.Include(result);
		}
	}
	public class CJRRK_TypePrimaryProcedureState : cState  {

		public CJRRK_TypePrimaryProcedureState(IModule module, bool externalOccurrence) : base(module, "FK50125", externalOccurrence) {}
		
		public override void Validate(int occurrenceNumber, IStateResults stateResults) {
			// Passes occurrence 1 of FK50124, the replacement type, so the outcome of this field
			// depends on that value. FK50125, this state's own field, is in turn passed to every
			// component manufacturer state.
			IStateResult result = CJRRK_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TypePrimaryProcedure(Module.Fields["FK50124"].FieldEdit(1));
			stateResults.Include(result);
		}
	}
	public class CJRRK_DiagnosisGroupingState : cState  {

		public CJRRK_DiagnosisGroupingState(IModule module, bool externalOccurrence) : base(module, "FK50126", externalOccurrence) {}
		
		public override void Validate(int occurrenceNumber, IStateResults stateResults) {
			// DiagnosisGrouping also depends on FK50124. For example, two records with the same
			// grouping but different FK50124 values go through the same method with different
			// inputs.
			IStateResult result = CJRRK_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisGrouping(Module.Fields["FK50124"].FieldEdit(1));
			stateResults.Include(result);
		}
	}
	public class CJRRK_ReasonRevisionState : cState  {

		public CJRRK_ReasonRevisionState(IModule module, bool externalOccurrence) : base(module, "FK50127", externalOccurrence) {}
		
		public override void Validate(int occurrenceNumber, IStateResults stateResults) {
			// ReasonRevision is the third state keyed on FK50124. All three are grouped with
			// TypeReplacementState in CJRRK_TypeReplacement_States.
			IStateResult result = CJRRK_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ReasonRevision(Module.Fields["FK50124"].FieldEdit(1));
			stateResults.Include(result);
		}
	}
	/// <summary>
	/// First of the femoral component states. Unlike the states above, these validate a repeating
	/// field, so the method writes into stateResults directly instead of returning one result.
	/// </summary>
	public class CJRRK_FemoralComponentManufacturerState : cState  {

		public CJRRK_FemoralComponentManufacturerState(IModule module, bool externalOccurrence) : base(module, "FK51004", externalOccurrence) {}
		
		public override void Validate(int occurrenceNumber, IStateResults stateResults) {
			// When the state was built with externalOccurrence true, the incoming occurrence
			// number is replaced by 0 before the call. For example, a call with occurrenceNumber 3
			// reaches FemoralComponentManufacturer as 0. The other femoral states skip this step
			// and pass the caller's number through unchanged.
			if (this.ExternalOccurrence) {
				occurrenceNumber = 0;
			}
			// The method gets every occurrence of FK51004 through FieldEdits(), plus occurrence 1
			// of FK50125, the primary procedure type. Nothing is returned, so any result must be
			// added through the stateResults argument.
			CJRRK_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.FemoralComponentManufacturer(stateResults, occurrenceNumber, Module.Fields["FK51004"].FieldEdits(), Module.Fields["FK50125"].FieldEdit(1));
		}
	}
	public class CJRRK_FemoralComponentManufacturerOtherState : cState  {

		public CJRRK_FemoralComponentManufacturerOtherState(IModule module, bool externalOccurrence) : base(module, "FK51005", externalOccurrence) {}
		
		public override void Validate(int occurrenceNumber, IStateResults stateResults) {
			// Although this state is keyed to FK51005, it passes the occurrences of FK51004, the
			// manufacturer field, and not its own. Its outcome follows the manufacturer entries.
			CJRRK_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.FemoralComponentManufacturerOther(stateResults, occurrenceNumber, Module.Fields["FK51004"].FieldEdits());
		}
	}
	public class CJRRK_FemoralComponentProductNumberState : cState  {

		public CJRRK_FemoralComponentProductNumberState(IModule module, bool externalOccurrence) : base(module, "FK51006", externalOccurrence) {}
		
		public override void Validate(int occurrenceNumber, IStateResults stateResults) {
			// Product number is checked against the FK51004 manufacturer occurrences at the given
			// occurrence number. It does not read FK50125.
			CJRRK_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.FemoralComponentProductNumber(stateResults, occurrenceNumber, Module.Fields["FK51004"].FieldEdits());
		}
	}
	public class CJRRK_FemoralComponentLotNumberState : cState  {

		public CJRRK_FemoralComponentLotNumberState(IModule module, bool externalOccurrence) : base(module, "FK51007", externalOccurrence) {}
		
		public override void Validate(int occurrenceNumber, IStateResults stateResults) {
			// The lot number state uses the same inputs as the product number state: results,
			// occurrence number and the FK51004 occurrences.
			CJRRK_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.FemoralComponentLotNumber(stateResults, occurrenceNumber, Module.Fields["FK51004"].FieldEdits());
		}
	}
	/// <summary>
	/// Tibial component states repeat the femoral pattern with FK51104 as the driving manufacturer
	/// field.
	/// </summary>
	public class CJRRK_TibialComponentManufacturerState : cState  {

		public CJRRK_TibialComponentManufacturerState(IModule module, bool externalOccurrence) : base(module, "FK51104", externalOccurrence) {}
		
		public override void Validate(int occurrenceNumber, IStateResults stateResults) {
			// Same reset as the femoral manufacturer: an external occurrence is always sent to the
			// method as 0.
			if (this.ExternalOccurrence) {
				occurrenceNumber = 0;
			}
			// Occurrence 1 of FK50125 ties the tibial manufacturer check to the primary procedure
			// type, just as for the femoral component.
			CJRRK_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TibialComponentManufacturer(stateResults, occurrenceNumber, Module.Fields["FK51104"].FieldEdits(), Module.Fields["FK50125"].FieldEdit(1));
		}
	}
	public class CJRRK_TibialComponentManufacturerOtherState : cState  {

		public CJRRK_TibialComponentManufacturerOtherState(IModule module, bool externalOccurrence) : base(module, "FK51105", externalOccurrence) {}
		
		public override void Validate(int occurrenceNumber, IStateResults stateResults) {
			// The Other, ProductNumber and LotNumber tibial states all read FK51104, whatever
			// their own field code is.
			CJRRK_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TibialComponentManufacturerOther(stateResults, occurrenceNumber, Module.Fields["FK51104"].FieldEdits());
		}
	}
	public class CJRRK_TibialComponentProductNumberState : cState  {

		public CJRRK_TibialComponentProductNumberState(IModule module, bool externalOccurrence) : base(module, "FK51106", externalOccurrence) {}
		
		public override void Validate(int occurrenceNumber, IStateResults stateResults) {
			CJRRK_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TibialComponentProductNumber(stateResults, occurrenceNumber, Module.Fields["FK51104"].FieldEdits());
		}
	}
	public class CJRRK_TibialComponentLotNumberState : cState  {

		public CJRRK_TibialComponentLotNumberState(IModule module, bool externalOccurrence) : base(module, "FK51107", externalOccurrence) {}
		
		public override void Validate(int occurrenceNumber, IStateResults stateResults) {
			CJRRK_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TibialComponentLotNumber(stateResults, occurrenceNumber, Module.Fields["FK51104"].FieldEdits());
		}
	}
	/// <summary>
	/// Tibial insert states follow the same pattern, with FK51204 as the manufacturer field.
	/// </summary>
	public class CJRRK_TibialInsertManufacturerState : cState  {

		public CJRRK_TibialInsertManufacturerState(IModule module, bool externalOccurrence) : base(module, "FK51204", externalOccurrence) {}
		
		public override void Validate(int occurrenceNumber, IStateResults stateResults) {
			// The external-occurrence reset is applied only in the manufacturer state of each
			// component group.
			if (this.ExternalOccurrence) {
				occurrenceNumber = 0;
			}
			// Both the FK51204 occurrences and the FK50125 procedure type are passed, in that
			// order after the occurrence number.
			CJRRK_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TibialInsertManufacturer(stateResults, occurrenceNumber, Module.Fields["FK51204"].FieldEdits(), Module.Fields["FK50125"].FieldEdit(1));
		}
	}
	public class CJRRK_TibialInsertManufacturerOtherState : cState  {

		public CJRRK_TibialInsertManufacturerOtherState(IModule module, bool externalOccurrence) : base(module, "FK51205", externalOccurrence) {}
		
		public override void Validate(int occurrenceNumber, IStateResults stateResults) {
			// The insert's other-manufacturer check reads the FK51204 occurrences, not FK51205.
			CJRRK_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TibialInsertManufacturerOther(stateResults, occurrenceNumber, Module.Fields["FK51204"].FieldEdits());
		}
	}
	public class CJRRK_TibialInsertProductNumberState : cState  {

		public CJRRK_TibialInsertProductNumberState(IModule module, bool externalOccurrence) : base(module, "FK51206", externalOccurrence) {}
		
		public override void Validate(int occurrenceNumber, IStateResults stateResults) {
			CJRRK_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TibialInsertProductNumber(stateResults, occurrenceNumber, Module.Fields["FK51204"].FieldEdits());
		}
	}
	public class CJRRK_TibialInsertLotNumberState : cState  {

		public CJRRK_TibialInsertLotNumberState(IModule module, bool externalOccurrence) : base(module, "FK51207", externalOccurrence) {}
		
		public override void Validate(int occurrenceNumber, IStateResults stateResults) {
			CJRRK_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TibialInsertLotNumber(stateResults, occurrenceNumber, Module.Fields["FK51204"].FieldEdits());
		}
	}
	/// <summary>
	/// Patellar component states use FK51304 as the manufacturer field, with the same split between
	/// the manufacturer state and its dependents.
	/// </summary>
	public class CJRRK_PatellarComponentManufacturerState : cState  {

		public CJRRK_PatellarComponentManufacturerState(IModule module, bool externalOccurrence) : base(module, "FK51304", externalOccurrence) {}
		
		public override void Validate(int occurrenceNumber, IStateResults stateResults) {
			// An external occurrence again becomes 0 here. Dependent patellar states keep the
			// caller's occurrence number.
			if (this.ExternalOccurrence) {
				occurrenceNumber = 0;
			}
			// The patellar manufacturer check also receives occurrence 1 of FK50125.
			CJRRK_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PatellarComponentManufacturer(stateResults, occurrenceNumber, Module.Fields["FK51304"].FieldEdits(), Module.Fields["FK50125"].FieldEdit(1));
		}
	}
	public class CJRRK_PatellarComponentManufacturerOtherState : cState  {

		public CJRRK_PatellarComponentManufacturerOtherState(IModule module, bool externalOccurrence) : base(module, "FK51305", externalOccurrence) {}
		
		public override void Validate(int occurrenceNumber, IStateResults stateResults) {
			// Reads the FK51304 occurrences, so clearing or changing a patellar manufacturer
			// changes what this state checks.
			CJRRK_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PatellarComponentManufacturerOther(stateResults, occurrenceNumber, Module.Fields["FK51304"].FieldEdits());
		}
	}
	public class CJRRK_PatellarComponentProductNumberState : cState  {

		public CJRRK_PatellarComponentProductNumberState(IModule module, bool externalOccurrence) : base(module, "FK51306", externalOccurrence) {}
		
		public override void Validate(int occurrenceNumber, IStateResults stateResults) {
			CJRRK_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PatellarComponentProductNumber(stateResults, occurrenceNumber, Module.Fields["FK51304"].FieldEdits());
		}
	}
	public class CJRRK_PatellarComponentLotNumberState : cState  {

		public CJRRK_PatellarComponentLotNumberState(IModule module, bool externalOccurrence) : base(module, "FK51307", externalOccurrence) {}
		
		public override void Validate(int occurrenceNumber, IStateResults stateResults) {
			CJRRK_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PatellarComponentLotNumber(stateResults, occurrenceNumber, Module.Fields["FK51304"].FieldEdits());
		}
	}
	/// <summary>
	/// The cement states take their occurrences from FK51404 and do not reset occurrenceNumber or
	/// read FK50125, unlike the component groups.
	/// </summary>
	public class CJRRK_CementDetailsNameOtherState : cState  {

		public CJRRK_CementDetailsNameOtherState(IModule module, bool externalOccurrence) : base(module, "FK51405", externalOccurrence) {}
		
		public override void Validate(int occurrenceNumber, IStateResults stateResults) {
			// The cement name check passes through the caller's occurrence number unchanged.
			CJRRK_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CementDetailsNameOther(stateResults, occurrenceNumber, Module.Fields["FK51404"].FieldEdits());
		}
	}
	public class CJRRK_CementDetailsProductNumberState : cState  {

		public CJRRK_CementDetailsProductNumberState(IModule module, bool externalOccurrence) : base(module, "FK51406", externalOccurrence) {}
		
		public override void Validate(int occurrenceNumber, IStateResults stateResults) {
			// Product number is checked against the FK51404 occurrences.
			CJRRK_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CementDetailsProductNumber(stateResults, occurrenceNumber, Module.Fields["FK51404"].FieldEdits());
		}
	}
	public class CJRRK_CementDetailsLotNumberState : cState  {

		public CJRRK_CementDetailsLotNumberState(IModule module, bool externalOccurrence) : base(module, "FK51407", externalOccurrence) {}
		
		public override void Validate(int occurrenceNumber, IStateResults stateResults) {
			// Lot number uses the same FK51404 input as the other cement states.
			CJRRK_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CementDetailsLotNumber(stateResults, occurrenceNumber, Module.Fields["FK51404"].FieldEdits());
		}
	}
	/// <summary>
	/// Start of the state groups. Each constructor takes the module and adds states built with
	/// externalOccurrence false, so none of the grouped manufacturer states reset the occurrence
	/// number.
	/// </summary>
	public class CJRRK_RecordID_States : cStates  {

		public CJRRK_RecordID_States(IModule module) {
			this.Include(new CJRRK_RecordIDState(module, false));
		}
	}	
	public class CJRRK_AbstractProfileName_States : cStates  {

		public CJRRK_AbstractProfileName_States(IModule module) {
			// The included type, CJRRK_AbstractProfileName, is used here without a State suffix.
			// The name stands as written.
			this.Include(new CJRRK_AbstractProfileName(module, false));
		}
	}
	/// <summary>
	/// Declares no constructor, so only the parameterless default exists and this class adds no
	/// states of its own.
	/// </summary>
	public class CJRRK_RegionalLink_States : cStates  {
	}	
	public class CJRRK_HospitalLink_States : cStates  {

		public CJRRK_HospitalLink_States(IModule module) {
			this.Include(new CJRRK_HospitalLinkState(module, false));
		}
	}	
	public class CJRRK_AbstractRecordLink_States : cStates  {

		public CJRRK_AbstractRecordLink_States(IModule module) {
			// The abstract record link group holds the abstract institution number state rather
			// than a state named after the link.
			this.Include(new CJRRK_AbstractInstitutionNumberState(module, false));
		}
	}	
	/// <summary>
	/// The abstract diagnosis, intervention, institution, admission and discharge groups below
	/// declare nothing of their own.
	/// </summary>
	public class CJRRK_AbstractDiagnosis_States : cStates  {
	}	
	public class CJRRK_AbstractIntervention_States : cStates  {
	}	
	public class CJRRK_AbstractInstitution_States : cStates  {
	}	
	public class CJRRK_AbstractAdmissionDate_States : cStates  {
	}	
	public class CJRRK_AbstractAdmissionTime_States : cStates  {
	}	
	public class CJRRK_AbstractDischargeDate_States : cStates  {
	}	
	public class CJRRK_AbstractDischargeTime_States : cStates  {
	}	
	public class CJRRK_RecordTypeDesignation_States : cStates  {

		/// <summary>
		/// Takes a module but includes nothing. The constructors that follow, up to the health card
		/// groups, are likewise empty.
		/// </summary>
		public CJRRK_RecordTypeDesignation_States(IModule module) {
		}
	}	
	public class CJRRK_FiscalYearSurgery_States : cStates  {

		public CJRRK_FiscalYearSurgery_States(IModule module) {
		}
	}	
	public class CJRRK_HospitalProvinceCode_States : cStates  {

		public CJRRK_HospitalProvinceCode_States(IModule module) {
		}
	}	
	public class CJRRK_RecordSubmissionObjective_States : cStates  {

		public CJRRK_RecordSubmissionObjective_States(IModule module) {
		}
	}	
	/// <summary>
	/// No constructor is declared, so this group can only be built without a module and adds no
	/// states itself.
	/// </summary>
	public class CJRRK_ProviderNumber_States : cStates  {
	}	
	public class CJRRK_SurgeonID_States : cStates  {

		public CJRRK_SurgeonID_States(IModule module) {
		}
	}	
	public class CJRRK_SurgeonFirstName_States : cStates  {
	}	
	public class CJRRK_SurgeonLastName_States : cStates  {

		public CJRRK_SurgeonLastName_States(IModule module) {
		}
	}	
	public class CJRRK_PatientFirstName_States : cStates  {

		public CJRRK_PatientFirstName_States(IModule module) {
		}
	}	
	public class CJRRK_PatientMiddleName_States : cStates  {
	}	
	public class CJRRK_PatientLastName_States : cStates  {

		public CJRRK_PatientLastName_States(IModule module) {
		}
	}	
	public class CJRRK_PatientMaidenName_States : cStates  {
	}	
	public class CJRRK_HealthCardAuthorityCode_States : cStates  {

		/// <summary>
		/// Holds HealthCardNumberState (FK50115), not an authority-code state, because the number
		/// check reads the FK50114 authority code.
		/// </summary>
		public CJRRK_HealthCardAuthorityCode_States(IModule module) {
			this.Include(new CJRRK_HealthCardNumberState(module, false));
		}
	}	
	public class CJRRK_HealthCardNumber_States : cStates  {

		/// <summary>
		/// Empty constructor: the health card number group adds no states itself.
		/// </summary>
		public CJRRK_HealthCardNumber_States(IModule module) {
		}
	}	
	public class CJRRK_HealthCardVersion_States : cStates  {
	}	
	public class CJRRK_PatientBirthDate_States : cStates  {

		public CJRRK_PatientBirthDate_States(IModule module) {
		}
	}	
	public class CJRRK_PatientGender_States : cStates  {

		public CJRRK_PatientGender_States(IModule module) {
		}
	}	
	public class CJRRK_PatientPostalCode_States : cStates  {

		public CJRRK_PatientPostalCode_States(IModule module) {
			// The postal code group includes its own field's state, which reads no other field.
			this.Include(new CJRRK_PatientPostalCodeState(module, false));
		}
	}	
	public class CJRRK_HospitalInstitutionNumber_States : cStates  {

		public CJRRK_HospitalInstitutionNumber_States(IModule module) {
			// This group and the chart number group below each include the one state for their own
			// field. Both depend on the IsProfile flag.
			this.Include(new CJRRK_HospitalInstitutionNumberState(module, false));
		}
	}	
	public class CJRRK_HospitalChartNumber_States : cStates  {

		public CJRRK_HospitalChartNumber_States(IModule module) {
			this.Include(new CJRRK_HospitalChartNumberState(module, false));
		}
	}	
	public class CJRRK_SurgeryDate_States : cStates  {

		public CJRRK_SurgeryDate_States(IModule module) {
			// The surgery date group holds only its own state, which also reads IsProfile.
			this.Include(new CJRRK_SurgeryDateState(module, false));
		}
	}	
	public class CJRRK_SideLocation_States : cStates  {

		public CJRRK_SideLocation_States(IModule module) {
			// The side location group includes its own state, which takes no field inputs.
			this.Include(new CJRRK_SideLocationState(module, false));
		}
	}	
	public class CJRRK_TypeReplacement_States : cStates  {

		public CJRRK_TypeReplacement_States(IModule module) {
			// The replacement type group includes its own state first, then the three states whose
			// Validate reads FK50124. Their results are gathered in one group with the field they
			// depend on.
			this.Include(new CJRRK_TypeReplacementState(module, false));
			this.Include(new CJRRK_TypePrimaryProcedureState(module, false));
			this.Include(new CJRRK_DiagnosisGroupingState(module, false));
			this.Include(new CJRRK_ReasonRevisionState(module, false));
		}
	}	
}
