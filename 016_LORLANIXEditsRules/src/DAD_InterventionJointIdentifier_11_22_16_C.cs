/*
 * Runs edit "11 22 16C" with the same inputs and argument order as edit "11 22 16B", calling
 * InterventionJointIdentifier_11_22_16_C on the edit-method object chosen for the record's fiscal
 * year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_InterventionJointIdentifier_11_22_16_C : cEdit
    {
        public DAD_InterventionJointIdentifier_11_22_16_C(IModule module, bool externalOccurrence) : base(module, "11 22 16C", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            // When the factory returns null, ?. leaves the edit unrun rather than throwing on the
            // null result.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
            .InterventionJointIdentifier_11_22_16_C(messages, occurrenceNumber, Module.ModuleElement.RecordElement[eRecordSettingKey.HSToolVersion],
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
