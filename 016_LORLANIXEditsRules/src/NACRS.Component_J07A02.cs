/*
 * For the current NACRS3 module only, hands the role ID, the module ID and every occurrence of
 * four fields to the fiscal-year edit method for component check J07A02.
 */
using System;
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
	public class NACRS_Component_J07A02 : cEdit {
		public NACRS_Component_J07A02(IModule module, bool externalOccurrence) : base(module, "J07A02", externalOccurrence) { }
		public override void Validate(Int32 occurrenceNumber, IMessages messages) {
			if (Module.ModuleElement.ModuleID != eModuleID.CurrentNACRS3)
				return;

			if (ExternalOccurrence)
				occurrenceNumber = 0;

			var editMethod = NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

			// Here the role ID comes before the module ID, the reverse of the other J checks in
			// this document.
			editMethod?.Component_J07A02(messages,
																	 occurrenceNumber,
																	 Module.ModuleElement.RecordElement[eRecordSettingKey.RoleID],
																	 Module.ModuleElement.ModuleID,
																	 Module.Fields["FK32913"].FieldEdits(),
																	 Module.Fields["FK32910"].FieldEdits(),
																	 Module.Fields["FK32911"].FieldEdits(),
																	 Module.Fields["FK32912"].FieldEdits());
		}
	}
}
