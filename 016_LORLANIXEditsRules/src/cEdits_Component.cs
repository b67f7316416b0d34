/*
 * Defines eleven edits whose Validate bodies differ only in the rule code, the factory method
 * called and the field list. Each one forces the occurrence index to 0 for external occurrences
 * and builds the method object for the record's fiscal year. It then hands that object the
 * messages, the index, the record-type setting and the field edits. Every list starts with
 * FK12904, FK12910, FK12911 and FK12912, and "20 07 05C" stops there. The others add FK11309,
 * FK11311, FK11320 and FK11331, and five of them also insert FK11313 before FK11320.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class DAD_Component_20_07_05_C : cEdit
	{
		/// <summary>
		/// The constructor passes the module, the rule code and externalOccurrence to cEdit and
		/// adds no state of its own.
		/// </summary>
		public DAD_Component_20_07_05_C(IModule module, bool externalOccurrence) : base(module, "20 07 05C", externalOccurrence)
		{
		}

        /// <summary>
        /// Create is called on every Validate, and the fiscal year is read again from the module's
        /// record element each time.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The reset runs before the call, so for an external occurrence the factory method
            // sees 0 instead of the caller's index; for example, Validate(4, m) on an external
            // edit passes 0.
            if (this.ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            // Arguments are positional: the method takes the record-type setting third and the
            // lists in the order written here, so adding or reordering a field must match the
            // parameter order of Component_20_07_05_C.
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?.Component_20_07_05_C(messages, occurrenceNumber,
this.Module.ModuleElement.RecordElement[eRecordSettingKey.RecordTypePosition],
this.Module.Fields["FK12904"].FieldEdits(),
this.Module.Fields["FK12910"].FieldEdits(),
this.Module.Fields["FK12911"].FieldEdits(), 
this.Module.Fields["FK12912"].FieldEdits());
        }
    }

	public class DAD_Component_20_07_05_D : cEdit
	{
		public DAD_Component_20_07_05_D(IModule module, bool externalOccurrence) : base(module, "20 07 05D", externalOccurrence)
		{
		}

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (this.ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            // Component_20_07_05_D receives eleven arguments in all: the messages, the index, the
            // record-type setting and eight field-edit lists, the last four being FK11309,
            // FK11311, FK11320 and FK11331.
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?.Component_20_07_05_D(messages, occurrenceNumber,
this.Module.ModuleElement.RecordElement[eRecordSettingKey.RecordTypePosition],
this.Module.Fields["FK12904"].FieldEdits(),
this.Module.Fields["FK12910"].FieldEdits(),
this.Module.Fields["FK12911"].FieldEdits(),
this.Module.Fields["FK12912"].FieldEdits(), 
this.Module.Fields["FK11309"].FieldEdits(), 
this.Module.Fields["FK11311"].FieldEdits(),
this.Module.Fields["FK11320"].FieldEdits(),
this.Module.Fields["FK11331"].FieldEdits());
        }

    }

	/// <summary>
	/// The code string and the method name carry the same parts: "20 07 05E" here, and
	/// Component_20_07_05_E in the call below.
	/// </summary>
	public class DAD_Component_20_07_05_E : cEdit
	{
		public DAD_Component_20_07_05_E(IModule module, bool externalOccurrence) : base(module, "20 07 05E", externalOccurrence)
		{
		}

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (this.ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            // This call has twelve arguments. FK11313 sits between FK11311 and FK11320, so this
            // rule's method takes one more list than the D, G, H, K and L variants.
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?.Component_20_07_05_E(messages, occurrenceNumber,
this.Module.ModuleElement.RecordElement[eRecordSettingKey.RecordTypePosition],
this.Module.Fields["FK12904"].FieldEdits(),
this.Module.Fields["FK12910"].FieldEdits(),
this.Module.Fields["FK12911"].FieldEdits(),
this.Module.Fields["FK12912"].FieldEdits(), 
this.Module.Fields["FK11309"].FieldEdits(), 
this.Module.Fields["FK11311"].FieldEdits(),
this.Module.Fields["FK11313"].FieldEdits(),
this.Module.Fields["FK11320"].FieldEdits(),
this.Module.Fields["FK11331"].FieldEdits());
        }
    }

	/// <summary>
	/// Although it sits among the 20 07 05 edits, this class runs code "20 07 16B" and calls
	/// Component_20_07_16_B, passing the same nine lists as the E variant.
	/// </summary>
	public class DAD_Component_20_07_16_B : cEdit
	{
		public DAD_Component_20_07_16_B(IModule module, bool externalOccurrence) : base(module, "20 07 16B", externalOccurrence)
		{
		}

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (this.ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?.Component_20_07_16_B(messages, occurrenceNumber,
this.Module.ModuleElement.RecordElement[eRecordSettingKey.RecordTypePosition],
this.Module.Fields["FK12904"].FieldEdits(),
this.Module.Fields["FK12910"].FieldEdits(),
this.Module.Fields["FK12911"].FieldEdits(),
this.Module.Fields["FK12912"].FieldEdits(), 
this.Module.Fields["FK11309"].FieldEdits(), 
this.Module.Fields["FK11311"].FieldEdits(),
this.Module.Fields["FK11313"].FieldEdits(),
this.Module.Fields["FK11320"].FieldEdits(),
this.Module.Fields["FK11331"].FieldEdits());
        }
    }

	/// <summary>
	/// Makes the same nine-list call as E and "20 07 16B"; only the code "20 07 05F" and the target
	/// method differ.
	/// </summary>
	public class DAD_Component_20_07_05_F : cEdit
	{
		public DAD_Component_20_07_05_F(IModule module, bool externalOccurrence) : base(module, "20 07 05F", externalOccurrence)
		{
		}

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (this.ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?.Component_20_07_05_F(messages, occurrenceNumber,
this.Module.ModuleElement.RecordElement[eRecordSettingKey.RecordTypePosition],
this.Module.Fields["FK12904"].FieldEdits(),
this.Module.Fields["FK12910"].FieldEdits(),
this.Module.Fields["FK12911"].FieldEdits(),
this.Module.Fields["FK12912"].FieldEdits(), 
this.Module.Fields["FK11309"].FieldEdits(), 
this.Module.Fields["FK11311"].FieldEdits(),
this.Module.Fields["FK11313"].FieldEdits(),
this.Module.Fields["FK11320"].FieldEdits(),
this.Module.Fields["FK11331"].FieldEdits());
        }
    }

	/// <summary>
	/// Uses the eight-list form, as D does: FK11313 is not passed.
	/// </summary>
	public class DAD_Component_20_07_05_G : cEdit
	{
		public DAD_Component_20_07_05_G(IModule module, bool externalOccurrence) : base(module, "20 07 05G", externalOccurrence)
		{
		}

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (this.ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            // The FK values are fetched at call time, so each Validate sees the module's current
            // field edits.
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?.Component_20_07_05_G(messages, occurrenceNumber,
this.Module.ModuleElement.RecordElement[eRecordSettingKey.RecordTypePosition],
this.Module.Fields["FK12904"].FieldEdits(),
this.Module.Fields["FK12910"].FieldEdits(),
this.Module.Fields["FK12911"].FieldEdits(),
this.Module.Fields["FK12912"].FieldEdits(), 
this.Module.Fields["FK11309"].FieldEdits(), 
this.Module.Fields["FK11311"].FieldEdits(),
this.Module.Fields["FK11320"].FieldEdits(),
this.Module.Fields["FK11331"].FieldEdits());
        }
    }

	/// <summary>
	/// Uses the eight-list form, identical to G apart from code "20 07 05H" and the target method.
	/// </summary>
	public class DAD_Component_20_07_05_H : cEdit
	{
		public DAD_Component_20_07_05_H(IModule module, bool externalOccurrence) : base(module, "20 07 05H", externalOccurrence)
		{
		}

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (this.ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?.Component_20_07_05_H(messages, occurrenceNumber,
this.Module.ModuleElement.RecordElement[eRecordSettingKey.RecordTypePosition],
this.Module.Fields["FK12904"].FieldEdits(),
this.Module.Fields["FK12910"].FieldEdits(),
this.Module.Fields["FK12911"].FieldEdits(),
this.Module.Fields["FK12912"].FieldEdits(), 
this.Module.Fields["FK11309"].FieldEdits(), 
this.Module.Fields["FK11311"].FieldEdits(),
this.Module.Fields["FK11320"].FieldEdits(),
this.Module.Fields["FK11331"].FieldEdits());
        }

    }

	/// <summary>
	/// Uses the nine-list form that includes FK11313, matching E and F.
	/// </summary>
	public class DAD_Component_20_07_05_I : cEdit
	{
		public DAD_Component_20_07_05_I(IModule module, bool externalOccurrence) : base(module, "20 07 05I", externalOccurrence)
		{
		}

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (this.ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            // Twelve arguments, the same as E, "20 07 16B" and F.
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?.Component_20_07_05_I(messages, occurrenceNumber,
this.Module.ModuleElement.RecordElement[eRecordSettingKey.RecordTypePosition],
this.Module.Fields["FK12904"].FieldEdits(),
this.Module.Fields["FK12910"].FieldEdits(),
this.Module.Fields["FK12911"].FieldEdits(),
this.Module.Fields["FK12912"].FieldEdits(), 
this.Module.Fields["FK11309"].FieldEdits(), 
this.Module.Fields["FK11311"].FieldEdits(),
this.Module.Fields["FK11313"].FieldEdits(),
this.Module.Fields["FK11320"].FieldEdits(),
this.Module.Fields["FK11331"].FieldEdits());
        }
    }

	/// <summary>
	/// Uses the nine-list form with FK11313, under code "20 07 05J".
	/// </summary>
	public class DAD_Component_20_07_05_J : cEdit
	{
		public DAD_Component_20_07_05_J(IModule module, bool externalOccurrence) : base(module, "20 07 05J", externalOccurrence)
		{
		}

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (this.ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?.Component_20_07_05_J(messages, occurrenceNumber,
this.Module.ModuleElement.RecordElement[eRecordSettingKey.RecordTypePosition],
this.Module.Fields["FK12904"].FieldEdits(),
this.Module.Fields["FK12910"].FieldEdits(),
this.Module.Fields["FK12911"].FieldEdits(),
this.Module.Fields["FK12912"].FieldEdits(), 
this.Module.Fields["FK11309"].FieldEdits(), 
this.Module.Fields["FK11311"].FieldEdits(),
this.Module.Fields["FK11313"].FieldEdits(),
this.Module.Fields["FK11320"].FieldEdits(),
this.Module.Fields["FK11331"].FieldEdits());
        }

    }

	/// <summary>
	/// Uses the eight-list form without FK11313, under code "20 07 05K".
	/// </summary>
	public class DAD_Component_20_07_05_K : cEdit
	{
		public DAD_Component_20_07_05_K(IModule module, bool externalOccurrence) : base(module, "20 07 05K", externalOccurrence)
		{
		}

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (this.ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?.Component_20_07_05_K(messages, occurrenceNumber,
this.Module.ModuleElement.RecordElement[eRecordSettingKey.RecordTypePosition],
this.Module.Fields["FK12904"].FieldEdits(),
this.Module.Fields["FK12910"].FieldEdits(),
this.Module.Fields["FK12911"].FieldEdits(),
this.Module.Fields["FK12912"].FieldEdits(), 
this.Module.Fields["FK11309"].FieldEdits(), 
this.Module.Fields["FK11311"].FieldEdits(),
this.Module.Fields["FK11320"].FieldEdits(),
this.Module.Fields["FK11331"].FieldEdits());
        }

    }

	/// <summary>
	/// Uses the eight-list form without FK11313, under code "20 07 05L".
	/// </summary>
	public class DAD_Component_20_07_05_L : cEdit
	{
		public DAD_Component_20_07_05_L(IModule module, bool externalOccurrence) : base(module, "20 07 05L", externalOccurrence)
		{
		}

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (this.ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            // If Create returns null for the fiscal year, the ?. operator skips the call and its
            // field lookups, so this edit reports nothing for that record.
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?.Component_20_07_05_L(messages, occurrenceNumber,
this.Module.ModuleElement.RecordElement[eRecordSettingKey.RecordTypePosition],
this.Module.Fields["FK12904"].FieldEdits(),
this.Module.Fields["FK12910"].FieldEdits(),
this.Module.Fields["FK12911"].FieldEdits(),
this.Module.Fields["FK12912"].FieldEdits(), 
this.Module.Fields["FK11309"].FieldEdits(), 
this.Module.Fields["FK11311"].FieldEdits(),
this.Module.Fields["FK11320"].FieldEdits(),
this.Module.Fields["FK11331"].FieldEdits());
        }

    }
}
