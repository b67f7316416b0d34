/*
 * Five checks centred on the FK20302 value, each tied to a code under "04 01". Every Validate asks
 * DAD_EditMethodFactory for the method set of the record's fiscal year and skips the check when
 * none is returned. Three of them pass FK20302 alone. 04 01 53 adds FK20109, and 04 01 54 adds
 * FK20109 and FK20306, so the cross-field rules are decided in the factory methods, not here.
 */
using LORLANIX.ClassInterfaces;
namespace LORLANIX.EditsRules
{
    public class SDS_AdmitDate_04_01_16 : cEdit
    {
        public SDS_AdmitDate_04_01_16(IModule module, bool externalOccurrence)
            : base(module, "04 01 16", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AdmitDate_04_01_16(messages, Module.Fields["FK20302"].FieldEdit(1));
        }
    }

    public class SDS_AdmitDate_04_01_01 : cEdit
    {
        public SDS_AdmitDate_04_01_01(IModule module, bool externalOccurrence)
            : base(module, "04 01 01", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AdmitDate_04_01_01(messages, Module.Fields["FK20302"].FieldEdit(1));
        }
    }

    public class SDS_AdmitDate_04_01_19 : cEdit
    {
        public SDS_AdmitDate_04_01_19(IModule module, bool externalOccurrence)
            : base(module, "04 01 19", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AdmitDate_04_01_19(messages, Module.Fields["FK20302"].FieldEdit(1));
        }
    }

    public class SDS_AdmitDate_04_01_53 : cEdit
    {
        public SDS_AdmitDate_04_01_53(IModule module, bool externalOccurrence)
            : base(module, "04 01 53", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // FK20302 comes before FK20109 here, the reverse of the birth-date checks, which pass
            // FK20109 first. Argument order must follow each factory method's own parameter list.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AdmitDate_04_01_53(messages, Module.Fields["FK20302"].FieldEdit(1), Module.Fields["FK20109"].FieldEdit(1));
        }
    }

    public class SDS_AdmitDate_04_01_54 : cEdit
    {
        public SDS_AdmitDate_04_01_54(IModule module, bool externalOccurrence)
            : base(module, "04 01 54", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Same leading pair as 04 01 53, with FK20306 added as the third argument.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AdmitDate_04_01_54(messages, Module.Fields["FK20302"].FieldEdit(1), Module.Fields["FK20109"].FieldEdit(1), Module.Fields["FK20306"].FieldEdit(1));
        }
    }
}
