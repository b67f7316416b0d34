/*
 * Runs check "11 22 50ON" on the fiscal-year method object using named arguments, so each value is
 * bound to its parameter by name rather than by position. It reads ProvincialRecordTypePosition,
 * passed as cjrrFlag, instead of the RecordTypePosition setting the sibling edits use. The
 * occurrence index becomes 0 for external occurrences.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{

    public class DAD_ON_InterventionJointIdentifier_11_22_50 : cEdit
    {
        public DAD_ON_InterventionJointIdentifier_11_22_50(IModule module, bool externalOccurrence) : base(module, "11 22 50ON", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (this.ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }


            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?.ON_InterventionJointIdentifier_11_22_50(messages, occurrenceNumber: occurrenceNumber,
cjrrFlag: this.Module.ModuleElement.RecordElement[eRecordSettingKey.ProvincialRecordTypePosition],
institutionNumber: this.Module.Fields["FK10014"].FieldEdit(),
interventionCodes: this.Module.Fields["FK11309"].FieldEdits(),
interventionAttributeStatuses: this.Module.Fields["FK11311"].FieldEdits(),
oohIndicators: this.Module.Fields["FK11320"].FieldEdits(),
interventionJointIdentifiers: this.Module.Fields["FK11331"].FieldEdits());
        }
    }
}
