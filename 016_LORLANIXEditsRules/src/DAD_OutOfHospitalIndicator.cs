/*
 * Out-of-hospital indicator edits centred on the FK11320 field, each handing its check to the rule
 * set that DAD_EditMethodFactory.Create chooses by the record's fiscal year. 11 13 52 also sends
 * the record's SubmitProvince setting and sets the occurrence number to 0 for an external
 * occurrence. 11 13 51 pairs FK11320 with FK11321, and 11 13 05a and 11 13 05b both pair it with
 * FK11304. When Create returns null, none of the field lookups run and no message is added.
 */
using LORLANIX.ClassInterfaces;
namespace LORLANIX.EditsRules
{
    public class DAD_OutOfHospitalIndicator_11_13_52 : cEdit
    {
        public DAD_OutOfHospitalIndicator_11_13_52(IModule module, bool externalOccurrence)
            : base(module, "11 13 52", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // External occurrences reach the rule as occurrence 0; all others keep the number
            // Validate received.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            // The SubmitProvince value comes from the record element's indexer, not from
            // Module.Fields, and goes before the FK11320 collection.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.OutOfHospitalIndicator_11_13_52(
                    messages, occurrenceNumber, Module.ModuleElement.RecordElement[eRecordSettingKey.SubmitProvince],
                    Module.Fields["FK11320"].FieldEdits());
        }
    }

    public class DAD_OutOfHospitalIndicator_11_13_51 : cEdit
    {
        public DAD_OutOfHospitalIndicator_11_13_51(IModule module, bool externalOccurrence)
            : base(module, "11 13 51", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // FK11320 comes first and FK11321 second, with the occurrence number unchanged.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.OutOfHospitalIndicator_11_13_51(
                    messages, occurrenceNumber, Module.Fields["FK11320"].FieldEdits(),
                    Module.Fields["FK11321"].FieldEdits());
        }
    }

    public class DAD_OutOfHospitalIndicator_11_13_05_A : cEdit
    {
        public DAD_OutOfHospitalIndicator_11_13_05_A(IModule module, bool externalOccurrence)
            : base(module, "11 13 05a", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.OutOfHospitalIndicator_11_13_05_A(
                    messages, occurrenceNumber, Module.Fields["FK11320"].FieldEdits(),
                    Module.Fields["FK11304"].FieldEdits());
        }
    }

    public class DAD_OutOfHospitalIndicator_11_13_05_B : cEdit
    {
        public DAD_OutOfHospitalIndicator_11_13_05_B(IModule module, bool externalOccurrence)
            : base(module, "11 13 05b", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Same arguments as 11 13 05a, in the same order; only the rule method differs.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.OutOfHospitalIndicator_11_13_05_B(
                    messages, occurrenceNumber, Module.Fields["FK11320"].FieldEdits(),
                    Module.Fields["FK11304"].FieldEdits());
        }
    }
}
