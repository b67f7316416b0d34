/*
 * Five checks on the FK20108 value, each bound to a "03 06" code and run through the method set
 * DAD_EditMethodFactory gives for the record's fiscal year. A null method set means the check is
 * skipped. 03 06 05a reads FK20108 alone. 05b and 05c put the Ministry record setting in front and
 * FK20107 after it. 03 06 16 and 05d pair FK20108 with FK20305.
 */
using LORLANIX.ClassInterfaces;
namespace LORLANIX.EditsRules
{
    public class SDS_ResponsibilityForPayment_03_06_05_A : cEdit
    {
        public SDS_ResponsibilityForPayment_03_06_05_A(IModule module, bool externalOccurrence)
            : base(module, "03 06 05a", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // This is the only check here that reads no second value, so its rule sees FK20108 on
            // its own.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ResponsibilityForPayment_03_06_05_A(messages, Module.Fields["FK20108"].FieldEdit(1));
        }
    }

    /// <summary>
    /// Passes the record's submitting province (SDS_SetProvinceCode) along with FK20108 and FK20107.
    /// </summary>
    public class SDS_ResponsibilityForPayment_03_06_05_B : cEdit
    {
        public SDS_ResponsibilityForPayment_03_06_05_B(IModule module, bool externalOccurrence)
            : base(module, "03 06 05b", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ResponsibilityForPayment_03_06_05_B(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.Ministry], Module.Fields["FK20108"].FieldEdit(1), Module.Fields["FK20107"].FieldEdit(1));
        }
    }

    public class SDS_ResponsibilityForPayment_03_06_05_C : cEdit
    {
        public SDS_ResponsibilityForPayment_03_06_05_C(IModule module, bool externalOccurrence)
            : base(module, "03 06 05c", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // 05c passes exactly what 05b does, in the same order, so the two are told apart only
            // by the factory method called and their base codes.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ResponsibilityForPayment_03_06_05_C(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.Ministry], Module.Fields["FK20108"].FieldEdit(1), Module.Fields["FK20107"].FieldEdit(1));
        }
    }

    public class SDS_ResponsibilityForPayment_03_06_16 : cEdit
    {
        public SDS_ResponsibilityForPayment_03_06_16(IModule module, bool externalOccurrence)
            : base(module, "03 06 16", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // 03 06 16 and 03 06 05d share their arguments too: FK20108 then FK20305, the field
            // the admission-category checks examine.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ResponsibilityForPayment_03_06_16(messages, Module.Fields["FK20108"].FieldEdit(1), Module.Fields["FK20305"].FieldEdit(1));
        }
    }

    public class SDS_ResponsibilityForPayment_03_06_05_D : cEdit
    {
        public SDS_ResponsibilityForPayment_03_06_05_D(IModule module, bool externalOccurrence)
            : base(module, "03 06 05d", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ResponsibilityForPayment_03_06_05_D(messages, Module.Fields["FK20108"].FieldEdit(1), Module.Fields["FK20305"].FieldEdit(1));
        }
    }
}
