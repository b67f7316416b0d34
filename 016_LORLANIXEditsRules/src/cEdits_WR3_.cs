/*
 * Defines three edits whose rule codes are descriptive strings equal to their method names rather
 * than numeric codes. Each zeroes the occurrence index for external occurrences and gets the
 * fiscal-year method object from DAD_EditMethodFactory. When an object is returned, it calls that
 * object's WR3 method with the messages, the index, the record-type setting and a set of field
 * edits.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class DAD_WR3_CheckJointInformation : cEdit
	{
		public DAD_WR3_CheckJointInformation(IModule module, bool externalOccurrence) : base(module, "WR3_CheckJointInformation", externalOccurrence)
		{
		}

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (this.ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            // Five lists follow the record-type setting: FK12904, FK12905, FK12906, FK12908 and
            // FK12909. FK12905 and FK12906 are used by no other edit in this file.
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?.WR3_CheckJointInformation(messages, occurrenceNumber, this.Module.ModuleElement.RecordElement[eRecordSettingKey.RecordTypePosition],
this.Module.Fields["FK12904"].FieldEdits(), this.Module.Fields["FK12905"].FieldEdits(), this.Module.Fields["FK12906"].FieldEdits(), this.Module.Fields["FK12908"].FieldEdits(), this.Module.Fields["FK12909"].FieldEdits());
        }
    }

	/// <summary>
	/// CheckComponentsAndParts and CheckStickerComponentsAndParts pass the same six lists in the
	/// same order; only the method called differs.
	/// </summary>
	public class DAD_WR3_CheckComponentsAndParts : cEdit
	{
		public DAD_WR3_CheckComponentsAndParts(IModule module, bool externalOccurrence) : base(module, "WR3_CheckComponentsAndParts", externalOccurrence)
		{
		}

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (this.ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            // Order matters: FK12910, FK12911 and FK12912 come first, then FK12958, FK12960 and
            // FK12961, each matched to the method's parameters by position.
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?.WR3_CheckComponentsAndParts(
messages, occurrenceNumber, 
this.Module.ModuleElement.RecordElement[eRecordSettingKey.RecordTypePosition],
this.Module.Fields["FK12910"].FieldEdits(), this.Module.Fields["FK12911"].FieldEdits(), this.Module.Fields["FK12912"].FieldEdits(),
this.Module.Fields["FK12958"].FieldEdits(), this.Module.Fields["FK12960"].FieldEdits(), this.Module.Fields["FK12961"].FieldEdits());
        }
    }
    public class DAD_WR3_CheckStickerComponentsAndParts : cEdit
    {
        public DAD_WR3_CheckStickerComponentsAndParts(IModule module, bool externalOccurrence) : base(module, "WR3_CheckStickerComponentsAndParts", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (this.ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            // If Create returns null, ?. skips this call and every Fields lookup in it, so the
            // edit reports nothing.
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?.WR3_CheckStickerComponentsAndParts(
messages, occurrenceNumber,
this.Module.ModuleElement.RecordElement[eRecordSettingKey.RecordTypePosition],
this.Module.Fields["FK12910"].FieldEdits(), this.Module.Fields["FK12911"].FieldEdits(), this.Module.Fields["FK12912"].FieldEdits(),
this.Module.Fields["FK12958"].FieldEdits(), this.Module.Fields["FK12960"].FieldEdits(), this.Module.Fields["FK12961"].FieldEdits());
        }
    }

}
