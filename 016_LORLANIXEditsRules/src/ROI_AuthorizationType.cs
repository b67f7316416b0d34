/*
 * Sets the state of field FK2080510 from the Y/N answer in field FK2080508, the same field that
 * ROI_AuthorizationReceived reads.
 */
using Med = LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules {

	public class ROI_AuthorizationType: cState {
		public ROI_AuthorizationType(Med.IModule module, bool externalOccurrence)
			: base(module, ROI_Field.FK2080510, externalOccurrence)
		{}

		/// <summary>
		/// Only the first occurrence of FK2080508 is read, whatever occurrenceNumber holds.
		/// </summary>
		public override void Validate(int occurrenceNumber, Med.IStateResults stateResults) {
			stateResults.Include(ROI_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ROI_AuthorizationType(Module.Fields[ROI_Field.FK2080508].FieldEdit(FIRST_OCCURRENCE)));
		} // Validate

	} // ROI_AuthorizationType

} // LORLANIX.EditsRules
