/*
 * Runs edit 05 04 21 by passing the value FieldEdit(1) returns for FK10404 to the edit method that
 * the factory selects from the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// DAD Instution ToDischarge Institution Is Inconsistent With Discharge Disposition
    /// </summary>
	public class DAD_InstitutionTo_05_04_21: cEdit
	{
        public DAD_InstitutionTo_05_04_21(IModule module, bool externalOccurrence = false)
			: base(module, "05 04 21", externalOccurrence)
		{
		}

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Only this one field is passed, and occurrenceNumber is not passed on, so the result
            // does not depend on which occurrence is being validated.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .InstitutionTo_05_04_21(messages, Module.Fields["FK10404"].FieldEdit(1));
        }
    }
}
