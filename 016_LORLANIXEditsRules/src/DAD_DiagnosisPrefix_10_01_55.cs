/*
 * Runs edit 10 01 55. It passes the record's AgeYears and the full edit lists of FK11103, FK11104,
 * FK11105, FK11314, FK11320, FK11309 and FK11304 to the edit methods for the record's fiscal year.
 * An external edit reports with occurrence number 0.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_DiagnosisPrefix_10_01_55 : cEdit
    {
        public DAD_DiagnosisPrefix_10_01_55(IModule module, bool externalOccurrence) : base(module, "10 01 55", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {

            // This only changes the local parameter value. The caller's occurrence number stays as
            // it was.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0; // Mark it as extended occurrence, i.e. you see it only once no matter the quantity 
            }

            // The order of the seven field lists is positional, so changing it changes which value
            // each parameter receives. A null factory result skips all lookups.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisPrefix_10_01_55(messages, occurrenceNumber,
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
