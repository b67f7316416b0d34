/*
 * Defines seven edits that each zero the occurrence index for external occurrences. Each then
 * calls the same-named method on the object DAD_EditMethodFactory builds for the record's fiscal
 * year. They differ in what they pass: "20 08 05" sends only FK12958, and "20 08 16A" sends
 * FK12958 to FK12961. "20 08 16" sends nine lists starting at FK12955, and "20 08 05B" through "20
 * 08 05E" each send eight lists starting at FK12904.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Passes nine lists in a fixed order: FK12955 to FK12958, then FK12960 and FK12961, then
    /// FK12910 to FK12912; FK12959 is not among them.
    /// </summary>
    public class DAD_Manufacturer_20_08_16 : cEdit
    {
        public DAD_Manufacturer_20_08_16(IModule module, bool externalOccurrence) : base(module, "20 08 16", externalOccurrence)
        {
        }
        /// <summary>
        /// Example: Validate(1, m) forwards 1 when ExternalOccurrence is false and 0 when it is
        /// true.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (this.ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            // If Create yields null, ?. skips both the call and every Fields lookup in its
            // arguments.
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?.Manufacturer_20_08_16(messages, occurrenceNumber,
this.Module.ModuleElement.RecordElement[eRecordSettingKey.RecordTypePosition],
this.Module.Fields["FK12955"].FieldEdits(),
this.Module.Fields["FK12956"].FieldEdits(),
this.Module.Fields["FK12957"].FieldEdits(), 
this.Module.Fields["FK12958"].FieldEdits(), 
this.Module.Fields["FK12960"].FieldEdits(),
this.Module.Fields["FK12961"].FieldEdits(),
this.Module.Fields["FK12910"].FieldEdits(),
this.Module.Fields["FK12911"].FieldEdits(),
this.Module.Fields["FK12912"].FieldEdits());
        }

    }

    /// <summary>
    /// The smallest edit in the file: one list, FK12958, plus the messages, the index and the
    /// record-type setting.
    /// </summary>
    public class DAD_Manufacturer_20_08_05 : cEdit
    {
        public DAD_Manufacturer_20_08_05(IModule module, bool externalOccurrence) : base(module, "20 08 05", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (this.ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            // Field values are read only after the factory returns an object.
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?.Manufacturer_20_08_05(messages, occurrenceNumber,
this.Module.ModuleElement.RecordElement[eRecordSettingKey.RecordTypePosition],
this.Module.Fields["FK12958"].FieldEdits());
        }
    }

	/// <summary>
	/// Passes four consecutive keys, FK12958, FK12959, FK12960 and FK12961, in ascending order.
	/// </summary>
	public class DAD_Manufacturer_20_08_16_A : cEdit
	{
		public DAD_Manufacturer_20_08_16_A(IModule module, bool externalOccurrence) : base(module, "20 08 16A", externalOccurrence)
		{
		}
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (this.ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            // Create is called again here, once per Validate call, with the record element's
            // FiscalYear.
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?.Manufacturer_20_08_16_A(messages, occurrenceNumber,
this.Module.ModuleElement.RecordElement[eRecordSettingKey.RecordTypePosition],
this.Module.Fields["FK12958"].FieldEdits(),
this.Module.Fields["FK12959"].FieldEdits(),
this.Module.Fields["FK12960"].FieldEdits(), 
this.Module.Fields["FK12961"].FieldEdits());
        }

    }

	/// <summary>
	/// B, C, D and E share one argument list: the messages, the record-type setting, then FK12904,
	/// FK12910, FK12911 and FK12912, and FK12958 through FK12961.
	/// </summary>
	public class DAD_Manufacturer_20_08_05_B : cEdit
	{
		public DAD_Manufacturer_20_08_05_B(IModule module, bool externalOccurrence) : base(module, "20 08 05B", externalOccurrence)
		{
		}

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (this.ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            // Arguments are positional, so renaming a field key or moving its place here changes
            // which parameter of Manufacturer_20_08_05_B receives it.
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?.Manufacturer_20_08_05_B(messages,
this.Module.ModuleElement.RecordElement[eRecordSettingKey.RecordTypePosition],
this.Module.Fields["FK12904"].FieldEdits(),
this.Module.Fields["FK12910"].FieldEdits(),
this.Module.Fields["FK12911"].FieldEdits(),
this.Module.Fields["FK12912"].FieldEdits(), 
this.Module.Fields["FK12958"].FieldEdits(),
this.Module.Fields["FK12959"].FieldEdits(),
this.Module.Fields["FK12960"].FieldEdits(),
this.Module.Fields["FK12961"].FieldEdits());
        }

    }

	/// <summary>
	/// Takes the same arguments as B; the code string "20 08 05C" and the target method are the
	/// only differences.
	/// </summary>
	public class DAD_Manufacturer_20_08_05_C : cEdit
	{
		public DAD_Manufacturer_20_08_05_C(IModule module, bool externalOccurrence) : base(module, "20 08 05C", externalOccurrence)
		{
		}

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (this.ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?.Manufacturer_20_08_05_C(messages,
this.Module.ModuleElement.RecordElement[eRecordSettingKey.RecordTypePosition],
this.Module.Fields["FK12904"].FieldEdits(),
this.Module.Fields["FK12910"].FieldEdits(),
this.Module.Fields["FK12911"].FieldEdits(),
this.Module.Fields["FK12912"].FieldEdits(),
this.Module.Fields["FK12958"].FieldEdits(),
this.Module.Fields["FK12959"].FieldEdits(),
this.Module.Fields["FK12960"].FieldEdits(),
this.Module.Fields["FK12961"].FieldEdits());
        }

    }

	/// <summary>
	/// Takes the same arguments as B and C, under code "20 08 05D".
	/// </summary>
	public class DAD_Manufacturer_20_08_05_D : cEdit
	{
		public DAD_Manufacturer_20_08_05_D(IModule module, bool externalOccurrence) : base(module, "20 08 05D", externalOccurrence)
		{
		}

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (this.ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?.Manufacturer_20_08_05_D(messages,
this.Module.ModuleElement.RecordElement[eRecordSettingKey.RecordTypePosition],
this.Module.Fields["FK12904"].FieldEdits(),
this.Module.Fields["FK12910"].FieldEdits(),
this.Module.Fields["FK12911"].FieldEdits(),
this.Module.Fields["FK12912"].FieldEdits(),
this.Module.Fields["FK12958"].FieldEdits(),
this.Module.Fields["FK12959"].FieldEdits(),
this.Module.Fields["FK12960"].FieldEdits(),
this.Module.Fields["FK12961"].FieldEdits());
        }

    }

	/// <summary>
	/// The last of the four eight-list variants, with code "20 08 05E".
	/// </summary>
	public class DAD_Manufacturer_20_08_05_E : cEdit
	{
		public DAD_Manufacturer_20_08_05_E(IModule module, bool externalOccurrence) : base(module, "20 08 05E", externalOccurrence)
		{
		}

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (this.ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            // Each Fields lookup runs when the call is made, so the method sees the field edits as
            // they stand at validation time.
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?.Manufacturer_20_08_05_E(messages,
this.Module.ModuleElement.RecordElement[eRecordSettingKey.RecordTypePosition],
this.Module.Fields["FK12904"].FieldEdits(),
this.Module.Fields["FK12910"].FieldEdits(),
this.Module.Fields["FK12911"].FieldEdits(),
this.Module.Fields["FK12912"].FieldEdits(),
this.Module.Fields["FK12958"].FieldEdits(),
this.Module.Fields["FK12959"].FieldEdits(),
this.Module.Fields["FK12960"].FieldEdits(),
this.Module.Fields["FK12961"].FieldEdits());
        }
    }
}
