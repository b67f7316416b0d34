/*
 * Runs edit 10 01 54. It gathers the record's AgeYears setting and the full edit lists of seven
 * fields, FK11103, FK11104, FK11105, FK11314, FK11320, FK11309 and FK11304, and passes them to the
 * fiscal-year edit methods. When the edit is external, the occurrence number is set to 0 first.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_DiagnosisPrefix_10_01_54 : cEdit
    {
        public DAD_DiagnosisPrefix_10_01_54(IModule module, bool externalOccurrence) : base(module, "10 01 54", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The zeroing must happen before the call, since occurrenceNumber is read when the
            // arguments are built.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0; // Mark it as extended occurrence, i.e. you see it only once no matter the quantity 
            }

            // The arguments are positional, so their order here must match the method's parameter
            // list. If Create returns null, none of the eight values is read.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisPrefix_10_01_54(messages, occurrenceNumber,
             Module.ModuleElement.RecordElement[ClassInterfaces.eRecordSettingKey.AgeYears],
             Module.Fields["FK11103"].FieldEdits(),
                         Module.Fields["FK11104"].FieldEdits(),
                         Module.Fields["FK11105"].FieldEdits(),
             Module.Fields["FK11314"].FieldEdits(),
             Module.Fields["FK11320"].FieldEdits(),
             Module.Fields["FK11309"].FieldEdits(),
             Module.Fields["FK11304"].FieldEdits()
             );
        }
    }
}
