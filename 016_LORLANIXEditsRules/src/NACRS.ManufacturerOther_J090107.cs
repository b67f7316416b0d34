/*
 * For the current NACRS3 module only, gives the fiscal-year edit method the occurrence number,
 * module ID, role ID and every occurrence of two fields for check J090107.
 */
using System;
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
	public class NACRS_ManufacturerOther_J090107 : cEdit {
		public NACRS_ManufacturerOther_J090107(IModule module, Boolean externalOccurrence) : base(module, "J090107", externalOccurrence) { }
		public override void Validate(Int32 occurrenceNumber, IMessages messages) {
			if (Module.ModuleElement.ModuleID != eModuleID.CurrentNACRS3)
				return;

			if (ExternalOccurrence)
				occurrenceNumber = 0;

			var editMethod = NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

			// FK32959 is the field that J090106 reads on its own; here it follows FK32958, and the
			// method takes the two by position.
			editMethod?.ManufacturerOther_J090107(messages,
																				occurrenceNumber,
																				Module.ModuleElement.ModuleID,
																				Module.ModuleElement.RecordElement[eRecordSettingKey.RoleID],
																				Module.Fields["FK32958"].FieldEdits(),
																				Module.Fields["FK32959"].FieldEdits());
		}
	}
}
