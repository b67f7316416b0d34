/*
 * Runs edit "20 00 05B" by passing the messages, the occurrence number and the FK11309, FK11320,
 * FK11331 and FK11332 field edits to RevisionReasonIntervJointIdentifier_20_00_05_B on the fiscal
 * year's edit-method object.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_RevisionReasonIntervJointIdentifier_20_00_05_B : cEdit
    {
        public DAD_RevisionReasonIntervJointIdentifier_20_00_05_B(IModule module, bool externalOccurrence) : base(module, "20 00 05B", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            // FK11320 sits between FK11309 and FK11331 here, and as with edit "20 00 05A", no tool
            // version is passed.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
            .RevisionReasonIntervJointIdentifier_20_00_05_B(messages, occurrenceNumber,
            Module.Fields["FK11309"].FieldEdits(),
            Module.Fields["FK11320"].FieldEdits(),
            Module.Fields["FK11331"].FieldEdits(),
            Module.Fields["FK11332"].FieldEdits()
            );
        }
    }
}
