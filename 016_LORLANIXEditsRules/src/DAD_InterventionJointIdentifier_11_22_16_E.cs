/*
 * Runs edit "11 22 16E" with the same four field edits as edit "11 22 16D", calling
 * InterventionJointIdentifier_11_22_16_E on the fiscal year's edit-method object.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_InterventionJointIdentifier_11_22_16_E : cEdit
    {
        public DAD_InterventionJointIdentifier_11_22_16_E(IModule module, bool externalOccurrence) : base(module, "11 22 16E", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            // Unlike every other edit here, the version argument comes from the
            // PreventionToolVersion record setting instead of HSToolVersion.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
            .InterventionJointIdentifier_11_22_16_E(messages, occurrenceNumber, Module.ModuleElement.RecordElement[eRecordSettingKey.PreventionToolVersion],
            Module.Fields["FK11309"].FieldEdits(),
            Module.Fields["FK11311"].FieldEdits(),
            Module.Fields["FK11320"].FieldEdits(),
            Module.Fields["FK11331"].FieldEdits()
            );
        }
    }
}
