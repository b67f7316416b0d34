/*
 * Runs the "11 11 16 NB" check by passing the occurrence number, FK20014 and six FK213xx fields to
 * the edit-method object chosen by fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class SDS_NB_Anaesthetist_11_11_16 : cEdit
    {
        public SDS_NB_Anaesthetist_11_11_16(IModule module, bool externalOccurrence) : base(module, "11 11 16 NB", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // With ExternalOccurrence set, the edit method receives 0 rather than the caller's
            // occurrence number.
            if (ExternalOccurrence)
                occurrenceNumber = 0;
            // The six FK213xx fields use FieldEdits() instead of FieldEdit(1), and they are passed
            // in a fixed positional order.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NB_Anaesthetist_11_11_16(messages, occurrenceNumber, Module.Fields["FK20014"].FieldEdit(1), Module.Fields["FK21304"].FieldEdits(), Module.Fields["FK21311"].FieldEdits(), Module.Fields["FK21320"].FieldEdits(), Module.Fields["FK21319"].FieldEdits(), Module.Fields["FK21309"].FieldEdits(), Module.Fields["FK21318"].FieldEdits());
        }
    }
}
