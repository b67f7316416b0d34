/*
 * Defines edits "20 10 05B" and "20 10 05C", which send identical arguments to the same-named
 * methods of the fiscal-year object from DAD_EditMethodFactory. Those arguments are the messages,
 * the occurrence index (0 for external occurrences), the record-type setting, and the edits of
 * FK12960 then FK12961.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class DAD_ProductNum_20_10_05_B : cEdit
	{
		public DAD_ProductNum_20_10_05_B(IModule module, bool externalOccurrence) : base(module, "20 10 05B", externalOccurrence)
		{
		}

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Example: with ExternalOccurrence true, Validate(5, m) forwards 0; with it false, it
            // forwards 5.
            if (this.ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?.ProductNum_20_10_05_B(messages, occurrenceNumber,
this.Module.ModuleElement.RecordElement[eRecordSettingKey.RecordTypePosition],
this.Module.Fields["FK12960"].FieldEdits(),
this.Module.Fields["FK12961"].FieldEdits());
        }

    }

	public class DAD_ProductNum_20_10_05_C : cEdit
	{
		public DAD_ProductNum_20_10_05_C(IModule module, bool externalOccurrence) : base(module, "20 10 05C", externalOccurrence)
		{
		}

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (this.ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            // Only the method name sets this call apart from the "20 10 05B" call above.
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?.ProductNum_20_10_05_C(messages, occurrenceNumber,
this.Module.ModuleElement.RecordElement[eRecordSettingKey.RecordTypePosition],
this.Module.Fields["FK12960"].FieldEdits(),
this.Module.Fields["FK12961"].FieldEdits());
        }

    }
}
