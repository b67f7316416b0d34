/*
 * For the current NACRS3 module only, passes the occurrence number and every occurrence of one
 * field to the fiscal-year edit method for intervention revision reason check CJ01.
 */
using System;
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
	public class NACRS_IntervRevisionReason_CJ01 : cEdit {
		public NACRS_IntervRevisionReason_CJ01(IModule module, Boolean externalOccurrence) : base(module, "CJ01", externalOccurrence) { }
		public override void Validate(Int32 occurrenceNumber, IMessages messages) {
			if (Module.ModuleElement.ModuleID != eModuleID.CurrentNACRS3)
				return;

			// When the rule is built with the external flag, the check uses occurrence 0.
			if (ExternalOccurrence)
				occurrenceNumber = 0;

			var editMethod = NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

			editMethod?.InterventionRevisionReason_CJ01(messages,
																						occurrenceNumber,
																						Module.Fields["FK30828"].FieldEdits());
		}
	}
}
