/*
 * Four checks led by the FK20109 value, each bound to a code under "03 08". They run through the
 * fiscal-year method set from DAD_EditMethodFactory and are skipped when that set is null. 03 08
 * 01 checks FK20109 alone. The others also pass FK20302, and 03 08 54 places FK20306 between the
 * two.
 */
using LORLANIX.ClassInterfaces;
namespace LORLANIX.EditsRules
{
    public class SDS_BirthDate_03_08_01 : cEdit
    {
        public SDS_BirthDate_03_08_01(IModule module, bool externalOccurrence)
            : base(module, "03 08 01", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.BirthDate_03_08_01(messages, Module.Fields["FK20109"].FieldEdit(1));
        }
    }

    public class SDS_BirthDate_03_08_54 : cEdit
    {
        public SDS_BirthDate_03_08_54(IModule module, bool externalOccurrence)
            : base(module, "03 08 54", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The order here is FK20109, FK20306, FK20302, unlike admit-date check 04 01 54, which
            // passes FK20302, FK20109, FK20306.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.BirthDate_03_08_54(messages, Module.Fields["FK20109"].FieldEdit(1), Module.Fields["FK20306"].FieldEdit(1), Module.Fields["FK20302"].FieldEdit(1));
        }
    }

    public class SDS_BirthDate_03_08_53 : cEdit
    {
        public SDS_BirthDate_03_08_53(IModule module, bool externalOccurrence)
            : base(module, "03 08 53", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // 03 08 53 and 03 08 19 pass identical arguments; only the factory method called and
            // the base code differ.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.BirthDate_03_08_53(messages, Module.Fields["FK20109"].FieldEdit(1), Module.Fields["FK20302"].FieldEdit(1));
        }
    }

    public class SDS_BirthDate_03_08_19 : cEdit
    {
        public SDS_BirthDate_03_08_19(IModule module, bool externalOccurrence)
            : base(module, "03 08 19", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.BirthDate_03_08_19(messages, Module.Fields["FK20109"].FieldEdit(1), Module.Fields["FK20302"].FieldEdit(1));
        }
    }
}
