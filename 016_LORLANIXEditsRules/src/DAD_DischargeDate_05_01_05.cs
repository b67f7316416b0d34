/*
 * Runs edit 05 01 05 by reading five fields and passing them, in a fixed order, to the edit method
 * chosen for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// DAD Discharge Date Is Not BF Admission Date + 240 Days Unless Newborn Or Stillbirth
    /// </summary>
	public class DAD_DischargeDate_05_01_05: cEdit
	{
        public DAD_DischargeDate_05_01_05(IModule module, bool externalOccurrence = false)
			: base(module, "05 01 05", externalOccurrence)
		{
		}

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The argument order must match the edit method's parameters, and occurrenceNumber is
            // not passed on because each field is read with FieldEdit(1).
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .DischargeDate_05_01_05(messages, Module.Fields["FK10402"].FieldEdit(1), Module.Fields["FK10403"].FieldEdit(1), Module.Fields["FK10302"].FieldEdit(1), Module.Fields["FK10303"].FieldEdit(1), Module.Fields["FK10306"].FieldEdit(1));
        }
    }
}
