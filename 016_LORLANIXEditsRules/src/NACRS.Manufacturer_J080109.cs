/*
 * For the current NACRS3 module only, gives the fiscal-year edit method the occurrence number,
 * module ID, role ID and every occurrence of FK32958 for check J080109.
 */
using System;
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
	// FK32958 nacrsManufacturerRead
	public class NACRS_Manufacturer_J080109 : cEdit {
		public NACRS_Manufacturer_J080109(IModule module, Boolean externalOccurrence) : base(module, "J080109", externalOccurrence) { }
		public override void Validate(Int32 occurrenceNumber, IMessages messages) {
			if (Module.ModuleElement.ModuleID != eModuleID.CurrentNACRS3)
				return;

			if (ExternalOccurrence)
				occurrenceNumber = 0;

			// If the factory has no edit method for the fiscal year, the call is skipped and no
			// message is added.
			var editMethod = NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

			editMethod?.Manufacturer_J080109(messages,
																	 occurrenceNumber,
																	 Module.ModuleElement.ModuleID,
																	 Module.ModuleElement.RecordElement[eRecordSettingKey.RoleID],
																	 Module.Fields["FK32958"].FieldEdits());
		}
	}
}
