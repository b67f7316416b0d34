/*
 * Sets the state of field FK2080511 from field FK2080509, the field that ROI_AuthorizationReceived
 * governs, through the fiscal year's state methods.
 */
using Med = LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules {

	public class ROI_AuthorizationSignedID: cState {
		public ROI_AuthorizationSignedID(Med.IModule module, bool externalOccurrence)
			: base(module, ROI_Field.FK2080511, externalOccurrence) 
		{}

		/// <summary>
		/// occurrenceNumber is ignored, and FK2080509 is read at its first occurrence.
		/// </summary>
		public override void Validate(int occurrenceNumber, Med.IStateResults stateResults) {
			stateResults.Include(ROI_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ROI_AuthorizationSignedID(Module.Fields[ROI_Field.FK2080509].FieldEdit(FIRST_OCCURRENCE)));
		} // Validate

	} // ROI_AuthorizationSignedID

} // LORLANIX.EditsRules
