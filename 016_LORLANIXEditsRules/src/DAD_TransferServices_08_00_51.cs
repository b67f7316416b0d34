/*
 * Runs edit 08 00 51 by passing the admission category, all FK10903 values and the FieldEdit(1)
 * value of FK10903 to the edit method for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// DAD Transfer Episode Cannot Exist Without Transfer MIS In Prior Abstracts
    /// </summary>
	public class DAD_TransferServices_08_00_51: cEdit
	{
        public DAD_TransferServices_08_00_51(IModule module, bool externalOccurrence)
			: base(module, "08 00 51", externalOccurrence)
		{
		}

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // For an external occurrence the number is overwritten. For example, a call with 3
            // passes 0 to the edit method, while a non-external call with 3 passes 3.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            // The same field FK10903 is passed twice: once as its whole set of values and once as
            // FieldEdit(1).
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .TransferServices_08_00_51(messages, occurrenceNumber, Module.ModuleElement.RecordElement[eRecordSettingKey.DAD_ADMISSIONCATEGORY], Module.Fields["FK10903"].FieldEdits(), Module.Fields["FK10903"].FieldEdit(1));
        }
    }
}
