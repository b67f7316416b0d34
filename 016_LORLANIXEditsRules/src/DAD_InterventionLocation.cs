/*
 * Intervention location edits on the FK11314 field. Each hands its check to the rule set from
 * DAD_EditMethodFactory.Create for the record's fiscal year and passes the occurrence number
 * unchanged. 11 10 05a pairs FK11314 with FK11304, 11 10 05b checks FK11314 alone, and 11 10 16
 * gives the rule five collections at once.
 */
using LORLANIX.ClassInterfaces;
namespace LORLANIX.EditsRules
{
    public class DAD_InterventionLocation_11_10_05_A : cEdit
    {
        public DAD_InterventionLocation_11_10_05_A(IModule module, bool externalOccurrence)
            : base(module, "11 10 05a", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // FK11314 comes first and FK11304 second, matching the rule method's parameter order.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.InterventionLocation_11_10_05_A(
                    messages, occurrenceNumber, Module.Fields["FK11314"].FieldEdits(),
                    Module.Fields["FK11304"].FieldEdits());
        }
    }

    public class DAD_InterventionLocation_11_10_05_B : cEdit
    {
        public DAD_InterventionLocation_11_10_05_B(IModule module, bool externalOccurrence)
            : base(module, "11 10 05b", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.InterventionLocation_11_10_05_B(
                    messages, occurrenceNumber, Module.Fields["FK11314"].FieldEdits());
        }
    }

    public class DAD_InterventionLocation_11_10_16 : cEdit
    {
        public DAD_InterventionLocation_11_10_16(IModule module, bool externalOccurrence)
            : base(module, "11 10 16", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The argument order is FK11314, FK11311, FK11309, FK11320, FK11304; the rule reads
            // them by position, so reordering the lookups changes which field each parameter sees.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.InterventionLocation_11_10_16(
                    messages, occurrenceNumber, Module.Fields["FK11314"].FieldEdits(), Module.Fields["FK11311"].FieldEdits(),
                    Module.Fields["FK11309"].FieldEdits(), Module.Fields["FK11320"].FieldEdits(), Module.Fields["FK11304"].FieldEdits());
        }
    }
}
