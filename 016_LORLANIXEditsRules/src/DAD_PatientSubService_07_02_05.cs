/*
 * Runs edit 07 02 05 by passing all values of FK10903, together with the caller's occurrence
 * number, to the edit method for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// DAD Patient Sub-Service Is Not Valid
    /// </summary>
	public class DAD_PatientSubService_07_02_05: cEdit
	{
        public DAD_PatientSubService_07_02_05(IModule module, bool externalOccurrence)
			: base(module, "07 02 05", externalOccurrence)
		{
		}

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // FieldEdits() supplies the field's collection of values, rather than the single value
            // FieldEdit(1) returns.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .PatientSubService_07_02_05(messages, occurrenceNumber, Module.Fields["FK10903"].FieldEdits());
        }
    }
}
