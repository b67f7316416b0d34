using System;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// DAD Wait Time In ED To Left Without Being Treated Is Not Blank If Urgency Type Is Blank
    /// </summary>
	public class DAD_WaitTimeInED_04_15_55: cEdit
	{
        /// <summary>
        /// Registers this rule under edit code "04 15 55"; it reads the same four fields as rule
        /// "04 15 54".
        /// </summary>
        public DAD_WaitTimeInED_04_15_55(IModule module, bool externalOccurrence = false)
			: base(module, "04 15 55", externalOccurrence)
		{
		}

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Only the first occurrence of each field is checked. A null from the factory for the
            // fiscal year means nothing is checked.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .WaitTimeInED_04_15_55(messages, Module.Fields["FK10309"].FieldEdit(1), Module.Fields["FK10310"].FieldEdit(1), Module.Fields["FK10302"].FieldEdit(1), Module.Fields["FK10303"].FieldEdit(1));
        }
    }
}
