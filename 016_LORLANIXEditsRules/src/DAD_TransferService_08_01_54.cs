/*
 * Runs edit 08 01 54 by passing the admission category, the parsed institution type, all FK10903
 * values and the FK10306 value to the edit method for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// DAD Transfer Service Is Not Inconsistent With Transfer Date When Institution Created Is CIHI
    /// </summary>
    public class DAD_TransferService_08_01_54: cEdit
	{
        public DAD_TransferService_08_01_54(IModule module, bool externalOccurrence)
			: base(module, "08 01 54", externalOccurrence)
		{
		}

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
			// When this edit is flagged as an external occurrence, the caller's occurrence number
			// is replaced with 0 before it reaches the edit method. Otherwise it passes through
			// unchanged.
			if (ExternalOccurrence)
			{
				occurrenceNumber = 0;
			}

            // The institution type is read as a record setting and turned into an integer by
            // cCommonMethods.ParseInteger before the call.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .TransferService_08_01_54(messages, occurrenceNumber, Module.ModuleElement.RecordElement[eRecordSettingKey.DAD_ADMISSIONCATEGORY], cCommonMethods.ParseInteger(Module.ModuleElement.RecordElement[eRecordSettingKey.InstitutionType]), Module.Fields["FK10903"].FieldEdits(), Module.Fields["FK10306"].FieldEdit(1));
        }
    }
}
