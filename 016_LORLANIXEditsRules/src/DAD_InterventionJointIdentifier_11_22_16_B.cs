/*
 * Runs edit "11 22 16B" by passing the messages, the occurrence number, the HSToolVersion setting
 * and six field edits to InterventionJointIdentifier_11_22_16_B on the fiscal year's edit-method
 * object, in the order FK11309, FK11311, FK11320, FK11332, FK12904, FK11331.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_InterventionJointIdentifier_11_22_16_B : cEdit
    {
        public DAD_InterventionJointIdentifier_11_22_16_B(IModule module, bool externalOccurrence) : base(module, "11 22 16B", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
            {
                // The zeroing changes only the local copy that is handed to the edit method.
                occurrenceNumber = 0;
            }

            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
            .InterventionJointIdentifier_11_22_16_B(messages, occurrenceNumber, Module.ModuleElement.RecordElement[eRecordSettingKey.HSToolVersion],
            Module.Fields["FK11309"].FieldEdits(),
            Module.Fields["FK11311"].FieldEdits(),
            Module.Fields["FK11320"].FieldEdits(),
            Module.Fields["FK11332"].FieldEdits(),
            Module.Fields["FK12904"].FieldEdits(),
            Module.Fields["FK11331"].FieldEdits()
            );
        }
    }
}
