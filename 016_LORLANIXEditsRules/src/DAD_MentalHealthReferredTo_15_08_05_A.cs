/*
 * Runs rule "15 08 05a" by passing both record status settings and field FK11608's FieldEdit(1)
 * result to the edit methods chosen by fiscal year.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    public class DAD_MentalHealthReferredTo_15_08_05_A : cEdit
    {
        public DAD_MentalHealthReferredTo_15_08_05_A(IModule module, bool externalOccurrence) : base(module, "15 08 05a", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Status values are read from record settings, not module fields. When Create yields
            // null, ?. short-circuits the call and its arguments.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MentalHealthReferredTo_15_08_05_A(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.MentalHealthStatus], Module.ModuleElement.RecordElement[eRecordSettingKey.NonMentalHealthStatus], Module.Fields["FK11608"].FieldEdit(1));
        }
    }
}
