/*
 * These classes tie validation rules to module fields. Each constructor hands its base a field key
 * and the externalOccurrence flag. Each Validate asks NACRS_StateMethodFactory.Create for a rule
 * object chosen by the record's fiscal year, then calls one method on it. Most states take the
 * method's return value and add it to stateResults with Include, ignoring occurrenceNumber; the
 * project data field states instead pass stateResults, the occurrence number and whole
 * FieldEdits() lists, and the rule method records its own findings. Many states read another
 * state's field key, so keys such as FK30907, FK30911, FK30915, FK30919, FK31203 and FK31210 link
 * the classes.
 */
using LORLANIX.ClassInterfaces;
using Microsoft.Data.SqlClient;
using LORLANIX.DataAccess;
using LORLANIX.Utils.Logging;

namespace LORLANIX.EditsRules
{
	/// <summary>
	/// First of a four-state group keyed FK30907 to FK30910. The three states after it feed their
	/// rules from this state's field FK30907 rather than from their own field, so this key is the
	/// group's shared input.
	/// </summary>
	public class NACRS_PlateletsState : cState
	{
		/// <summary>
		/// "FK30907" is the same string that the Typed, Unit and CrossMatched states below use to
		/// index Module.Fields. Changing it here alone would leave those lookups reading the old
		/// field.
		/// </summary>
		public NACRS_PlateletsState(IModule module, bool externalOccurrence)
			: base(module, "FK30907", externalOccurrence) { }

		/// <summary>
		/// occurrenceNumber isn't used. The rule runs once per call, whatever occurrence the caller
		/// is on.
		/// </summary>
		public override void Validate(int occurrenceNumber,
			IStateResults stateResults)
		{
			// The rule object is built anew on every Validate from the record's fiscal year. If
			// Create yields null, the ?. skips the rule method and result becomes null, and that
			// null is still handed to Include below.
			var result = NACRS_StateMethodFactory.Create(
				Module.ModuleElement.RecordElement.FiscalYear)
				?.NACRS_Platelets(Module);
			stateResults.Include(result);
		}
	}

	/// <summary>
	/// Validates under its own key FK30908, but its rule input is the value of the parent field
	/// FK30907.
	/// </summary>
	public class NACRS_PlateletsTypedState : cState
	{
		public NACRS_PlateletsTypedState(IModule module, bool externalOccurrence)
			: base(module, "FK30908", externalOccurrence) { }

		public override void Validate(int occurrenceNumber,
			IStateResults stateResults)
		{
			var result = NACRS_StateMethodFactory.Create(
				Module.ModuleElement.RecordElement.FiscalYear)
				?.NACRS_PlateletsTyped(Module.Fields["FK30907"].FieldEdit(1));
			stateResults.Include(result);
		}
	}

	/// <summary>
	/// Like the typed state, except that its rule also needs the module's identity.
	/// </summary>
	public class NACRS_PlateletsUnitState : cState
	{
		public NACRS_PlateletsUnitState(IModule module, bool externalOccurrence)
			: base(module, "FK30909", externalOccurrence) { }

		public override void Validate(int occurrenceNumber,
			IStateResults stateResults)
		{
			// ModuleID goes first, then the FK30907 value. The order must match the rule method's
			// parameters, which take the module identity alongside the parent value.
			var result = NACRS_StateMethodFactory.Create(
				Module.ModuleElement.RecordElement.FiscalYear)
				?.NACRS_PlateletsUnits(
					Module.ModuleElement.ModuleID,
					Module.Fields["FK30907"].FieldEdit(1));
			stateResults.Include(result);
		}
	}

	/// <summary>
	/// Third dependent of FK30907. It passes only that field's value, with no module identity.
	/// </summary>
	public class NACRS_PlateletsCrossMatchedState : cState
	{
		public NACRS_PlateletsCrossMatchedState(IModule module, bool externalOccurrence)
			: base(module, "FK30910", externalOccurrence) { }

		public override void Validate(int occurrenceNumber,
			IStateResults stateResults)
		{
			var result = NACRS_StateMethodFactory.Create(
				Module.ModuleElement.RecordElement.FiscalYear)
				?.NACRS_PlateletsCrossMatched(Module.Fields["FK30907"].FieldEdit(1));
			stateResults.Include(result);
		}
	}

	/// <summary>
	/// Opens the FK30911 group, shaped like the platelets group: one rule over the whole module,
	/// plus Typed, Unit and CrossMatched states that all read FK30911.
	/// </summary>
	public class NACRS_PlasmaState : cState
	{
		public NACRS_PlasmaState(IModule module, bool externalOccurrence)
			: base(module, "FK30911", externalOccurrence) { }

