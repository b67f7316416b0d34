/*
 * Sets the state of field FK2080404 from the fiscal year's state methods alone, with no
 * controlling field read.
 */
using Med = LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules {

	public class ROI_RequestReceiveDate: cState {
		public ROI_RequestReceiveDate(Med.IModule module, bool externalOccurrence)
			: base(module, ROI_Field.FK2080404, externalOccurrence)
		{}

		/// <summary>
		/// When Create gives null, the ?. operator passes null to Include.
		/// </summary>
		public override void Validate(int occurrenceNumber, Med.IStateResults stateResults) {
			stateResults.Include(ROI_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ROI_RequestReceiveDate());
		} // Validate

	} // ROI_RequestReceiveDate

} // LORLANIX.EditsRules
