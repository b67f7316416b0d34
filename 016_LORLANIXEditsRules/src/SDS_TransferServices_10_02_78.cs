/*
 * Runs edit "10 02 78" through the fiscal-year rule method. It passes the occurrence number, the
 * patient death indicator setting as stored, occurrence 1 of acute length of stay and every
 * transfer worksheet service occurrence.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    public class SDS_TransferServices_10_02_78 : cEdit
    {
        public SDS_TransferServices_10_02_78(IModule module, bool externalOccurrence)
            : base(module, "10 02 78", externalOccurrence)
        {
            
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The null-conditional call skips the check and adds no message when the factory
            // returns null for the record's fiscal year.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TransferServices_10_02_78(messages, occurrenceNumber, Module.ModuleElement.RecordElement[eRecordSettingKey.PATIENT_DEATH_INDICATOR], Module.Fields[FieldKeysSDS.AcuteLOS].FieldEdit(1),
                Module.Fields[FieldKeysSDS.TransferWorksheetService].FieldEdits());
        }
    }
}
