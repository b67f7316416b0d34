/*
 * Runs edit "20 00 05A" by passing the messages, the occurrence number and the FK11309, FK11331
 * and FK11332 field edits to RevisionReasonIntervJointIdentifier_20_00_05_A on the fiscal year's
 * edit-method object.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_RevisionReasonIntervJointIdentifier_20_00_05_A : cEdit
    {
        public DAD_RevisionReasonIntervJointIdentifier_20_00_05_A(IModule module, bool externalOccurrence) : base(module, "20 00 05A", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            // No tool-version record setting is read or passed for this edit.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
            .RevisionReasonIntervJointIdentifier_20_00_05_A(messages, occurrenceNumber,
            Module.Fields["FK11309"].FieldEdits(),
            Module.Fields["FK11331"].FieldEdits(),
            Module.Fields["FK11332"].FieldEdits()
            );
        }
    }
}
