/*
 * Runs a date check on occurrence 1 of each of four fields, using the edit method the factory
 * picks for the record's fiscal year.
 */
using System;
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
	public class NACRS_CheckDateBatch : cEdit {
		public NACRS_CheckDateBatch(IModule module, Boolean externalOccurrence) : base(module, "CheckDateBatchNACRS", externalOccurrence) { }
		public override void Validate(Int32 occurrenceNumber, IMessages messages) {
			var editMethod = NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

			// If the factory gives no edit method for this fiscal year, the call is skipped and no
			// message is added.
			editMethod?.CheckDateBatch(messages,
																 Module.Fields["FK30015"].FieldEdit(1),
																 Module.Fields["FK32304"].FieldEdit(1),
																 Module.Fields["FK30210"].FieldEdit(1),
																 Module.Fields["FK30017"].FieldEdit(1));
		}
	}
}
