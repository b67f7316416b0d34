/*
 * Sets the state of field FK2080412 from the chargeable flag in field FK2080409, through the
 * fiscal year's state methods.
 */
using Med = LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules {

	public class ROI_CostLevel: cState {
		public ROI_CostLevel(Med.IModule module, bool externalOccurrence)
			: base(module, ROI_Field.FK2080412, externalOccurrence)
		{}

		/// <summary>
		/// FK2080409 is read at its first occurrence, regardless of occurrenceNumber.
		/// </summary>
		public override void Validate(int occurrenceNumber, Med.IStateResults stateResults) {
			stateResults.Include(ROI_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ROI_CostLevel(Module.Fields[ROI_Field.FK2080409].FieldEdit(FIRST_OCCURRENCE)));
		} // Validate

	} // ROI_CostLevel

} // LORLANIX.EditsRules
