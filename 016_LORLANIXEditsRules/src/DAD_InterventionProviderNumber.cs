/*
 * Intervention provider number edits built on the FK11316 field. Each Validate asks
 * DAD_EditMethodFactory.Create for the rule set matching the record's fiscal year. If one is
 * returned, it calls the matching rule with messages, the unchanged occurrence number and the
 * field edit collections the rule needs; a null rule set means the edit adds nothing. 11 06 05
 * checks FK11316 alone, 11 06 16 adds FK11317, and 11 06 56 and 11 06 57 add FK11317 and FK11309.
 */
using LORLANIX.ClassInterfaces;
namespace LORLANIX.EditsRules
{
    public class DAD_InterventionProviderNumber_11_06_16 : cEdit
    {
        public DAD_InterventionProviderNumber_11_06_16(IModule module, bool externalOccurrence)
            : base(module, "11 06 16", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // FK11316 comes first and FK11317 second, matching the rule method's parameter order.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.InterventionProviderNumber_11_06_16(
                    messages, occurrenceNumber, Module.Fields["FK11316"].FieldEdits(), Module.Fields["FK11317"].FieldEdits());
        }
    }

    public class DAD_InterventionProviderNumber_11_06_05 : cEdit
    {
        public DAD_InterventionProviderNumber_11_06_05(IModule module, bool externalOccurrence)
            : base(module, "11 06 05", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Only the FK11316 collection is handed over, so this edit needs no other field of the
            // module.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.InterventionProviderNumber_11_06_05(
                    messages, occurrenceNumber, Module.Fields["FK11316"].FieldEdits());
        }
    }

    public class DAD_InterventionProviderNumber_11_06_56 : cEdit
    {
        public DAD_InterventionProviderNumber_11_06_56(IModule module, bool externalOccurrence)
            : base(module, "11 06 56", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // 11 06 56 and 11 06 57 hand over identical arguments in identical order; only the
            // rule method named differs.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.InterventionProviderNumber_11_06_56(
                    messages, occurrenceNumber, Module.Fields["FK11316"].FieldEdits(), Module.Fields["FK11317"].FieldEdits(),
                    Module.Fields["FK11309"].FieldEdits());
        }
    }

    public class DAD_InterventionProviderNumber_11_06_57 : cEdit
    {
        public DAD_InterventionProviderNumber_11_06_57(IModule module, bool externalOccurrence)
            : base(module, "11 06 57", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.InterventionProviderNumber_11_06_57(
                    messages, occurrenceNumber, Module.Fields["FK11316"].FieldEdits(), Module.Fields["FK11317"].FieldEdits(),
                    Module.Fields["FK11309"].FieldEdits());
        }
    }
}
