/*
 * Seventeen edits, one for each ancillary field numbered 11 through 27, each check one record
 * value through a rule method chosen by the record's fiscal year. Every constructor gives cEdit a
 * code made of the fixed groups 03 11 05 plus the field number. Every Validate fetches the
 * fiscal-year rule set from DAD_EditMethodFactory and forwards the messages sink with FieldEdit(1)
 * of the key FK102 followed by that same number. The classes keep no state of their own, and none
 * forwards the occurrence number it receives.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Field 11 shows the pattern all seventeen classes follow: field N uses edit code 03 11 05 N,
    /// field key FK102N and rule method AncillaryFieldN_03_11_05. For field 11 that gives 03 11 05
    /// 11, FK10211 and AncillaryField11_03_11_05.
    /// </summary>
    public class DAD_AncillaryField11_03_11_05 : cEdit
    {
        /// <summary>
        /// externalOccurrence has no default here, unlike several other edits in this namespace, so
        /// every caller must supply it.
        /// </summary>
        public DAD_AncillaryField11_03_11_05(IModule module, bool externalOccurrence)
            : base(module, "03 11 05 11", externalOccurrence)
        {
        }

        /// <summary>
        /// occurrenceNumber satisfies the cEdit override but is dropped; the rule method receives
        /// only the messages sink and one field value.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The fiscal year is read from the record on every call, so the rule set follows the
            // current record. With ?., a null factory result skips the rule call and also the
            // Module.Fields lookup in its arguments, so nothing is reported.
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .AncillaryField11_03_11_05(
                    messages,
                    Module.Fields["FK10211"].FieldEdit(1));
        }
    }

    /// <summary>
    /// Field 12 edit: code 03 11 05 12 and key FK10212. Any change to the dispatch pattern above
    /// has to be repeated in each of these classes.
    /// </summary>
    public class DAD_AncillaryField12_03_11_05 : cEdit
    {
        public DAD_AncillaryField12_03_11_05(IModule module, bool externalOccurrence)
            : base(module, "03 11 05 12", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .AncillaryField12_03_11_05(
                    messages,
                    Module.Fields["FK10212"].FieldEdit(1));
        }
    }

    /// <summary>
    /// Field 13 edit: code 03 11 05 13 and key FK10213, dispatched through the fiscal-year factory
    /// like field 11.
    /// </summary>
    public class DAD_AncillaryField13_03_11_05 : cEdit
    {
        public DAD_AncillaryField13_03_11_05(IModule module, bool externalOccurrence)
            : base(module, "03 11 05 13", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .AncillaryField13_03_11_05(
                    messages,
                    Module.Fields["FK10213"].FieldEdit(1));
        }
    }

    /// <summary>
    /// Field 14 edit: code 03 11 05 14 and key FK10214; the occurrence number is ignored, as in the
    /// others.
    /// </summary>
    public class DAD_AncillaryField14_03_11_05 : cEdit
    {
        public DAD_AncillaryField14_03_11_05(IModule module, bool externalOccurrence)
            : base(module, "03 11 05 14", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .AncillaryField14_03_11_05(
                    messages,
                    Module.Fields["FK10214"].FieldEdit(1));
        }
    }

    /// <summary>
    /// Field 15 edit: code 03 11 05 15 and key FK10215, passed to AncillaryField15_03_11_05.
    /// </summary>
    public class DAD_AncillaryField15_03_11_05 : cEdit
    {
        public DAD_AncillaryField15_03_11_05(IModule module, bool externalOccurrence)
            : base(module, "03 11 05 15", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .AncillaryField15_03_11_05(
                    messages,
                    Module.Fields["FK10215"].FieldEdit(1));
        }
    }

    /// <summary>
    /// Field 16 edit: code 03 11 05 16 and key FK10216; a null factory result means no check runs.
    /// </summary>
    public class DAD_AncillaryField16_03_11_05 : cEdit
    {
        public DAD_AncillaryField16_03_11_05(IModule module, bool externalOccurrence)
            : base(module, "03 11 05 16", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .AncillaryField16_03_11_05(
                    messages,
                    Module.Fields["FK10216"].FieldEdit(1));
        }
    }

    /// <summary>
    /// Field 17 edit: code 03 11 05 17 and key FK10217, with the same single-value dispatch.
    /// </summary>
    public class DAD_AncillaryField17_03_11_05 : cEdit
    {
        public DAD_AncillaryField17_03_11_05(IModule module, bool externalOccurrence)
            : base(module, "03 11 05 17", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .AncillaryField17_03_11_05(
                    messages,
                    Module.Fields["FK10217"].FieldEdit(1));
        }
    }

    /// <summary>
    /// Field 18 edit: code 03 11 05 18, key FK10218 and rule AncillaryField18_03_11_05.
    /// </summary>
    public class DAD_AncillaryField18_03_11_05 : cEdit
    {
        public DAD_AncillaryField18_03_11_05(IModule module, bool externalOccurrence)
            : base(module, "03 11 05 18", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .AncillaryField18_03_11_05(
                    messages,
                    Module.Fields["FK10218"].FieldEdit(1));
        }
    }

    /// <summary>
    /// Field 19 edit: code 03 11 05 19 and key FK10219. The code, key and method must change
    /// together to keep the pattern.
    /// </summary>
    public class DAD_AncillaryField19_03_11_05 : cEdit
    {
        public DAD_AncillaryField19_03_11_05(IModule module, bool externalOccurrence)
            : base(module, "03 11 05 19", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .AncillaryField19_03_11_05(
                    messages,
                    Module.Fields["FK10219"].FieldEdit(1));
        }
    }

    /// <summary>
    /// Field 20 edit: code 03 11 05 20, key FK10220 and rule AncillaryField20_03_11_05.
    /// </summary>
    public class DAD_AncillaryField20_03_11_05 : cEdit
    {
        public DAD_AncillaryField20_03_11_05(IModule module, bool externalOccurrence)
            : base(module, "03 11 05 20", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .AncillaryField20_03_11_05(
                    messages,
                    Module.Fields["FK10220"].FieldEdit(1));
        }
    }

    /// <summary>
    /// Field 21 edit: code 03 11 05 21 and key FK10221, dispatched by fiscal year.
    /// </summary>
    public class DAD_AncillaryField21_03_11_05 : cEdit
    {
        public DAD_AncillaryField21_03_11_05(IModule module, bool externalOccurrence)
            : base(module, "03 11 05 21", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .AncillaryField21_03_11_05(
                    messages,
                    Module.Fields["FK10221"].FieldEdit(1));
        }
    }

    /// <summary>
    /// Field 22 edit: code 03 11 05 22 and key FK10222; the occurrence number is not forwarded.
    /// </summary>
    public class DAD_AncillaryField22_03_11_05 : cEdit
    {
        public DAD_AncillaryField22_03_11_05(IModule module, bool externalOccurrence)
            : base(module, "03 11 05 22", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .AncillaryField22_03_11_05(
                    messages,
                    Module.Fields["FK10222"].FieldEdit(1));
        }
    }

    /// <summary>
    /// Field 23 edit: code 03 11 05 23, key FK10223 and rule AncillaryField23_03_11_05.
    /// </summary>
    public class DAD_AncillaryField23_03_11_05 : cEdit
    {
        public DAD_AncillaryField23_03_11_05(IModule module, bool externalOccurrence)
            : base(module, "03 11 05 23", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .AncillaryField23_03_11_05(
                    messages,
                    Module.Fields["FK10223"].FieldEdit(1));
        }
    }

    /// <summary>
    /// Field 24 edit: code 03 11 05 24 and key FK10224, with the shared null-conditional dispatch.
    /// </summary>
    public class DAD_AncillaryField24_03_11_05 : cEdit
    {
        public DAD_AncillaryField24_03_11_05(IModule module, bool externalOccurrence)
            : base(module, "03 11 05 24", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .AncillaryField24_03_11_05(
                    messages,
                    Module.Fields["FK10224"].FieldEdit(1));
        }
    }

    /// <summary>
    /// Field 25 edit: code 03 11 05 25 and key FK10225.
    /// </summary>
    public class DAD_AncillaryField25_03_11_05 : cEdit
    {
        public DAD_AncillaryField25_03_11_05(IModule module, bool externalOccurrence)
            : base(module, "03 11 05 25", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .AncillaryField25_03_11_05(
                    messages,
                    Module.Fields["FK10225"].FieldEdit(1));
        }
    }

    /// <summary>
    /// Field 26 edit: code 03 11 05 26, key FK10226 and rule AncillaryField26_03_11_05.
    /// </summary>
    public class DAD_AncillaryField26_03_11_05 : cEdit
    {
        public DAD_AncillaryField26_03_11_05(IModule module, bool externalOccurrence)
            : base(module, "03 11 05 26", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .AncillaryField26_03_11_05(
                    messages,
                    Module.Fields["FK10226"].FieldEdit(1));
        }
    }

    /// <summary>
    /// Field 27 edit, the last in the run: code 03 11 05 27 and key FK10227.
    /// DAD_NT_Ancillary_03_11_08 reads all seventeen keys, FK10211 to FK10227, in one call.
    /// </summary>
    public class DAD_AncillaryField27_03_11_05 : cEdit
    {
        public DAD_AncillaryField27_03_11_05(IModule module, bool externalOccurrence)
            : base(module, "03 11 05 27", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .AncillaryField27_03_11_05(
                    messages,
                    Module.Fields["FK10227"].FieldEdit(1));
        }
    }
}
