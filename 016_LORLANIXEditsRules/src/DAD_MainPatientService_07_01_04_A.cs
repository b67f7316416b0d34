using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// DAD Main Patient Service Is Not Blank If Admission Category Is Nursing Home And Institution Created Is CIHI
    /// </summary>
	public class DAD_MainPatientService_07_01_04_A: cEdit
	{
        /// <summary>
        /// Registers this rule under edit code "07 01 04a", which uses the admission category from
        /// the record settings.
        /// </summary>
        public DAD_MainPatientService_07_01_04_A(IModule module, bool externalOccurrence)
			: base(module, "07 01 04a", externalOccurrence)
		{
		}

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The admission category comes from record settings, not from a field, so changing the
            // field values in the abstract alone will not change this input.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .MainPatientService_07_01_04_A(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.DAD_ADMISSIONCATEGORY], Module.Fields["FK10903"].FieldEdit(1));
        }
    }
}
