/*
 * For the current NACRS3 module only, gives the fiscal-year edit method the occurrence number,
 * module ID, role ID and every occurrence of FK32960 for product number check J100105.
 */
using System;
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
	public class NACRS_ProductNum_J100105 : cEdit {
		public NACRS_ProductNum_J100105(IModule module, Boolean externalOccurrence) : base(module, "J100105", externalOccurrence) { }
		public override void Validate(Int32 occurrenceNumber, IMessages messages) {
			// Any other module returns at once, before the factory is consulted.
			if (Module.ModuleElement.ModuleID != eModuleID.CurrentNACRS3)
				return;

			if (ExternalOccurrence)
				occurrenceNumber = 0;

			var editMethod = NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

			editMethod?.ProductNum_J100105(messages,
																		 occurrenceNumber,
																		 Module.ModuleElement.ModuleID,
																		 Module.ModuleElement.RecordElement[eRecordSettingKey.RoleID],
																		 Module.Fields["FK32960"].FieldEdits());
		}
	}
}
