/*
 * Registers seven checks that all read the FK20305 value. Each check is tied to a code such as "04
 * 05 51", which it hands to the cEdit base. Every Validate gets the method set for the record's
 * fiscal year from DAD_EditMethodFactory.Create. Because the call is null-conditional, a year for
 * which the factory returns null runs no check and adds nothing to messages. The rule itself lives
 * in the matching factory method, and these classes only pick which values to read and in what
 * argument order. The classes share no state, so they can run in any order.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
namespace LORLANIX.EditsRules
{
    public class SDS_AdmissionCategory_04_05_51 : cEdit
    {
        public SDS_AdmissionCategory_04_05_51(IModule module, bool externalOccurrence)
            : base(module, "04 05 51", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // FK20305 goes first and FK20308 second; swapping them would feed each value into the
            // other's parameter on the factory method.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AdmissionCategory_04_05_51(messages, Module.Fields["FK20305"].FieldEdit(1), Module.Fields["FK20308"].FieldEdit(1));
        }
    }

    public class SDS_AdmissionCategory_04_05_16 : cEdit
    {
        public SDS_AdmissionCategory_04_05_16(IModule module, bool externalOccurrence)
            : base(module, "04 05 16", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AdmissionCategory_04_05_16(messages, Module.Fields["FK20305"].FieldEdit(1));
        }
    }

    public class SDS_AdmissionCategory_04_05_05_A : cEdit
    {
        public SDS_AdmissionCategory_04_05_05_A(IModule module, bool externalOccurrence)
            : base(module, "04 05 05a", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The KS record setting is passed as read, ahead of the field value, whereas 04 05 52
            // converts its record setting to an integer first.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AdmissionCategory_04_05_05_A(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.KS], Module.Fields["FK20305"].FieldEdit(1));
        }
    }

    public class SDS_AdmissionCategory_04_05_05_B : cEdit
    {
        public SDS_AdmissionCategory_04_05_05_B(IModule module, bool externalOccurrence)
            : base(module, "04 05 05b", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AdmissionCategory_04_05_05_B(messages, Module.Fields["FK20305"].FieldEdit(1));
        }
    }

    public class SDS_AdmissionCategory_S : cEdit
    {
        public SDS_AdmissionCategory_S(IModule module, bool externalOccurrence)
            : base(module, "AdmissionCategory_S", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // AdmissionCategory_S and AdmissionCategory_N read the same two fields in the same
            // order. They differ only in the factory method they call and in the code given to the
            // base, which here is the class's own name rather than an edit number.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AdmissionCategory_S(messages, Module.Fields["FK20305"].FieldEdit(1), Module.Fields["FK20306"].FieldEdit(1));
        }
    }

    public class SDS_AdmissionCategory_N : cEdit
    {
        public SDS_AdmissionCategory_N(IModule module, bool externalOccurrence)
            : base(module, "AdmissionCategory_N", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AdmissionCategory_N(messages, Module.Fields["FK20305"].FieldEdit(1), Module.Fields["FK20306"].FieldEdit(1));
        }
    }

    public class SDS_AdmissionCategory_04_05_52 : cEdit
    {
        public SDS_AdmissionCategory_04_05_52(IModule module, bool externalOccurrence)
            : base(module, "04 05 52", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The AB record setting goes through cCommonMethods.ParseInteger before the call, so
            // the factory method receives a number rather than the raw setting. That number is
            // placed before the FK20305 value.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AdmissionCategory_04_05_52(messages, cCommonMethods.ParseInteger(Module.ModuleElement.RecordElement[eRecordSettingKey.AB]), Module.Fields["FK20305"].FieldEdit(1));
        }
    }
}
