/*
 * Sets the state of field FK2080509 from the Y/N answer in field FK2080508, using the state
 * methods chosen by the record's fiscal year.
 */
using Med = LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules {

	public class ROI_AuthorizationReceived: cState {
		public ROI_AuthorizationReceived(Med.IModule module, bool externalOccurrence)
			: base (module, ROI_Field.FK2080509, externalOccurrence) 
		{}

		/// <summary>
		/// FK2080509, set here, is in turn the field that ROI_AuthorizationSignedID reads.
		/// </summary>
		public override void Validate(int occurrenceNumber, Med.IStateResults stateResults) {
			stateResults.Include(ROI_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ROI_AuthorizationReceived(Module.Fields[ROI_Field.FK2080508].FieldEdit(FIRST_OCCURRENCE)));
		} // Validate

	} // ROI_AuthorizationReceived

} // LORLANIX.EditsRules
