/*
 * Runs edit 10 01 08. It passes the record's AgeYears setting and all FK11103 field edits to the
 * fiscal-year edit methods. When the edit is external, it replaces the occurrence number with 0
 * first.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_DiagnosisPrefix_10_01_08 : cEdit
    {
        public DAD_DiagnosisPrefix_10_01_08(IModule module, bool externalOccurrence) : base(module, "10 01 08", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The reset only changes the local copy of occurrenceNumber. It has to happen before
            // the call below, which reads it.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0; // Mark it as extended occurrence, i.e. you see it only once no matter the quantity 
            }

            // AgeYears comes from the record settings, not from a module field.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisPrefix_10_01_08(messages, occurrenceNumber,
       Module.ModuleElement.RecordElement[ClassInterfaces.eRecordSettingKey.AgeYears],
                   Module.Fields["FK11103"].FieldEdits()
                   );
        }
    }
}
