/*
 * For the current NACRS3 module only, passes the occurrence number, module ID, role ID and every
 * occurrence of nine fields to the fiscal-year edit method for check J080102.
 */
using System;
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
	//	FK32955 nacrsProductSupportNote
	//	FK32956 nacrsProductSupportClass
	//	FK32957 nacrsProductSupportCodification
	//	FK32958 nacrsManufacturerRead
	//	FK32960 nacrsManufacturerCodification
	//	FK32961 nacrsManufacturerClass
	//	FK32910 nacrsProductDetailRead
	//	FK32911 nacrsProductDetailNote
	//	FK32912 nacrsProductDetailCodification
	public class NACRS_Manufacturer_J080102 : cEdit {
		public NACRS_Manufacturer_J080102(IModule module, Boolean externalOccurrence) : base(module, "J080102", externalOccurrence) { }
		public override void Validate(Int32 occurrenceNumber, IMessages messages) {
			// The module check comes first, so other modules skip even the factory lookup.
			if (Module.ModuleElement.ModuleID != eModuleID.CurrentNACRS3)
				return;

			// The reporting facility group builds this rule with the external flag, so in that
			// group the check always uses occurrence 0.
			if (ExternalOccurrence)
				occurrenceNumber = 0;

			var editMethod = NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

			// The field lists go in the order FK32955 to FK32961, skipping FK32959, then FK32910
			// to FK32912. The method takes them by position, so reordering these lines changes
			// what it checks.
			editMethod?.Manufacturer_J080102(messages,
																	 occurrenceNumber,
																	 Module.ModuleElement.ModuleID,
																	 Module.ModuleElement.RecordElement[eRecordSettingKey.RoleID],
																	 Module.Fields["FK32955"].FieldEdits(),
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
