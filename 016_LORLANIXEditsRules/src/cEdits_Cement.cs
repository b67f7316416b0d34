/*
 * Defines three edits, "20 05 05B", "20 05 05C" and "20 06 05B", that share one shape. Validate
 * zeroes the occurrence index when ExternalOccurrence is set and asks DAD_EditMethodFactory for
 * the record's fiscal-year method object. If one comes back, it calls the method named after the
 * class with the record-type setting and the edits of FK12908 and FK12909.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_CementProductNum_20_05_05_B : cEdit
    {
        public DAD_CementProductNum_20_05_05_B(IModule module, bool externalOccurrence) : base(module, "20 05 05B", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Example: Validate(2, messages) passes 2 onward for an internal occurrence but 0 when
            // ExternalOccurrence is true.
            if (this.ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            // When Create returns null, the ?. operator skips the whole call, including the field
            // lookups in its arguments, so this edit adds no message for that fiscal year.
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?.CementProductNum_20_05_05_B(messages, occurrenceNumber,
this.Module.ModuleElement.RecordElement[eRecordSettingKey.RecordTypePosition],
this.Module.Fields["FK12908"].FieldEdits(),
this.Module.Fields["FK12909"].FieldEdits());
        }

    }

	public class DAD_CementProductNum_20_05_05_C : cEdit
	{
		public DAD_CementProductNum_20_05_05_C(IModule module, bool externalOccurrence) : base(module, "20 05 05C", externalOccurrence)
		{
		}

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (this.ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?.CementProductNum_20_05_05_C(messages, occurrenceNumber,
this.Module.ModuleElement.RecordElement[eRecordSettingKey.RecordTypePosition],
this.Module.Fields["FK12908"].FieldEdits(),
this.Module.Fields["FK12909"].FieldEdits());
        }
    }

	public class DAD_CementLotNum_20_06_05_B : cEdit
	{
		public DAD_CementLotNum_20_06_05_B(IModule module, bool externalOccurrence) : base(module, "20 06 05B", externalOccurrence)
		{
		}

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (this.ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?.CementLotNum_20_06_05_B(messages, occurrenceNumber,
this.Module.ModuleElement.RecordElement[eRecordSettingKey.RecordTypePosition],
this.Module.Fields["FK12908"].FieldEdits(),
this.Module.Fields["FK12909"].FieldEdits());
        }

    }
}
