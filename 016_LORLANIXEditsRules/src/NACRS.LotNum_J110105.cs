/*
 * For the current NACRS3 module only, gives the fiscal-year edit method the occurrence number,
 * module ID, role ID and every occurrence of one field for lot number check J110105.
 */
using System;
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
	public class NACRS_LotNum_J110105 : cEdit {
		public NACRS_LotNum_J110105(IModule module, bool externalOccurrence) : base(module, "J110105", externalOccurrence) { }
		public override void Validate(Int32 occurrenceNumber, IMessages messages) {
			// Any other module returns before the factory is called, so it gets no message.
			if (Module.ModuleElement.ModuleID != eModuleID.CurrentNACRS3)
				return;

			if (ExternalOccurrence)
				occurrenceNumber = 0;

			var editMethod = NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

			editMethod?.LotNum_J110105(messages,
																 occurrenceNumber,
																 Module.ModuleElement.ModuleID,
																 Module.ModuleElement.RecordElement[eRecordSettingKey.RoleID],
																 Module.Fields["FK32961"].FieldEdits());
		}
	}
}
