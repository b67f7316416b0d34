/*
 * For the current NACRS3 module only, gives the fiscal-year edit method the occurrence number,
 * module ID, role ID and every occurrence of FK32959 for check J090106.
 */
using System;
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
	public class NACRS_ManufacturerOther_J090106 : cEdit {
		public NACRS_ManufacturerOther_J090106(IModule module, Boolean externalOccurrence) : base(module, "J090106", externalOccurrence) { }
		public override void Validate(Int32 occurrenceNumber, IMessages messages) {
			if (Module.ModuleElement.ModuleID != eModuleID.CurrentNACRS3)
				return;

			if (ExternalOccurrence)
				occurrenceNumber = 0;

			var editMethod = NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

			// If no edit method exists for the record's fiscal year, nothing is checked and no
			// message is added.
			editMethod?.ManufacturerOther_J090106(messages,
																				occurrenceNumber,
																				Module.ModuleElement.ModuleID,
																				Module.ModuleElement.RecordElement[eRecordSettingKey.RoleID],
																				Module.Fields["FK32959"].FieldEdits());
		}
	}
}
