/*
 * Runs edit "10 01 53" through the fiscal-year rule method. It passes the occurrence number and
 * all occurrences of the fields keyed FK21103 and FK21105, and does nothing when the factory
 * returns null.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    public class SDS_DiagnosisPrefix_10_01_53 : cEdit
    {
        public SDS_DiagnosisPrefix_10_01_53(IModule module, bool externalOccurrence)
            : base(module, "10 01 53", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisPrefix_10_01_53(messages, occurrenceNumber, Module.Fields["FK21103"].FieldEdits(),
                Module.Fields["FK21105"].FieldEdits());

        }
    }

}
