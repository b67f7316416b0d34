/*
 * For the current NACRS3 module only, hands the module ID, role ID and every occurrence of eight
 * fields to the fiscal-year edit method for check J080107.
 */
using System;
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
	//	FK32903 nacrsProductSupportDesiredDate
	//	FK32910 nacrsProductDetailRead
	//	FK32911 nacrsProductDetailNote
	//	FK32912 nacrsProductDetailCodification
	//	FK32958 nacrsManufacturerRead
	//	FK32959 nacrsManufacturerNote
	//	FK32960 nacrsManufacturerCodification
	//	FK32961 nacrsManufacturerClass
	public class NACRS_Manufacturer_J080107 : cEdit
	{
		public NACRS_Manufacturer_J080107(IModule module, Boolean externalOccurrence) : base(module, "J080107", externalOccurrence) { }
		public override void Validate(Int32 occurrenceNumber, IMessages messages) {
			// Any module other than the current NACRS3 module returns with no message.
			if (Module.ModuleElement.ModuleID != eModuleID.CurrentNACRS3)
				return;

			if (ExternalOccurrence)
				occurrenceNumber = 0;

			var editMethod = NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

			// Unlike the J080102 and J080108 checks, this call takes no occurrence number, so the
			// method sees only the whole field lists. The fields run FK32903, FK32910 to FK32912,
			// then FK32958 to FK32961, and are matched by position.
			editMethod?.Manufacturer_J080107(messages,
																	 Module.ModuleElement.ModuleID,
																	 Module.ModuleElement.RecordElement[eRecordSettingKey.RoleID],
																	 Module.Fields["FK32903"].FieldEdits(),
																	 Module.Fields["FK32910"].FieldEdits(),
																	 Module.Fields["FK32911"].FieldEdits(),
																	 Module.Fields["FK32912"].FieldEdits(),
																	 Module.Fields["FK32958"].FieldEdits(),
																	 Module.Fields["FK32959"].FieldEdits(),
																	 Module.Fields["FK32960"].FieldEdits(),
																	 Module.Fields["FK32961"].FieldEdits());
		}
	}
}
