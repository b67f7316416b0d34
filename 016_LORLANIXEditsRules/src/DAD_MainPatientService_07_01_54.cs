using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// DAD Main Patient Service Is Not Inconsistent With The Date Being Transferred/discharged When Institution Created Is CIHI
    /// </summary>
	
	public class DAD_MainPatientService_07_01_54: cEdit
	{
        /// <summary>
        /// Registers this rule under edit code "07 01 54", which uses record settings as well as
        /// fields.
        /// </summary>
        public DAD_MainPatientService_07_01_54(IModule module, bool externalOccurrence = false)
			: base(module, "07 01 54", externalOccurrence)
		{
		}

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The institution type setting is parsed to an integer before the call; what a blank
            // or non-numeric setting becomes depends on ParseInteger. The admission category is
            // passed as read.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .MainPatientService_07_01_54(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.DAD_ADMISSIONCATEGORY], cCommonMethods.ParseInteger(Module.ModuleElement.RecordElement[eRecordSettingKey.InstitutionType]), Module.Fields["FK10903"].FieldEdit(1), Module.Fields["FK10014"].FieldEdit(1), Module.Fields["FK10306"].FieldEdit(1));
        }
    }
}
