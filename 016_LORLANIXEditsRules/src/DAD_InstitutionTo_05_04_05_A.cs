using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// DAD Reporting Institution Is Not Blank When Discharge Disposition Is Another Hospital or Discharge Institution
    /// </summary>
	public class DAD_InstitutionTo_05_04_05_A: cEdit
	{
        /// <summary>
        /// Registers this rule under edit code "05 04 05a". The lowercase suffix separates it from
        /// "05 04 05b".
        /// </summary>
        public DAD_InstitutionTo_05_04_05_A(IModule module, bool externalOccurrence = false)
			: base(module, "05 04 05a", externalOccurrence)
		{
		}

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The reporting institution comes from record settings, not from a field, so it
            // reflects the record rather than what was entered in the abstract.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .InstitutionTo_05_04_05_A(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.DAD_REPORTINGINSTITUTION], Module.Fields["FK10404"].FieldEdit(1), Module.Fields["FK10405"].FieldEdit(1));
        }
    }
}
