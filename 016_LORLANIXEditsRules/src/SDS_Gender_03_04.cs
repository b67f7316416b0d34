/*
 * Three checks on the FK20106 value, tied to codes under "03 04" and routed through the method set
 * DAD_EditMethodFactory returns for the record's fiscal year. No check runs when that set is null.
 * 03 04 05a reads FK20106 alone, while 03 04 51 and 03 04 05b both pass FK20106 and then FK20306.
 */
using LORLANIX.ClassInterfaces;
namespace LORLANIX.EditsRules
{
    public class SDS_Gender_03_04_05_A : cEdit
    {
        public SDS_Gender_03_04_05_A(IModule module, bool externalOccurrence)
            : base(module, "03 04 05a", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.Gender_03_04_05_A(messages, Module.Fields["FK20106"].FieldEdit(1));
        }
    }

    public class SDS_Gender_03_04_51 : cEdit
    {
        public SDS_Gender_03_04_51(IModule module, bool externalOccurrence)
            : base(module, "03 04 51", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // 03 04 51 and 03 04 05b read identical fields in identical order; only the factory
            // method called and the base code tell them apart.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.Gender_03_04_51(messages, Module.Fields["FK20106"].FieldEdit(1), Module.Fields["FK20306"].FieldEdit(1));
        }
    }

    public class SDS_Gender_03_04_05_B : cEdit
    {
        public SDS_Gender_03_04_05_B(IModule module, bool externalOccurrence)
            : base(module, "03 04 05b", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.Gender_03_04_05_B(messages, Module.Fields["FK20106"].FieldEdit(1), Module.Fields["FK20306"].FieldEdit(1));
        }
    }
}
