using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// DAD Institution For Continuing Care Or Alternative Health Care (MIS 19) Is Valid
    /// </summary>
	public class DAD_InstitutionTo_05_04_52: cEdit
	{
        /// <summary>
        /// Registers this rule under edit code "05 04 52", which validates the receiving
        /// institution field.
        /// </summary>
        public DAD_InstitutionTo_05_04_52(IModule module, bool externalOccurrence = false)
			: base(module, "05 04 52", externalOccurrence)
		{
		}

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The receiving institution and one first-occurrence field go to the year-specific
            // logic; a null factory result means nothing is reported.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .InstitutionTo_05_04_52(messages, Module.Fields["FK10404"].FieldEdit(1), Module.Fields["FK10014"].FieldEdit(1));
        }
    }
}
