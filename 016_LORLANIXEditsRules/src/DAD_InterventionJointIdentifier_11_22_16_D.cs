/*
 * Runs edit "11 22 16D" by passing the messages, the occurrence number, the HSToolVersion setting
 * and the FK11309, FK11311, FK11320 and FK11331 field edits to
 * InterventionJointIdentifier_11_22_16_D on the fiscal year's edit-method object.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_InterventionJointIdentifier_11_22_16_D : cEdit
    {
        public DAD_InterventionJointIdentifier_11_22_16_D(IModule module, bool externalOccurrence) : base(module, "11 22 16D", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            // Nothing runs when the factory returns null.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
            .InterventionJointIdentifier_11_22_16_D(messages, occurrenceNumber, Module.ModuleElement.RecordElement[eRecordSettingKey.HSToolVersion],
            Module.Fields["FK11309"].FieldEdits(),
            Module.Fields["FK11311"].FieldEdits(),
            Module.Fields["FK11320"].FieldEdits(),
            Module.Fields["FK11331"].FieldEdits()
            );
        }
    }
}
