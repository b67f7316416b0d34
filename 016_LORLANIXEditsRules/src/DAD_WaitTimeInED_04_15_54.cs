using System;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// DAD Wait Time In ED Is Not Blank If Urgency Type Is Blank
    /// </summary>
	public class DAD_WaitTimeInED_04_15_54: cEdit
	{
        /// <summary>
        /// Registers this rule under edit code "04 15 54"; the base class keeps the module and the
        /// external-occurrence flag for use when the rule runs.
        /// </summary>
        public DAD_WaitTimeInED_04_15_54(IModule module, bool externalOccurrence = false)
			: base(module, "04 15 54", externalOccurrence)
		{
		}

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The factory picks logic by the record's fiscal year; when it returns null, the call
            // is skipped and no message is reported.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .WaitTimeInED_04_15_54(messages, Module.Fields["FK10309"].FieldEdit(1), Module.Fields["FK10310"].FieldEdit(1), Module.Fields["FK10302"].FieldEdit(1), Module.Fields["FK10303"].FieldEdit(1));
        }
    }
}
