/*
 * Wraps individual validation rules as cEdit subclasses, each registered with the base class under
 * a rule code string and an external-occurrence flag. When a rule's Validate runs, it usually
 * normalises the occurrence number first. It then asks DAD_EditMethodFactory for an implementation
 * built from the record's FiscalYear and forwards to one same-named method on it: the messages
 * sink, usually the occurrence, a value from the record settings, and the edits of specific
 * fields. Because the call uses ?., Validate does nothing and adds no messages when the factory
 * returns null. None of these classes keeps state between calls, and every Validate call queries
 * the factory again.
 */
using System.Runtime.CompilerServices;
using System.Security.Cryptography.X509Certificates;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Runs rule 20 07 05E against nine fields in a fixed order: FK22904, FK22910, FK22911 and
    /// FK22912, then FK21309, FK21311, FK21313, FK21320 and FK21331. C# binds these arguments by
    /// position, so swapping two keys in the list silently changes which field each parameter of
    /// the target method sees.
    /// </summary>
    public class SDS_Component_20_07_05_E : cEdit
    {
        /// <summary>
        /// The code string handed to the base is this rule's identity. Nothing in this class ties
        /// that string to the factory method called in Validate, so renaming one does not update
        /// the other.
        /// </summary>
        public SDS_Component_20_07_05_E(IModule module, bool externalOccurrence) : base(module, "20 07 05E", externalOccurrence) { }

        /// <summary>
        /// occurrenceNumber is a by-value int, so overwriting it below changes only what this
        /// method forwards, never the caller's variable.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // For an external occurrence, the rule is evaluated as occurrence 0 rather than the
            // caller's number. For example, with occurrenceNumber 3 and ExternalOccurrence true,
            // the target method receives 0; with ExternalOccurrence false, it receives 3.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            // Create is evaluated first. If it returns null, the ?. short-circuits the whole
            // invocation, so none of the Fields lookups, FieldEdits calls or the
            // BaseStateAbbreviation read in the argument list are executed.
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?
                .Component_20_07_05_E(messages, occurrenceNumber, this.Module.ModuleElement.RecordElement[eRecordSettingKey.BaseStateAbbreviation],
                this.Module.Fields["FK22904"].FieldEdits(), this.Module.Fields["FK22910"].FieldEdits(), this.Module.Fields["FK22911"].FieldEdits(), this.Module.Fields["FK22912"].FieldEdits(),
                this.Module.Fields["FK21309"].FieldEdits(), this.Module.Fields["FK21311"].FieldEdits(), this.Module.Fields["FK21313"].FieldEdits(),
                this.Module.Fields["FK21320"].FieldEdits(), this.Module.Fields["FK21331"].FieldEdits());
        }
    }
    /// <summary>
    /// Rule 20 07 16B passes the same nine fields as 20 07 05E, in the same order. Only its code
    /// and the factory method it targets differ.
    /// </summary>
    public class SDS_Component_20_07_16_B : cEdit
    {
        public SDS_Component_20_07_16_B(IModule module, bool externalOccurrence) : base(module, "20 07 16B", externalOccurrence) { }

        /// <summary>
        /// It follows the same reset-then-forward sequence. The reset must come before the call,
        /// because the argument list captures occurrenceNumber at the moment of invocation.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            // BaseStateAbbreviation is read through the record-settings indexer on every call
            // rather than cached, so the next Validate sees a record change made between runs.
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?
                .Component_20_07_16_B(messages, occurrenceNumber, this.Module.ModuleElement.RecordElement[eRecordSettingKey.BaseStateAbbreviation],
                this.Module.Fields["FK22904"].FieldEdits(), this.Module.Fields["FK22910"].FieldEdits(), this.Module.Fields["FK22911"].FieldEdits(), this.Module.Fields["FK22912"].FieldEdits(),
                this.Module.Fields["FK21309"].FieldEdits(), this.Module.Fields["FK21311"].FieldEdits(), this.Module.Fields["FK21313"].FieldEdits(),
                this.Module.Fields["FK21320"].FieldEdits(), this.Module.Fields["FK21331"].FieldEdits());
        }
    }
    /// <summary>
    /// Rule 20 07 05F takes the nine-field input of 20 07 05E, including FK21313, with the same
    /// ordering.
    /// </summary>
    public class SDS_Component_20_07_05_F : cEdit
    {
        public SDS_Component_20_07_05_F(IModule module, bool externalOccurrence) : base(module, "20 07 05F", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?
                .Component_20_07_05_F(messages, occurrenceNumber, this.Module.ModuleElement.RecordElement[eRecordSettingKey.BaseStateAbbreviation],
                this.Module.Fields["FK22904"].FieldEdits(), this.Module.Fields["FK22910"].FieldEdits(), this.Module.Fields["FK22911"].FieldEdits(), this.Module.Fields["FK22912"].FieldEdits(),
                this.Module.Fields["FK21309"].FieldEdits(), this.Module.Fields["FK21311"].FieldEdits(), this.Module.Fields["FK21313"].FieldEdits(),
                this.Module.Fields["FK21320"].FieldEdits(), this.Module.Fields["FK21331"].FieldEdits());
        }
    }
    public class SDS_Component_20_07_05_G : cEdit
    {
        public SDS_Component_20_07_05_G(IModule module, bool externalOccurrence) : base(module, "20 07 05G", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            // After the four FK229xx keys, the field order is FK21309, FK21311, FK21320, FK21331.
            // This list has to line up with the parameter order of Component_20_07_05_G.
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?
                .Component_20_07_05_G(messages, occurrenceNumber, this.Module.ModuleElement.RecordElement[eRecordSettingKey.BaseStateAbbreviation],
                this.Module.Fields["FK22904"].FieldEdits(), this.Module.Fields["FK22910"].FieldEdits(), this.Module.Fields["FK22911"].FieldEdits(), this.Module.Fields["FK22912"].FieldEdits(),
                this.Module.Fields["FK21309"].FieldEdits(), this.Module.Fields["FK21311"].FieldEdits(), this.Module.Fields["FK21320"].FieldEdits(),
                this.Module.Fields["FK21331"].FieldEdits());
        }
    }
    /// <summary>
    /// Rule 20 07 05H uses the eight-field form of 20 07 05G, without FK21313, in the same order.
    /// </summary>
    public class SDS_Component_20_07_05_H : cEdit
    {
        public SDS_Component_20_07_05_H(IModule module, bool externalOccurrence) : base(module, "20 07 05H", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            // The state value is still passed as the third argument, right after messages and
            // occurrenceNumber, as in every component rule here.
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?
                .Component_20_07_05_H(messages, occurrenceNumber, this.Module.ModuleElement.RecordElement[eRecordSettingKey.BaseStateAbbreviation],
                this.Module.Fields["FK22904"].FieldEdits(), this.Module.Fields["FK22910"].FieldEdits(), this.Module.Fields["FK22911"].FieldEdits(), this.Module.Fields["FK22912"].FieldEdits(),
                this.Module.Fields["FK21309"].FieldEdits(), this.Module.Fields["FK21311"].FieldEdits(), this.Module.Fields["FK21320"].FieldEdits(),
                this.Module.Fields["FK21331"].FieldEdits());
        }
    }
    /// <summary>
    /// Rule 20 07 05I returns to the nine-field list that includes FK21313 between FK21311 and
    /// FK21320.
    /// </summary>
    public class SDS_Component_20_07_05_I : cEdit
    {
        public SDS_Component_20_07_05_I(IModule module, bool externalOccurrence) : base(module, "20 07 05I", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            // The argument list is identical to the one in 20 07 05E apart from the method name,
            // so a change to the shared field set has to be repeated in each of these classes.
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?
                .Component_20_07_05_I(messages, occurrenceNumber, this.Module.ModuleElement.RecordElement[eRecordSettingKey.BaseStateAbbreviation],
                this.Module.Fields["FK22904"].FieldEdits(), this.Module.Fields["FK22910"].FieldEdits(), this.Module.Fields["FK22911"].FieldEdits(), this.Module.Fields["FK22912"].FieldEdits(),
                this.Module.Fields["FK21309"].FieldEdits(), this.Module.Fields["FK21311"].FieldEdits(), this.Module.Fields["FK21313"].FieldEdits(),
                this.Module.Fields["FK21320"].FieldEdits(), this.Module.Fields["FK21331"].FieldEdits());
        }
    }
    /// <summary>
    /// Rule 20 07 05J uses the nine-field form, FK21313 included, in the same order as 20 07 05E
    /// and 20 07 05I.
    /// </summary>
    public class SDS_Component_20_07_05_J : cEdit
    {
        public SDS_Component_20_07_05_J(IModule module, bool externalOccurrence) : base(module, "20 07 05J", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?
                .Component_20_07_05_J(messages, occurrenceNumber, this.Module.ModuleElement.RecordElement[eRecordSettingKey.BaseStateAbbreviation],
                this.Module.Fields["FK22904"].FieldEdits(), this.Module.Fields["FK22910"].FieldEdits(), this.Module.Fields["FK22911"].FieldEdits(), this.Module.Fields["FK22912"].FieldEdits(),
                this.Module.Fields["FK21309"].FieldEdits(), this.Module.Fields["FK21311"].FieldEdits(), this.Module.Fields["FK21313"].FieldEdits(),
                this.Module.Fields["FK21320"].FieldEdits(), this.Module.Fields["FK21331"].FieldEdits());
        }
    }
    /// <summary>
    /// Rule 20 07 05K uses the eight-field form without FK21313, matching 20 07 05G and 20 07 05H.
    /// </summary>
    public class SDS_Component_20_07_05_K : cEdit
    {
        public SDS_Component_20_07_05_K(IModule module, bool externalOccurrence) : base(module, "20 07 05K", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            // The occurrence forwarded here is already 0 for an external occurrence, because of
            // the reset just above.
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?
                .Component_20_07_05_K(messages, occurrenceNumber, this.Module.ModuleElement.RecordElement[eRecordSettingKey.BaseStateAbbreviation],
                this.Module.Fields["FK22904"].FieldEdits(), this.Module.Fields["FK22910"].FieldEdits(), this.Module.Fields["FK22911"].FieldEdits(), this.Module.Fields["FK22912"].FieldEdits(),
                this.Module.Fields["FK21309"].FieldEdits(), this.Module.Fields["FK21311"].FieldEdits(), this.Module.Fields["FK21320"].FieldEdits(),
                this.Module.Fields["FK21331"].FieldEdits());
        }
    }
    /// <summary>
    /// Rule 20 07 05L uses the eight-field form without FK21313, the last of the component variants
    /// that omit it.
    /// </summary>
    public class SDS_Component_20_07_05_L : cEdit
    {
        public SDS_Component_20_07_05_L(IModule module, bool externalOccurrence) : base(module, "20 07 05L", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?
                .Component_20_07_05_L(messages, occurrenceNumber, this.Module.ModuleElement.RecordElement[eRecordSettingKey.BaseStateAbbreviation],
                this.Module.Fields["FK22904"].FieldEdits(), this.Module.Fields["FK22910"].FieldEdits(), this.Module.Fields["FK22911"].FieldEdits(), this.Module.Fields["FK22912"].FieldEdits(),
                this.Module.Fields["FK21309"].FieldEdits(), this.Module.Fields["FK21311"].FieldEdits(), this.Module.Fields["FK21320"].FieldEdits(),
                this.Module.Fields["FK21331"].FieldEdits());
        }
    }
    /// <summary>
    /// Rule 20 08 16 draws on a different set: FK22955, FK22956, FK22957, FK22958, FK22960 and
    /// FK22961, followed by the component keys FK22910 to FK22912. FK22959 is not among them.
    /// </summary>
    public class SDS_Manufacturer_20_08_16 : cEdit
    {
        public SDS_Manufacturer_20_08_16(IModule module, bool externalOccurrence) : base(module, "20 08 16", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            // The FK22955 to FK22961 keys come first here, and the FK22910 to FK22912 keys trail
            // at the end. This is the reverse of the grouping used by the 20 08 05 B to E rules.
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?
                .Manufacturer_20_08_16(messages, occurrenceNumber, this.Module.ModuleElement.RecordElement[eRecordSettingKey.BaseStateAbbreviation],
                this.Module.Fields["FK22955"].FieldEdits(), this.Module.Fields["FK22956"].FieldEdits(), this.Module.Fields["FK22957"].FieldEdits(),
                this.Module.Fields["FK22958"].FieldEdits(), this.Module.Fields["FK22960"].FieldEdits(), this.Module.Fields["FK22961"].FieldEdits(),
                this.Module.Fields["FK22910"].FieldEdits(), this.Module.Fields["FK22911"].FieldEdits(), this.Module.Fields["FK22912"].FieldEdits());
        }
    }
    /// <summary>
    /// Rule 20 08 05 checks a single field, FK22958, together with the occurrence and the base
    /// state.
    /// </summary>
    public class SDS_Manufacturer_20_08_05 : cEdit
    {
        public SDS_Manufacturer_20_08_05(IModule module, bool externalOccurrence) : base(module, "20 08 05", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?
                .Manufacturer_20_08_05(messages, occurrenceNumber, this.Module.ModuleElement.RecordElement[eRecordSettingKey.BaseStateAbbreviation],
                this.Module.Fields["FK22958"].FieldEdits());
        }
    }
    /// <summary>
    /// Rule 20 08 16A passes the four consecutive keys FK22958 to FK22961, the same four that the
    /// manufacturer-other, product-number and lot-number rules below use alone or in pairs.
    /// </summary>
    public class SDS_Manufacturer_20_08_16_A : cEdit
    {
        public SDS_Manufacturer_20_08_16_A(IModule module, bool externalOccurrence) : base(module, "20 08 16A", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            // Unlike 20 08 16, this rule includes FK22959 and passes none of the FK22910 to
            // FK22912 component keys.
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?
                .Manufacturer_20_08_16_A(messages, occurrenceNumber, this.Module.ModuleElement.RecordElement[eRecordSettingKey.BaseStateAbbreviation],
                this.Module.Fields["FK22958"].FieldEdits(), this.Module.Fields["FK22959"].FieldEdits(), this.Module.Fields["FK22960"].FieldEdits(), this.Module.Fields["FK22961"].FieldEdits());
        }
    }
    /// <summary>
    /// Rule 20 08 05B combines the component keys FK22904 and FK22910 to FK22912 with the
    /// manufacturer keys FK22958 to FK22961, giving eight fields in all, component keys first.
    /// </summary>
    public class SDS_Manufacturer_20_08_05_B : cEdit
    {
        public SDS_Manufacturer_20_08_05_B(IModule module, bool externalOccurrence) : base(module, "20 08 05B", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            // The arguments following messages are the base state and then the eight field edits.
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?
                .Manufacturer_20_08_05_B(messages, this.Module.ModuleElement.RecordElement[eRecordSettingKey.BaseStateAbbreviation],
                this.Module.Fields["FK22904"].FieldEdits(), this.Module.Fields["FK22910"].FieldEdits(), this.Module.Fields["FK22911"].FieldEdits(), this.Module.Fields["FK22912"].FieldEdits(),
                this.Module.Fields["FK22958"].FieldEdits(), this.Module.Fields["FK22959"].FieldEdits(), this.Module.Fields["FK22960"].FieldEdits(), this.Module.Fields["FK22961"].FieldEdits());
        }
    }
    /// <summary>
    /// Rule 20 08 05C passes the same eight fields as 20 08 05B, in the same order and with the
    /// same argument shape.
    /// </summary>
    public class SDS_Manufacturer_20_08_05_C : cEdit
    {
        public SDS_Manufacturer_20_08_05_C(IModule module, bool externalOccurrence) : base(module, "20 08 05C", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?
                .Manufacturer_20_08_05_C(messages, this.Module.ModuleElement.RecordElement[eRecordSettingKey.BaseStateAbbreviation],
                this.Module.Fields["FK22904"].FieldEdits(), this.Module.Fields["FK22910"].FieldEdits(), this.Module.Fields["FK22911"].FieldEdits(), this.Module.Fields["FK22912"].FieldEdits(),
                this.Module.Fields["FK22958"].FieldEdits(), this.Module.Fields["FK22959"].FieldEdits(), this.Module.Fields["FK22960"].FieldEdits(), this.Module.Fields["FK22961"].FieldEdits());
        }
    }
    /// <summary>
    /// Rule 20 08 05D uses the same eight fields and argument shape as 20 08 05B and 20 08 05C.
    /// </summary>
    public class SDS_Manufacturer_20_08_05_D : cEdit
    {
        public SDS_Manufacturer_20_08_05_D(IModule module, bool externalOccurrence) : base(module, "20 08 05D", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?
                .Manufacturer_20_08_05_D(messages, this.Module.ModuleElement.RecordElement[eRecordSettingKey.BaseStateAbbreviation],
                this.Module.Fields["FK22904"].FieldEdits(), this.Module.Fields["FK22910"].FieldEdits(), this.Module.Fields["FK22911"].FieldEdits(), this.Module.Fields["FK22912"].FieldEdits(),
                this.Module.Fields["FK22958"].FieldEdits(), this.Module.Fields["FK22959"].FieldEdits(), this.Module.Fields["FK22960"].FieldEdits(), this.Module.Fields["FK22961"].FieldEdits());
        }
    }
    /// <summary>
    /// Rule 20 08 05E uses the same eight fields and argument shape as 20 08 05B to 20 08 05D.
    /// </summary>
    public class SDS_Manufacturer_20_08_05_E : cEdit
    {
        public SDS_Manufacturer_20_08_05_E(IModule module, bool externalOccurrence) : base(module, "20 08 05E", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?
                .Manufacturer_20_08_05_E(messages, this.Module.ModuleElement.RecordElement[eRecordSettingKey.BaseStateAbbreviation],
                this.Module.Fields["FK22904"].FieldEdits(), this.Module.Fields["FK22910"].FieldEdits(), this.Module.Fields["FK22911"].FieldEdits(), this.Module.Fields["FK22912"].FieldEdits(),
                this.Module.Fields["FK22958"].FieldEdits(), this.Module.Fields["FK22959"].FieldEdits(), this.Module.Fields["FK22960"].FieldEdits(), this.Module.Fields["FK22961"].FieldEdits());
        }
    }

    /// <summary>
    /// Rule 20 09 05 is a single-field rule on FK22959, the key that 20 08 16 leaves out.
    /// </summary>
    public class SDS_ManufacturerOther_20_09_05 : cEdit
    {
        public SDS_ManufacturerOther_20_09_05(IModule module, bool externalOccurrence) : base(module, "20 09 05", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            // The occurrence and base state are forwarded as in the other single-field rules,
            // ahead of the one field edit.
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?
                .ManufacturerOther_20_09_05(messages, occurrenceNumber, this.Module.ModuleElement.RecordElement[eRecordSettingKey.BaseStateAbbreviation],
                this.Module.Fields["FK22959"].FieldEdits());
        }
    }
    /// <summary>
    /// Rule 20 09 16 passes FK22958 before FK22959, the pair that 20 08 05 and 20 09 05 each check
    /// alone.
    /// </summary>
    public class SDS_ManufacturerOther_20_09_16 : cEdit
    {
        public SDS_ManufacturerOther_20_09_16(IModule module, bool externalOccurrence) : base(module, "20 09 16", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?
                .ManufacturerOther_20_09_16(messages, occurrenceNumber, this.Module.ModuleElement.RecordElement[eRecordSettingKey.BaseStateAbbreviation],
                this.Module.Fields["FK22958"].FieldEdits(), this.Module.Fields["FK22959"].FieldEdits());
        }
    }
    /// <summary>
    /// This class registers under the code "20 10 05", matching its name and the method it calls
    /// (20_10_05). Messages and lookups keyed by rule code will use the string in the base call.
    /// </summary>
    public class SDS_ProductNum_20_10_05 : cEdit
    {
        public SDS_ProductNum_20_10_05(IModule module, bool externalOccurrence) : base(module, "20 10 05", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            // This single-field rule works on FK22960. The reset above means an external
            // occurrence is always evaluated as 0.
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?
                .ProductNum_20_10_05(messages, occurrenceNumber, this.Module.ModuleElement.RecordElement[eRecordSettingKey.BaseStateAbbreviation],
                this.Module.Fields["FK22960"].FieldEdits());
        }
    }
    /// <summary>
    /// Rule 20 11 05 is a single-field rule on FK22961, the neighbour of the FK22960 key used by 20
    /// 10 05.
    /// </summary>
    public class SDS_LotNum_20_11_05 : cEdit
    {
        public SDS_LotNum_20_11_05(IModule module, bool externalOccurrence) : base(module, "20 11 05", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            // It follows the same reset-and-forward pattern as 20 10 05, with only the field key
            // and target method changed.
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?
                .LotNum_20_11_05(messages, occurrenceNumber, this.Module.ModuleElement.RecordElement[eRecordSettingKey.BaseStateAbbreviation],
                this.Module.Fields["FK22961"].FieldEdits());
        }
    }
    /// <summary>
    /// Rule 20 05 05B passes FK22908 and then FK22909. The 20 05 05C variant and the 20 06 05B lot
    /// rule take this same pair in the same order.
    /// </summary>
    public class SDS_CementProductNum_20_05_05_B : cEdit
    {
        public SDS_CementProductNum_20_05_05_B(IModule module, bool externalOccurrence) : base(module, "20 05 05B", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            // These two keys also appear, in this order, as the last two fields of
            // WR3_CheckJointInformation.
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?
                .CementProductNum_20_05_05_B(messages, occurrenceNumber, this.Module.ModuleElement.RecordElement[eRecordSettingKey.BaseStateAbbreviation],
                this.Module.Fields["FK22908"].FieldEdits(), this.Module.Fields["FK22909"].FieldEdits());
        }
    }
    /// <summary>
    /// Rule 20 05 05C has the same inputs as 20 05 05B; only its code and target method differ.
    /// </summary>
    public class SDS_CementProductNum_20_05_05_C : cEdit
    {
        public SDS_CementProductNum_20_05_05_C(IModule module, bool externalOccurrence) : base(module, "20 05 05C", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?
                .CementProductNum_20_05_05_C(messages, occurrenceNumber, this.Module.ModuleElement.RecordElement[eRecordSettingKey.BaseStateAbbreviation],
                this.Module.Fields["FK22908"].FieldEdits(), this.Module.Fields["FK22909"].FieldEdits());
        }
    }
    /// <summary>
    /// Rule 20 06 05B takes the same two fields as the cement product rules, FK22908 then FK22909.
    /// </summary>
    public class SDS_CementLotNum_20_06_05_B : cEdit
    {
        public SDS_CementLotNum_20_06_05_B(IModule module, bool externalOccurrence) : base(module, "20 06 05B", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?
                .CementLotNum_20_06_05_B(messages, occurrenceNumber, this.Module.ModuleElement.RecordElement[eRecordSettingKey.BaseStateAbbreviation],
                this.Module.Fields["FK22908"].FieldEdits(), this.Module.Fields["FK22909"].FieldEdits());
        }
    }
    /// <summary>
    /// Rule 20 10 05B passes FK22960 then FK22961, the keys that 20 10 05 and 20 11 05 each check
    /// alone.
    /// </summary>
    public class SDS_ProductNum_20_10_05_B : cEdit
    {
        public SDS_ProductNum_20_10_05_B(IModule module, bool externalOccurrence) : base(module, "20 10 05B", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?
                .ProductNum_20_10_05_B(messages, occurrenceNumber, this.Module.ModuleElement.RecordElement[eRecordSettingKey.BaseStateAbbreviation],
                this.Module.Fields["FK22960"].FieldEdits(), this.Module.Fields["FK22961"].FieldEdits());
        }
    }
    /// <summary>
    /// Rule 20 10 05C has the same FK22960 and FK22961 pair and order as 20 10 05B.
    /// </summary>
    public class SDS_ProductNum_20_10_05_C : cEdit
    {
        public SDS_ProductNum_20_10_05_C(IModule module, bool externalOccurrence) : base(module, "20 10 05C", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?
                .ProductNum_20_10_05_C(messages, occurrenceNumber, this.Module.ModuleElement.RecordElement[eRecordSettingKey.BaseStateAbbreviation],
                this.Module.Fields["FK22960"].FieldEdits(), this.Module.Fields["FK22961"].FieldEdits());
        }
    }
    /// <summary>
    /// Rule 20 11 05B uses the same FK22960 and FK22961 pair as the product-number B and C rules,
    /// in the same order.
    /// </summary>
    public class SDS_LotNum_20_11_05_B : cEdit
    {
        public SDS_LotNum_20_11_05_B(IModule module, bool externalOccurrence) : base(module, "20 11 05B", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            // The two product and lot keys here are passed as separate field-edit arguments, not
            // combined.
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?
                .LotNum_20_11_05_B(messages, occurrenceNumber, this.Module.ModuleElement.RecordElement[eRecordSettingKey.BaseStateAbbreviation],
                this.Module.Fields["FK22960"].FieldEdits(), this.Module.Fields["FK22961"].FieldEdits());
        }
    }
    /// <summary>
    /// This rule is registered under its method name rather than a numeric code. It passes FK22904,
    /// FK22905, FK22906, FK22908 and FK22909, so FK22907 is not included.
    /// </summary>
    public class SDS_WR3_CheckJointInformation : cEdit
    {
        public SDS_WR3_CheckJointInformation(IModule module, bool externalOccurrence) : base(module, "WR3_CheckJointInformation", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            // The field list here starts with FK22904, the first component key also used by the 20
            // 07 05 rules.
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?
                .WR3_CheckJointInformation(messages, occurrenceNumber, this.Module.ModuleElement.RecordElement[eRecordSettingKey.BaseStateAbbreviation],
                this.Module.Fields["FK22904"].FieldEdits(), this.Module.Fields["FK22905"].FieldEdits(), this.Module.Fields["FK22906"].FieldEdits(),
                this.Module.Fields["FK22908"].FieldEdits(), this.Module.Fields["FK22909"].FieldEdits());
        }
    }
    /// <summary>
    /// WR3_CheckComponentsAndParts takes six fields: FK22910 to FK22912, then FK22958, FK22960 and
    /// FK22961. FK22959 is skipped, as it is in 20 08 16.
    /// </summary>
    public class SDS_WR3_CheckComponentsAndParts : cEdit
    {
        public SDS_WR3_CheckComponentsAndParts(IModule module, bool externalOccurrence) : base(module, "WR3_CheckComponentsAndParts", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            // The three component keys come before the manufacturer-side keys, and the target
            // method's parameters must follow that order.
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?
                .WR3_CheckComponentsAndParts(messages, occurrenceNumber, this.Module.ModuleElement.RecordElement[eRecordSettingKey.BaseStateAbbreviation],
                this.Module.Fields["FK22910"].FieldEdits(), this.Module.Fields["FK22911"].FieldEdits(), this.Module.Fields["FK22912"].FieldEdits(),
                this.Module.Fields["FK22958"].FieldEdits(), this.Module.Fields["FK22960"].FieldEdits(), this.Module.Fields["FK22961"].FieldEdits());
        }
    }
    /// <summary>
    /// WR3_CheckStickerComponentsAndParts uses the same six fields, in the same order, as
    /// WR3_CheckComponentsAndParts; only the code and the target method differ.
    /// </summary>
    public class SDS_WR3_CheckStickerComponentsAndParts : cEdit
    {
        public SDS_WR3_CheckStickerComponentsAndParts(IModule module, bool externalOccurrence) : base(module, "WR3_CheckStickerComponentsAndParts", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?
                .WR3_CheckStickerComponentsAndParts(messages, occurrenceNumber, this.Module.ModuleElement.RecordElement[eRecordSettingKey.BaseStateAbbreviation],
                this.Module.Fields["FK22910"].FieldEdits(), this.Module.Fields["FK22911"].FieldEdits(), this.Module.Fields["FK22912"].FieldEdits(),
                this.Module.Fields["FK22958"].FieldEdits(), this.Module.Fields["FK22960"].FieldEdits(), this.Module.Fields["FK22961"].FieldEdits());
        }
    }
    /// <summary>
    /// Rule 11 22 50ON reads the SiteState setting instead of the BaseStateAbbreviation used by
    /// most rules here. It also passes FK20014 through FieldEdit(1) rather than the FieldEdits()
    /// form.
    /// </summary>
    public class SDS_ON_InterventionJointIdentifier_11_22_50 : cEdit
    {
        public SDS_ON_InterventionJointIdentifier_11_22_50(IModule module, bool externalOccurrence) : base(module, "11 22 50ON", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            // The FieldEdit argument is the constant 1 and does not depend on occurrenceNumber, so
            // FK20014 is read the same way whether or not the reset above applied.
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?
                .ON_InterventionJointIdentifier_11_22_50(messages, occurrenceNumber, this.Module.ModuleElement.RecordElement[eRecordSettingKey.SiteState],
                this.Module.Fields["FK20014"].FieldEdit(1),
                this.Module.Fields["FK21309"].FieldEdits(), this.Module.Fields["FK21311"].FieldEdits(),
                this.Module.Fields["FK21320"].FieldEdits(), this.Module.Fields["FK21331"].FieldEdits());
        }
    }
    /// <summary>
    /// Rule 03 29 16MB passes no state setting. Its target receives messages and the FieldEdit(1)
    /// results for FK20014, FK20120 and FK20306.
    /// </summary>
    public class SDS_MB_Weight_03_29_16 : cEdit
    {
        public SDS_MB_Weight_03_29_16(IModule module, bool externalOccurrence) : base(module, "03 29 16MB", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Each field here is fetched with the fixed argument 1, in the order FK20014, FK20120,
            // FK20306.
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?
                .MB_Weight_03_29_16(messages, this.Module.Fields["FK20014"].FieldEdit(1), this.Module.Fields["FK20120"].FieldEdit(1),
                this.Module.Fields["FK20306"].FieldEdit(1));
        }
    }
    /// <summary>
    /// Rule 11 22 50MB passes the same fields as 11 22 50ON: FK20014 through FieldEdit(1), then
    /// FK21309, FK21311, FK21320 and FK21331. Unlike 11 22 50ON, no state value goes into the call.
    /// </summary>
    public class SDS_MB_InterventionJointIdentifier_11_22_50 : cEdit
    {
        public SDS_MB_InterventionJointIdentifier_11_22_50(IModule module, bool externalOccurrence) : base(module, "11 22 50MB", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            // The four FK213xx keys match the eight-field component rules' FK213xx subset, which
            // also omits FK21313.
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?
                .MB_InterventionJointIdentifier_11_22_50(messages, occurrenceNumber,
                this.Module.Fields["FK20014"].FieldEdit(1),
                this.Module.Fields["FK21309"].FieldEdits(), this.Module.Fields["FK21311"].FieldEdits(),
                this.Module.Fields["FK21320"].FieldEdits(), this.Module.Fields["FK21331"].FieldEdits());
        }
    }
    /// <summary>
    /// Rule 16 16 21SK has no ExternalOccurrence reset and passes occurrenceNumber as received. An
    /// external occurrence numbered 3 reaches the target as 3, not 0.
    /// </summary>
    public class SDS_SK_ProjectField16_16_21 : cEdit
    {
        public SDS_SK_ProjectField16_16_21(IModule module, bool externalOccurrence) : base(module, "16 16 21SK", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // HighwayDistrict is read from the record settings and placed between FK20014's
            // FieldEdit(1) and the six field edits FK21703, FK21719, FK21720, FK21723, FK21724 and
            // FK21725.
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?
                .SK_ProjectField16_16_21(messages, occurrenceNumber, this.Module.Fields["FK20014"].FieldEdit(1),
                this.Module.ModuleElement.RecordElement[eRecordSettingKey.HighwayDistrict],
                this.Module.Fields["FK21703"].FieldEdits(), this.Module.Fields["FK21719"].FieldEdits(),
                this.Module.Fields["FK21720"].FieldEdits(), this.Module.Fields["FK21723"].FieldEdits(),
                this.Module.Fields["FK21724"].FieldEdits(), this.Module.Fields["FK21725"].FieldEdits());
        }
    }
}
