using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// DAD Main Patient Service Is Blank If Admission Category Is Nursing Home And Institution Created Is CIHI And Institution Is Nursing Home
    /// </summary>
	public class DAD_MainPatientService_07_01_04_B: cEdit
	{
        /// <summary>
        /// Registers this rule under edit code "07 01 04b", the counterpart of "07 01 04a" with one
        /// extra field.
        /// </summary>
        public DAD_MainPatientService_07_01_04_B(IModule module, bool externalOccurrence)
			: base(module, "07 01 04b", externalOccurrence)
		{
		}

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Argument order is admission category setting, then service, then the extra field.
            // Reordering them would feed the wrong values to the comparisons without any error.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .MainPatientService_07_01_04_B(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.DAD_ADMISSIONCATEGORY], Module.Fields["FK10903"].FieldEdit(1), Module.Fields["FK10014"].FieldEdit(1));
        }
    }
}
