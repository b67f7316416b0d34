/*
 * Defines two edits, "20 09 05" and "20 09 16". Each zeroes the occurrence index for external
 * occurrences, then calls the same-named method on the fiscal-year object from
 * DAD_EditMethodFactory with the record-type setting and field edits.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	/// <summary>
	/// The "20 09 05" edit passes just FK12959.
	/// </summary>
	public class DAD_ManufacturerOther_20_09_05 : cEdit
	{
		public DAD_ManufacturerOther_20_09_05(IModule module, bool externalOccurrence) : base(module, "20 09 05", externalOccurrence)
		{
		}

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (this.ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?.ManufacturerOther_20_09_05(messages, occurrenceNumber,
this.Module.ModuleElement.RecordElement[eRecordSettingKey.RecordTypePosition],
this.Module.Fields["FK12959"].FieldEdits());
        }
    }

	public class DAD_ManufacturerOther_20_09_16 : cEdit
	{
		public DAD_ManufacturerOther_20_09_16(IModule module, bool externalOccurrence) : base(module, "20 09 16", externalOccurrence)
		{
		}

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (this.ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            // The "20 09 16" edit passes FK12958 before FK12959; swapping them would hand each
            // list to the other parameter.
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?.ManufacturerOther_20_09_16(messages, occurrenceNumber,
this.Module.ModuleElement.RecordElement[eRecordSettingKey.RecordTypePosition],
this.Module.Fields["FK12958"].FieldEdits(),
this.Module.Fields["FK12959"].FieldEdits());
        }
    }
}
