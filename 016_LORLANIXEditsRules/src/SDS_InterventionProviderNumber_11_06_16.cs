/*
 * Runs edit 11 06 16 on every occurrence of fields FK21316 and FK21317, read through the module's
 * Fields by key.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class SDS_InterventionProviderNumber_11_06_16 : cEdit
    {
        public SDS_InterventionProviderNumber_11_06_16(IModule module, bool externalOccurrence) :
            base(module, "11 06 16", externalOccurrence) 
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Create picks the implementation by fiscal year; a null result skips the check and
            // adds no message.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.InterventionProviderNumber_11_06_16(
                messages, 
                occurrenceNumber, 
                Module.Fields["FK21316"].FieldEdits(),
                Module.Fields["FK21317"].FieldEdits());
        }
    }
}