		public override void Validate(int occurrenceNumber,
			IStateResults stateResults)
		{
			var result = NACRS_StateMethodFactory.Create(
				Module.ModuleElement.RecordElement.FiscalYear)
				?.NACRS_Plasma(Module);
			stateResults.Include(result);
		}
	}

	/// <summary>
	/// Keyed FK30912, but its input is the FK30911 value, so edits to the plasma field drive this
	/// result.
	/// </summary>
	public class NACRS_PlasmaTypedState : cState
	{
		public NACRS_PlasmaTypedState(IModule module, bool externalOccurrence)
			: base(module, "FK30912", externalOccurrence) { }

		public override void Validate(int occurrenceNumber,
			IStateResults stateResults)
		{
			var result = NACRS_StateMethodFactory.Create(
				Module.ModuleElement.RecordElement.FiscalYear)
				?.NACRS_PlasmaTyped(Module.Fields["FK30911"].FieldEdit(1));
			stateResults.Include(result);
		}
	}

	/// <summary>
	/// Passes ModuleID and the FK30911 value in the same order as the other unit states.
	/// </summary>
	public class NACRS_PlasmaUnitState : cState
	{
		public NACRS_PlasmaUnitState(IModule module, bool externalOccurrence)
			: base(module, "FK30913", externalOccurrence) { }

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			var result = NACRS_StateMethodFactory.Create(
				Module.ModuleElement.RecordElement.FiscalYear)
				?.NACRS_PlasmaUnits(
					Module.ModuleElement.ModuleID,
					Module.Fields["FK30911"].FieldEdit(1));
			stateResults.Include(result);
		}
	}

	/// <summary>
	/// Last dependent of FK30911. Its key FK30914 names the field whose state this is, not the
	/// field it reads.
	/// </summary>
	public class NACRS_PlasmaCrossMatchedState : cState
	{
		public NACRS_PlasmaCrossMatchedState(IModule module, bool externalOccurrence)
			: base(module, "FK30914", externalOccurrence) { }

		public override void Validate(int occurrenceNumber,
			IStateResults stateResults)
		{
			var result = NACRS_StateMethodFactory.Create(
				Module.ModuleElement.RecordElement.FiscalYear)
				?.NACRS_PlasmaCrossMatched(Module.Fields["FK30911"].FieldEdit(1));
			stateResults.Include(result);
		}
	}

	/// <summary>
	/// Opens the FK30915 group. Its three dependents below read FK30915 in the same way the
	/// platelets and plasma dependents read their parent fields.
	/// </summary>
	public class NACRS_AlbuminState : cState
	{
		public NACRS_AlbuminState(IModule module, bool externalOccurrence)
			: base(module, "FK30915", externalOccurrence) { }

		public override void Validate(int occurrenceNumber,
			IStateResults stateResults)
		{
			var result = NACRS_StateMethodFactory.Create(
				Module.ModuleElement.RecordElement.FiscalYear)
				?.NACRS_Albumin(Module);
			stateResults.Include(result);
		}
	}

	/// <summary>
	/// Typed rule fed from FK30915 rather than from its own key FK30916.
	/// </summary>
	public class NACRS_AlbuminTypedState : cState
	{
		public NACRS_AlbuminTypedState(IModule module, bool externalOccurrence)
			: base(module, "FK30916", externalOccurrence) { }

		public override void Validate(int occurrenceNumber,
			IStateResults stateResults)
		{
			var result = NACRS_StateMethodFactory.Create(
				Module.ModuleElement.RecordElement.FiscalYear)
				?.NACRS_AlbuminTyped(Module.Fields["FK30915"].FieldEdit(1));
			stateResults.Include(result);
		}
	}

	/// <summary>
	/// Unit rule that pairs ModuleID with the FK30915 value.
	/// </summary>
	public class NACRS_AlbuminUnitState : cState
	{
		public NACRS_AlbuminUnitState(IModule module, bool externalOccurrence)
			: base(module, "FK30917", externalOccurrence) { }

		public override void Validate(int occurrenceNumber,
			IStateResults stateResults)
		{
			var result = NACRS_StateMethodFactory.Create(
				Module.ModuleElement.RecordElement.FiscalYear)
				?.NACRS_AlbuminUnits(
					Module.ModuleElement.ModuleID,
					Module.Fields["FK30915"].FieldEdit(1));
			stateResults.Include(result);
		}
	}

	/// <summary>
	/// Cross-matched rule fed from FK30915. If the parent key changes, all three of its dependents
	/// must change with it.
	/// </summary>
	public class NACRS_AlbuminCrossMatchedState : cState
	{
		public NACRS_AlbuminCrossMatchedState(IModule module, bool externalOccurrence)
			: base(module, "FK30918", externalOccurrence) { }

		public override void Validate(int occurrenceNumber,
			IStateResults stateResults)
		{
			var result = NACRS_StateMethodFactory.Create(
				Module.ModuleElement.RecordElement.FiscalYear)
				?.NACRS_AlbuminCrossMatched(Module.Fields["FK30915"].FieldEdit(1));
			stateResults.Include(result);
		}
	}

	/// <summary>
	/// Opens the FK30919 group, the fourth group built on the same parent-and-dependents pattern.
	/// </summary>
	public class NACRS_OtherBloodProductsState : cState
	{
		public NACRS_OtherBloodProductsState(IModule module, bool externalOccurrence)
			: base(module, "FK30919", externalOccurrence) { }

		public override void Validate(int occurrenceNumber,
			IStateResults stateResults)
		{
			var result = NACRS_StateMethodFactory.Create(
				Module.ModuleElement.RecordElement.FiscalYear)
				?.NACRS_OtherBloodProducts(Module);
			stateResults.Include(result);
		}
	}

	/// <summary>
	/// Reads FK30919 through FieldEdit(1). The constructor key and the lookup key differ on
	/// purpose, as in the sibling groups.
	/// </summary>
	public class NACRS_OtherBloodTypedState : cState
	{
		public NACRS_OtherBloodTypedState(IModule module, bool externalOccurrence)
			: base(module, "FK30920", externalOccurrence) { }

		public override void Validate(int occurrenceNumber,
			IStateResults stateResults)
		{
			var result = NACRS_StateMethodFactory.Create(
				Module.ModuleElement.RecordElement.FiscalYear)
				?.NACRS_OtherBloodTyped(Module.Fields["FK30919"].FieldEdit(1));
			stateResults.Include(result);
		}
	}

	/// <summary>
	/// Unit rule, with ModuleID first and the FK30919 value second.
	/// </summary>
	public class NACRS_OtherBloodUnitState : cState
	{
		public NACRS_OtherBloodUnitState(IModule module, bool externalOccurrence)
			: base(module, "FK30921", externalOccurrence) { }

		public override void Validate(int occurrenceNumber,
			IStateResults stateResults)
		{
			var result = NACRS_StateMethodFactory.Create(
				Module.ModuleElement.RecordElement.FiscalYear)
				?.NACRS_OtherBloodUnits(
					Module.ModuleElement.ModuleID,
					Module.Fields["FK30919"].FieldEdit(1));
			stateResults.Include(result);
		}
	}

	/// <summary>
	/// Closes the FK30919 group. Its input is the parent field, not FK30922.
	/// </summary>
	public class NACRS_OtherBloodCrossMatchedState : cState
	{
		public NACRS_OtherBloodCrossMatchedState(IModule module, bool externalOccurrence)
			: base(module, "FK30922", externalOccurrence) { }

		public override void Validate(int occurrenceNumber,
			IStateResults stateResults)
		{
			var result = NACRS_StateMethodFactory.Create(
				Module.ModuleElement.RecordElement.FiscalYear)
				?.NACRS_OtherBloodCrossMatched(Module.Fields["FK30919"].FieldEdit(1));
			stateResults.Include(result);
		}
	}

	/// <summary>
	/// Takes three inputs in a fixed order: module identity, the fiscal year as text, and one value
	/// of FK30902, a field no state here is keyed on.
	/// </summary>
	public class NACRS_AutologousTransfusionState : cState
	{
		public NACRS_AutologousTransfusionState(IModule module, bool externalOccurrence)
			: base(module, "FK30923", externalOccurrence) { }

		public override void Validate(int occurrenceNumber,
			IStateResults stateResults)
		{
			// The same FiscalYear property both selects the rule object and is passed into the
			// rule in string form, so both uses always see the same year.
			var result = NACRS_StateMethodFactory.Create(
				Module.ModuleElement.RecordElement.FiscalYear)
				?.NACRS_AutologousTransfusion(
					Module.ModuleElement.ModuleID,
					Module.ModuleElement.RecordElement.FiscalYear.ToString(),
					Module.Fields["FK30902"].FieldEdit(1));
			stateResults.Include(result);
		}
	}

	/// <summary>
	/// First of four count states keyed FK31002 to FK31005. Each passes the whole Module, and they
	/// differ only in key and rule method.
	/// </summary>
	public class NACRS_NumberPreviousTermDeliveriesState : cState
	{
		public NACRS_NumberPreviousTermDeliveriesState(IModule module, bool externalOccurrence)
			: base(module, "FK31002", externalOccurrence) { }

		public override void Validate(int occurrenceNumber,
			IStateResults stateResults)
		{
			var result = NACRS_StateMethodFactory.Create(
				Module.ModuleElement.RecordElement.FiscalYear)
				?.NACRS_NumberPreviousTermDeliveries(Module);
			stateResults.Include(result);
		}
	}

	/// <summary>
	/// Same shape as the term deliveries state, under FK31003.
	/// </summary>
	public class NACRS_NumberPreviousPreTermDeliveriesState : cState
	{
		public NACRS_NumberPreviousPreTermDeliveriesState(IModule module, bool externalOccurrence)
			: base(module, "FK31003", externalOccurrence) { }

		public override void Validate(int occurrenceNumber,
			IStateResults stateResults)
		{
			var result = NACRS_StateMethodFactory.Create(
				Module.ModuleElement.RecordElement.FiscalYear)
				?.NACRS_NumberPreviousPreTermDeliveries(Module);
			stateResults.Include(result);
		}
	}

	/// <summary>
	/// Whole-module rule under FK31004.
	/// </summary>
	public class NACRS_NumberPreviousSpontaneousAbortionsState : cState
	{
		public NACRS_NumberPreviousSpontaneousAbortionsState(IModule module, bool externalOccurrence)
			: base(module, "FK31004", externalOccurrence) { }

		public override void Validate(int occurrenceNumber,
			IStateResults stateResults)
		{
			var result = NACRS_StateMethodFactory.Create(
				Module.ModuleElement.RecordElement.FiscalYear)
				?.NACRS_NumberPreviousSpontaneousAbortions(Module);
			stateResults.Include(result);
		}
	}

	/// <summary>
	/// Whole-module rule under FK31005, the last of the four counts.
	/// </summary>
	public class NACRS_NumberPreviousTherapeuticAbortionsState : cState
	{
		public NACRS_NumberPreviousTherapeuticAbortionsState(IModule module, bool externalOccurrence)
			: base(module, "FK31005", externalOccurrence) { }

		public override void Validate(int occurrenceNumber,
			IStateResults stateResults)
		{
			var result = NACRS_StateMethodFactory.Create(
				Module.ModuleElement.RecordElement.FiscalYear)
				?.NACRS_NumberPreviousTherapeuticAbortions(Module);
			stateResults.Include(result);
		}
	}

	/// <summary>
	/// Passes the whole Module, so any other field the gestational age rule compares against is
	/// read inside the rule, not here.
	/// </summary>
	public class NACRS_GestationalAgeState : cState
	{
		public NACRS_GestationalAgeState(IModule module, bool externalOccurrence)
			: base(module, "FK31007", externalOccurrence) { }

		public override void Validate(int occurrenceNumber,
			IStateResults stateResults)
		{
			var result = NACRS_StateMethodFactory.Create(
				Module.ModuleElement.RecordElement.FiscalYear)
				?.NACRS_GestationalAge(Module);
			stateResults.Include(result);
		}
	}

	/// <summary>
	/// The rule method it calls is named NACRS_DateLastMenses, with the words in a different order
	/// than the class name. Searches for the rule by class name won't find it.
	/// </summary>
	public class NACRS_LastMensesDateState : cState
	{
		public NACRS_LastMensesDateState(IModule module, bool externalOccurrence)
			: base(module, "FK31010", externalOccurrence) { }

		public override void Validate(int occurrenceNumber,
			IStateResults stateResults)
		{
			var result = NACRS_StateMethodFactory.Create(
				 Module.ModuleElement.RecordElement.FiscalYear)
				?.NACRS_DateLastMenses(Module);
			stateResults.Include(result);
		}
	}

	/// <summary>
	/// Whole-module rule under FK31012.
	/// </summary>
	public class NACRS_InitialORState : cState
	{
		public NACRS_InitialORState(IModule module, bool externalOccurrence)
			: base(module, "FK31012", externalOccurrence) { }

		public override void Validate(int occurrenceNumber,
			IStateResults stateResults)
		{
			var result = NACRS_StateMethodFactory.Create(
				Module.ModuleElement.RecordElement.FiscalYear)
				?.NACRS_InitialOR(Module);
			stateResults.Include(result);
		}
	}

	/// <summary>
	/// Whole-module rule under FK31013, next to the initial state above.
	/// </summary>
	public class NACRS_SubsequentORState : cState
	{
		public NACRS_SubsequentORState(IModule module, bool externalOccurrence)
			: base(module, "FK31013", externalOccurrence) { }

		public override void Validate(int occurrenceNumber,
			IStateResults stateResults)
		{
			var result = NACRS_StateMethodFactory.Create(
				Module.ModuleElement.RecordElement.FiscalYear)
				?.NACRS_SubsequentOR(Module);
			stateResults.Include(result);
		}
	}

	/// <summary>
	/// Whole-module rule under FK31014.
	/// </summary>
	public class NACRS_SterilizationState : cState
	{
		public NACRS_SterilizationState(IModule module, bool externalOccurrence)
			: base(module, "FK31014", externalOccurrence) { }

		public override void Validate(int occurrenceNumber,
			IStateResults stateResults)
		{
			var result = NACRS_StateMethodFactory.Create(
				Module.ModuleElement.RecordElement.FiscalYear)
				?.NACRS_Sterilization(Module);
			stateResults.Include(result);
		}
	}

	/// <summary>
	/// First of three complication states, FK31015 to FK31017. They differ only in key and in the
	/// numbered rule method they call.
	/// </summary>
	public class NACRS_Complication1State : cState
	{
		public NACRS_Complication1State(IModule module, bool externalOccurrence)
			: base(module, "FK31015", externalOccurrence) { }

		public override void Validate(int occurrenceNumber,
			IStateResults stateResults)
		{
			var result = NACRS_StateMethodFactory.Create(
				Module.ModuleElement.RecordElement.FiscalYear)
				?.NACRS_Complication1(Module);
			stateResults.Include(result);
		}
	}

	/// <summary>
	/// Second complication state. Its key and method number must stay matched to each other.
	/// </summary>
	public class NACRS_Complication2State : cState
	{
		public NACRS_Complication2State(IModule module, bool externalOccurrence)
			: base(module, "FK31016", externalOccurrence) { }

		public override void Validate(int occurrenceNumber,
			IStateResults stateResults)
		{
			var result = NACRS_StateMethodFactory.Create(
				Module.ModuleElement.RecordElement.FiscalYear)
				?.NACRS_Complication2(Module);
			stateResults.Include(result);
		}
	}

	/// <summary>
	/// Third complication state, keyed FK31017.
	/// </summary>
	public class NACRS_Complication3State : cState
	{
		public NACRS_Complication3State(IModule module, bool externalOccurrence)
			: base(module, "FK31017", externalOccurrence) { }

		public override void Validate(int occurrenceNumber,
			IStateResults stateResults)
		{
			var result = NACRS_StateMethodFactory.Create(
				Module.ModuleElement.RecordElement.FiscalYear)
				?.NACRS_Complication3(Module);
			stateResults.Include(result);
		}
	}

	/// <summary>
	/// Whole-module rule under FK31018.
	/// </summary>
	public class NACRS_ReproductiveCareCommentsState : cState
	{
		public NACRS_ReproductiveCareCommentsState(IModule module, bool externalOccurrence)
			: base(module, "FK31018", externalOccurrence) { }

		public override void Validate(int occurrenceNumber,
			IStateResults stateResults)
		{
			var result = NACRS_StateMethodFactory.Create(
				Module.ModuleElement.RecordElement.FiscalYear)
				?.NACRS_ReproductiveCareComments(Module);
			stateResults.Include(result);
		}
	}

	/// <summary>
	/// Its key FK31203 is passed as the first FieldEdits() list by every project data field state
	/// below, so this field anchors all of them.
	/// </summary>
	public class NACRS_ProjectNumberState : cState
	{
		public NACRS_ProjectNumberState(IModule module, bool externalOccurrence)
			: base(module, "FK31203", externalOccurrence) { }

		public override void Validate(int occurrenceNumber,
			IStateResults stateResults)
		{
			// The rule method takes no arguments. Its result can depend only on the rule object
			// the fiscal year selects, not on any field value passed from here.
			var result =
				NACRS_StateMethodFactory.Create(
					Module.ModuleElement.RecordElement.FiscalYear)
					?.NACRS_ProjectNumber();
			stateResults.Include(result);
		}
	}

	/// <summary>
	/// Uses the writer style: the rule method gets stateResults itself and adds results directly,
	/// so there is no return value to Include.
	/// </summary>
	public class NACRS_ProjectDataField1 : cState
	{
		public NACRS_ProjectDataField1(IModule module, bool externalOccurrence)
			: base(module, "FK31204", externalOccurrence) { }

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			// When the state was built with externalOccurrence true, the caller's occurrence
			// number is replaced. For example, a call with occurrenceNumber 3 passes 0 to the
			// rule; with the flag false, 3 passes through unchanged.
			if (ExternalOccurrence)
			{
				occurrenceNumber = 0;
			}
			// If Create returns null, nothing at all is written to stateResults for this field.
			// The project number reaches the rule twice, once from the record setting
			// eRecordSettingKey.ProjectNumber and once as the FK31203 edits, so the rule can
			// compare them.
			NACRS_StateMethodFactory.Create(
					Module.ModuleElement.RecordElement.FiscalYear)
				?.NACRS_ProjectDataField1(
					stateResults, occurrenceNumber,
					Module.ModuleElement.RecordElement.FiscalYear.ToString(),
					Module.ModuleElement.RecordElement[eRecordSettingKey.ProjectNumber],
					Module.Fields["FK31203"].FieldEdits(),
					Module.Fields["FK31204"].FieldEdits());
		}
	}

	/// <summary>
	/// Unlike fields 1, 7 and 8, it passes occurrenceNumber through unchanged whatever
	/// ExternalOccurrence is set to.
	/// </summary>
	public class NACRS_ProjectDataField2 : cState
	{
		public NACRS_ProjectDataField2(IModule module, bool externalOccurrence)
			: base(module, "FK31205", externalOccurrence) { }

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			// Inputs are the FK31203 edits followed by this field's own FK31205 edits. Both are
			// full lists, so the rule uses occurrenceNumber to find the entry it checks.
			NACRS_StateMethodFactory.Create(
					Module.ModuleElement.RecordElement.FiscalYear)
				?.NACRS_ProjectDataField2(stateResults, occurrenceNumber,
				Module.Fields["FK31203"].FieldEdits(),
				Module.Fields["FK31205"].FieldEdits());
		}
	}

	/// <summary>
	/// Same two-list pattern as field 2, with its own key FK31206 second.
	/// </summary>
	public class NACRS_ProjectDataField3 : cState
	{
		public NACRS_ProjectDataField3(IModule module, bool externalOccurrence)
			: base(module, "FK31206", externalOccurrence) { }

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			NACRS_StateMethodFactory.Create(
					Module.ModuleElement.RecordElement.FiscalYear)
				?.NACRS_ProjectDataField3(stateResults, occurrenceNumber,
				Module.Fields["FK31203"].FieldEdits(),
				Module.Fields["FK31206"].FieldEdits());
		}
	}

	/// <summary>
	/// Same two-list pattern, with FK31207 as the checked list.
	/// </summary>
	public class NACRS_ProjectDataField4 : cState
	{
		public NACRS_ProjectDataField4(IModule module, bool externalOccurrence)
			: base(module, "FK31207", externalOccurrence) { }

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			NACRS_StateMethodFactory.Create(
					Module.ModuleElement.RecordElement.FiscalYear)
				?.NACRS_ProjectDataField4(stateResults, occurrenceNumber,
				Module.Fields["FK31203"].FieldEdits(),
				Module.Fields["FK31207"].FieldEdits());
		}
	}

	/// <summary>
	/// Same two-list pattern, with FK31208 as the checked list.
	/// </summary>
	public class NACRS_ProjectDataField5 : cState
	{
		public NACRS_ProjectDataField5(IModule module, bool externalOccurrence)
			: base(module, "FK31208", externalOccurrence) { }

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			NACRS_StateMethodFactory.Create(
					Module.ModuleElement.RecordElement.FiscalYear)
				?.NACRS_ProjectDataField5(stateResults, occurrenceNumber,
				Module.Fields["FK31203"].FieldEdits(),
				Module.Fields["FK31208"].FieldEdits());
		}
	}

	/// <summary>
	/// Same two-list pattern, with FK31209 as the checked list.
	/// </summary>
	public class NACRS_ProjectDataField6 : cState
	{
		public NACRS_ProjectDataField6(IModule module, bool externalOccurrence)
			: base(module, "FK31209", externalOccurrence) { }

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			NACRS_StateMethodFactory.Create(
					Module.ModuleElement.RecordElement.FiscalYear)
				?.NACRS_ProjectDataField6(stateResults, occurrenceNumber,
				Module.Fields["FK31203"].FieldEdits(),
				Module.Fields["FK31209"].FieldEdits());
		}
	}

	/// <summary>
	/// Like field 1, it forces the occurrence to 0 when ExternalOccurrence is set. Besides its own
	/// FK31210 edits, it passes FK31204, the field owned by field 1's state.
	/// </summary>
	public class NACRS_ProjectDataField7 : cState
	{
		public NACRS_ProjectDataField7(IModule module, bool externalOccurrence)
			: base(module, "FK31210", externalOccurrence) { }

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			if (ExternalOccurrence)
			{
				occurrenceNumber = 0;
			}

			// Argument order is fiscal year text, FK31203, its own FK31210, then FK31204. The
			// lists are all produced by FieldEdits(), so a swap in order would still compile but
			// would feed the rule the wrong field.
			NACRS_StateMethodFactory.Create(
					Module.ModuleElement.RecordElement.FiscalYear)
				?.NACRS_ProjectDataField7(stateResults, occurrenceNumber,
				Module.ModuleElement.RecordElement.FiscalYear.ToString(),
				Module.Fields["FK31203"].FieldEdits(),
				Module.Fields["FK31210"].FieldEdits(),
				Module.Fields["FK31204"].FieldEdits());
		}
	}

	/// <summary>
	/// Also forces occurrence 0 for external occurrences. Its companion list is FK31210, the field
	/// owned by field 7's state.
	/// </summary>
	public class NACRS_ProjectDataField8 : cState
	{
		public NACRS_ProjectDataField8(IModule module, bool externalOccurrence)
			: base(module, "FK31211", externalOccurrence) { }

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			if (ExternalOccurrence)
			{
				occurrenceNumber = 0;
			}

			// Passes the fiscal year as text, the FK31203 list, its own FK31211 list, then
			// FK31210.
			NACRS_StateMethodFactory.Create(
					Module.ModuleElement.RecordElement.FiscalYear)
				?.NACRS_ProjectDataField8(stateResults, occurrenceNumber,
				Module.ModuleElement.RecordElement.FiscalYear.ToString(),
				Module.Fields["FK31203"].FieldEdits(),
				Module.Fields["FK31211"].FieldEdits(),
				Module.Fields["FK31210"].FieldEdits());
		}
	}

	/// <summary>
	/// Depends on FK31210 as fields 8, 10 and 11 do, but keeps the caller's occurrence number even
	/// for external occurrences.
	/// </summary>
	public class NACRS_ProjectDataField9 : cState
	{
		public NACRS_ProjectDataField9(IModule module, bool externalOccurrence)
			: base(module, "FK31212", externalOccurrence) { }

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			NACRS_StateMethodFactory.Create(
					Module.ModuleElement.RecordElement.FiscalYear)
				?.NACRS_ProjectDataField9(stateResults, occurrenceNumber,
				Module.Fields["FK31203"].FieldEdits(),
				Module.Fields["FK31212"].FieldEdits(),
				Module.Fields["FK31210"].FieldEdits());
		}
	}

	/// <summary>
	/// Same inputs as field 9, with its own key FK31213 as the second list.
	/// </summary>
	public class NACRS_ProjectDataField10 : cState
	{
		public NACRS_ProjectDataField10(IModule module, bool externalOccurrence)
			: base(module, "FK31213", externalOccurrence) { }

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			NACRS_StateMethodFactory.Create(
					Module.ModuleElement.RecordElement.FiscalYear)
				?.NACRS_ProjectDataField10(stateResults, occurrenceNumber,
				Module.Fields["FK31203"].FieldEdits(),
				Module.Fields["FK31213"].FieldEdits(),
				Module.Fields["FK31210"].FieldEdits());
		}
	}

	/// <summary>
	/// Same inputs as field 9, with FK31214 as the checked list. Fields 12 to 14 in turn read this
	/// FK31214 list.
	/// </summary>
	public class NACRS_ProjectDataField11 : cState
	{
		public NACRS_ProjectDataField11(IModule module, bool externalOccurrence)
			: base(module, "FK31214", externalOccurrence) { }

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			NACRS_StateMethodFactory.Create(
					Module.ModuleElement.RecordElement.FiscalYear)
				?.NACRS_ProjectDataField11(stateResults, occurrenceNumber,
				Module.Fields["FK31203"].FieldEdits(),
				Module.Fields["FK31214"].FieldEdits(),
				Module.Fields["FK31210"].FieldEdits());
		}
	}

	/// <summary>
	/// Its companion list is FK31214, the field owned by field 11's state.
	/// </summary>
	public class NACRS_ProjectDataField12 : cState
	{
		public NACRS_ProjectDataField12(IModule module, bool externalOccurrence)
			: base(module, "FK31215", externalOccurrence) { }

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			NACRS_StateMethodFactory.Create(
					Module.ModuleElement.RecordElement.FiscalYear)
				?.NACRS_ProjectDataField12(stateResults, occurrenceNumber,
				Module.Fields["FK31203"].FieldEdits(),
				Module.Fields["FK31215"].FieldEdits(),
				Module.Fields["FK31214"].FieldEdits());
		}
	}

	/// <summary>
	/// Passes two companion lists after its own: FK31214, then FK31215.
	/// </summary>
	public class NACRS_ProjectDataField13 : cState
	{
		public NACRS_ProjectDataField13(IModule module, bool externalOccurrence)
			: base(module, "FK31216", externalOccurrence) { }

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			NACRS_StateMethodFactory.Create(
					Module.ModuleElement.RecordElement.FiscalYear)
				?.NACRS_ProjectDataField13(stateResults, occurrenceNumber,
				Module.Fields["FK31203"].FieldEdits(),
				Module.Fields["FK31216"].FieldEdits(),
				Module.Fields["FK31214"].FieldEdits(),
				Module.Fields["FK31215"].FieldEdits());
		}
	}

	/// <summary>
	/// Carries the most companions here: FK31214, FK31218, FK31220 and FK31215, in that order. The
	/// rule method's parameters are positional, so that order must be kept.
	/// </summary>
	public class NACRS_ProjectDataField14 : cState
	{
		public NACRS_ProjectDataField14(IModule module, bool externalOccurrence)
			: base(module, "FK31217", externalOccurrence) { }

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			NACRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
				?.NACRS_ProjectDataField14(stateResults, occurrenceNumber,
				Module.Fields["FK31203"].FieldEdits(),
				Module.Fields["FK31217"].FieldEdits(),
				Module.Fields["FK31214"].FieldEdits(),
				Module.Fields["FK31218"].FieldEdits(),
				Module.Fields["FK31220"].FieldEdits(),
				Module.Fields["FK31215"].FieldEdits());
		}
	}

	/// <summary>
	/// Its own FK31218 list comes second, followed by FK31217, FK31220 and FK31215. Fields 14 and
	/// 16 read FK31218 back.
	/// </summary>
	public class NACRS_ProjectDataField15 : cState
	{
		public NACRS_ProjectDataField15(IModule module, bool externalOccurrence)
			: base(module, "FK31218", externalOccurrence) { }

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			NACRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
				?.NACRS_ProjectDataField15(stateResults, occurrenceNumber,
				Module.Fields["FK31203"].FieldEdits(),
				Module.Fields["FK31218"].FieldEdits(),
				Module.Fields["FK31217"].FieldEdits(),
				Module.Fields["FK31220"].FieldEdits(),
				Module.Fields["FK31215"].FieldEdits());
		}
	}

	/// <summary>
	/// Companions are FK31218 and FK31215, after the FK31203 list and its own FK31219 list.
	/// </summary>
	public class NACRS_ProjectDataField16 : cState
	{
		public NACRS_ProjectDataField16(IModule module, bool externalOccurrence)
			: base(module, "FK31219", externalOccurrence) { }

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			NACRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
				?.NACRS_ProjectDataField16(stateResults, occurrenceNumber,
				Module.Fields["FK31203"].FieldEdits(),
				Module.Fields["FK31219"].FieldEdits(),
				Module.Fields["FK31218"].FieldEdits(),
				Module.Fields["FK31215"].FieldEdits());
		}
	}

	/// <summary>
	/// Passes FK31217 and FK31218 as companions. Its own key FK31220 is read by fields 14, 15 and
	/// 18.
	/// </summary>
	public class NACRS_ProjectDataField17 : cState
	{
		public NACRS_ProjectDataField17(IModule module, bool externalOccurrence)
			: base(module, "FK31220", externalOccurrence) { }

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			NACRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
				?.NACRS_ProjectDataField17(stateResults, occurrenceNumber,
				Module.Fields["FK31203"].FieldEdits(),
				Module.Fields["FK31220"].FieldEdits(),
				Module.Fields["FK31217"].FieldEdits(),
				Module.Fields["FK31218"].FieldEdits());
		}
	}

	/// <summary>
	/// Keyed FK31223 rather than the next number in sequence. Its only companion is FK31220, the
	/// field owned by field 17's state.
	/// </summary>
	public class NACRS_ProjectDataField18 : cState
	{
		public NACRS_ProjectDataField18(IModule module, bool externalOccurrence)
			: base(module, "FK31223", externalOccurrence) { }

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			NACRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
				?.NACRS_ProjectDataField18(stateResults, occurrenceNumber,
				Module.Fields["FK31203"].FieldEdits(),
				Module.Fields["FK31223"].FieldEdits(),
				Module.Fields["FK31220"].FieldEdits());
		}
	}
}
