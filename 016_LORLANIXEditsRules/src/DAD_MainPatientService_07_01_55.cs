using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// DAD Main Patient Service Is Not Birthing (MT) And Not Family Birthing (FB) When Patient Is Newborn In ICU/SCN Or Has Maternal/Fetal Conditions And Institution Created Is CIHI
    /// </summary>
	
	public class DAD_MainPatientService_07_01_55: cEdit
	{
        /// <summary>
        /// Constructs the rule with the base class, which keeps the module and the
        /// external-occurrence flag for use when the rule runs.
        /// </summary>
        public DAD_MainPatientService_07_01_55(IModule module, bool externalOccurrence = false)
			: base(module, "07 01 55", externalOccurrence)
		{
		}

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Order is admission category setting, then service, then two other fields. A null
            // factory result means nothing is checked.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .MainPatientService_07_01_55(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.DAD_ADMISSIONCATEGORY], Module.Fields["FK10903"].FieldEdit(1), Module.Fields["FK10014"].FieldEdit(1), Module.Fields["FK10306"].FieldEdit(1));
        }
    }
}
