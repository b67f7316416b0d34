/*
 * Runs edit 05 04 50 by combining a record-level setting, the reporting institution, with fields
 * FK10404 and FK10405, and handing them to the edit method for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// DAD Institution To (Discharge Institution or Postal Code) Is Blank
    /// </summary>
	public class DAD_InstitutionTo_05_04_50: cEdit
	{
        public DAD_InstitutionTo_05_04_50(IModule module, bool externalOccurrence = false)
			: base(module, "05 04 50", externalOccurrence)
		{
		}

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The reporting institution is read from the record element's settings by key, not
            // from Module.Fields like the other two arguments.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .InstitutionTo_05_04_50(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.DAD_REPORTINGINSTITUTION], Module.Fields["FK10404"].FieldEdit(1), Module.Fields["FK10405"].FieldEdit(1));
        }
    }
}
