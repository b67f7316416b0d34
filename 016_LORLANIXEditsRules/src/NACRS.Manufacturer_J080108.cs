/*
 * For the current NACRS3 module only, passes the occurrence number, module ID, role ID and every
 * occurrence of nine fields to the fiscal-year edit method for check J080108.
 */
using System;
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
	// FK32903 nacrsProductSupportDesiredDate
	// FK32956 nacrsProductSupportClass
	// FK32957 nacrsProductSupportCodification
	// FK32958 nacrsManufacturerRead
	// FK32960 nacrsManufacturerCodification
	// FK32961 nacrsManufacturerClass
	// FK32910 nacrsProductDetailRead
	// FK32911 nacrsProductDetailNote
	// FK32912 nacrsProductDetailCodification
	public class NACRS_Manufacturer_J080108 : cEdit {
		public NACRS_Manufacturer_J080108(IModule module, Boolean externalOccurrence) : base(module, "J080108", externalOccurrence) { }
		public override void Validate(Int32 occurrenceNumber, IMessages messages) {
			if (Module.ModuleElement.ModuleID != eModuleID.CurrentNACRS3)
				return;

			// When the rule is built with the external flag, as the reporting facility group does,
			// the occurrence number becomes 0.
			if (ExternalOccurrence)
				occurrenceNumber = 0;

			var editMethod = NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

			// The field order is FK32903, FK32956 to FK32958, FK32960, FK32961, then FK32910 to
			// FK32912. Compared with J080102, FK32903 takes the place of FK32955, and the method
			// matches the fields by position.
			editMethod?.Manufacturer_J080108(messages,
																	 occurrenceNumber,
																	 Module.ModuleElement.ModuleID,
																	 Module.ModuleElement.RecordElement[eRecordSettingKey.RoleID],
																	 Module.Fields["FK32903"].FieldEdits(),
																	 Module.Fields["FK32956"].FieldEdits(),
																	 Module.Fields["FK32957"].FieldEdits(),
																	 Module.Fields["FK32958"].FieldEdits(),
																	 Module.Fields["FK32960"].FieldEdits(),
																	 Module.Fields["FK32961"].FieldEdits(),
																	 Module.Fields["FK32910"].FieldEdits(),
																	 Module.Fields["FK32911"].FieldEdits(),
																	 Module.Fields["FK32912"].FieldEdits());
		}
	}
}
