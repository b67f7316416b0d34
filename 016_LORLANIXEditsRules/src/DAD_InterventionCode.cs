/*
 * Intervention code edits, every one of which uses the FK11309 field edits. Each gives its edit
 * code to cEdit and hands its check to the rule object that DAD_EditMethodFactory.Create returns
 * for the record's fiscal year. Most of them set the occurrence number to 0 before forwarding it
 * when built for an external occurrence; the rest pass it through unchanged or leave it out.
 * Besides FK11309, the rules draw on FK11104, FK11105, FK11304, FK11323, FK11312, a single FK10106
 * entry and the record's SubmitProvince setting, in the positional order each rule method expects.
 */
using LORLANIX.ClassInterfaces;
namespace LORLANIX.EditsRules
{
    public class DAD_InterventionCode_11_02_51_C : cEdit
    {
        /// <summary>
        /// The code string given to the base constructor mirrors the class name, with a letter
        /// suffix written in lower case, so DAD_InterventionCode_11_02_51_C registers as 11 02 51c.
        /// </summary>
        public DAD_InterventionCode_11_02_51_C(IModule module, bool externalOccurrence)
            : base(module, "11 02 51c", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // When the edit was built for an external occurrence, the rule is told occurrence 0
            // instead of the number passed in; the reassignment only touches this method's copy of
            // the int.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            // The rule sees every FK11309 field edit but only the single FK10106 entry picked by
            // FieldEdit(1), and the Module.Fields lookups run only when Create returns a rule set.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.InterventionCode_11_02_51_C(
                    messages, occurrenceNumber, Module.Fields["FK11309"].FieldEdits(), Module.Fields["FK10106"].FieldEdit(1));
        }
    }

    public class DAD_InterventionCode_11_02_51_D : cEdit
    {
        public DAD_InterventionCode_11_02_51_D(IModule module, bool externalOccurrence)
            : base(module, "11 02 51d", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            // 11 02 51d takes exactly the inputs of 11 02 51c, after the same reset, so any
            // difference lies in the rule method.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.InterventionCode_11_02_51_D(
                    messages, occurrenceNumber, Module.Fields["FK11309"].FieldEdits(), Module.Fields["FK10106"].FieldEdit(1));
        }
    }

    public class DAD_InterventionCode_11_02_56_A : cEdit
    {
        public DAD_InterventionCode_11_02_56_A(IModule module, bool externalOccurrence)
            : base(module, "11 02 56a", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            // 11 02 56a and 11 02 56b both forward the FK11309 and FK11104 collections, in that
            // order.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.InterventionCode_11_02_56_A(
                    messages, occurrenceNumber, Module.Fields["FK11309"].FieldEdits(), Module.Fields["FK11104"].FieldEdits());
        }
    }

    public class DAD_InterventionCode_11_02_56_B : cEdit
    {
        public DAD_InterventionCode_11_02_56_B(IModule module, bool externalOccurrence)
            : base(module, "11 02 56b", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.InterventionCode_11_02_56_B(
                    messages, occurrenceNumber, Module.Fields["FK11309"].FieldEdits(), Module.Fields["FK11104"].FieldEdits());
        }
    }

    public class DAD_InterventionCode_11_02_56_C : cEdit
    {
        public DAD_InterventionCode_11_02_56_C(IModule module, bool externalOccurrence)
            : base(module, "11 02 56c", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            // 11 02 56c adds the FK11105 collection as a third argument after FK11309 and FK11104.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.InterventionCode_11_02_56_C(
                    messages, occurrenceNumber, Module.Fields["FK11309"].FieldEdits(), Module.Fields["FK11104"].FieldEdits(),
                    Module.Fields["FK11105"].FieldEdits());
        }
    }

    public class DAD_InterventionCode_11_02_66 : cEdit
    {
        public DAD_InterventionCode_11_02_66(IModule module, bool externalOccurrence)
            : base(module, "11 02 66", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            // This rule method receives only messages and the complete FK11309 and FK11104
            // collections, with no occurrence argument.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.InterventionCode_11_02_66(
                    messages, Module.Fields["FK11309"].FieldEdits(), Module.Fields["FK11104"].FieldEdits());
        }
    }

    public class DAD_InterventionCode_11_02_58 : cEdit
    {
        public DAD_InterventionCode_11_02_58(IModule module, bool externalOccurrence)
            : base(module, "11 02 58", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // 11 02 58 has no external-occurrence branch and gives the rule no occurrence number;
            // it passes the FK11309 and FK11304 collections.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.InterventionCode_11_02_58(
                    messages, Module.Fields["FK11309"].FieldEdits(), Module.Fields["FK11304"].FieldEdits());
        }
    }

    public class DAD_InterventionCode_11_02_57 : cEdit
    {
        public DAD_InterventionCode_11_02_57(IModule module, bool externalOccurrence)
            : base(module, "11 02 57", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The reset comes before the call, so for an external occurrence the rule below
            // receives 0 along with the province setting.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            // Along with the FK11309 collection, the rule gets the record-level SubmitProvince
            // setting, read through the record element's indexer with
            // eRecordSettingKey.SubmitProvince rather than from Module.Fields.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.InterventionCode_11_02_57(
                    messages, occurrenceNumber, Module.ModuleElement.RecordElement[eRecordSettingKey.SubmitProvince],
                    Module.Fields["FK11309"].FieldEdits());
        }
    }

    public class DAD_MainInterventionCode_11_02_59 : cEdit
    {
        public DAD_MainInterventionCode_11_02_59(IModule module, bool externalOccurrence)
            : base(module, "11 02 59", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            // 11 02 59 is the one edit in this group that hands over single entries, FieldEdit(1)
            // of FK11309, FK11104 and FK11312, instead of whole collections, and it passes no
            // occurrence number.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.MainInterventionCode_11_02_59(
                    messages, Module.Fields["FK11309"].FieldEdit(1), Module.Fields["FK11104"].FieldEdit(1),
                    Module.Fields["FK11312"].FieldEdit(1));
        }
    }

    public class DAD_InterventionCode_11_02_60 : cEdit
    {
        public DAD_InterventionCode_11_02_60(IModule module, bool externalOccurrence)
            : base(module, "11 02 60", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            // 11 02 60 forwards the occurrence number, reset or not, with the FK11309 and FK11104
            // collections.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.InterventionCode_11_02_60(
                    messages, occurrenceNumber, Module.Fields["FK11309"].FieldEdits(), Module.Fields["FK11104"].FieldEdits());
        }
    }

    public class DAD_InterventionCode_11_02_64 : cEdit
    {
        public DAD_InterventionCode_11_02_64(IModule module, bool externalOccurrence)
            : base(module, "11 02 64", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            // 11 02 64 sends the same three collections as 11 02 56c, FK11309, FK11104 and
            // FK11105, in that order.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.InterventionCode_11_02_64(
                    messages, occurrenceNumber, Module.Fields["FK11309"].FieldEdits(),
                    Module.Fields["FK11104"].FieldEdits(), Module.Fields["FK11105"].FieldEdits());
        }
    }

    public class DAD_InterventionCode_11_02_65 : cEdit
    {
        public DAD_InterventionCode_11_02_65(IModule module, bool externalOccurrence)
            : base(module, "11 02 65", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // 11 02 65 has no external-occurrence branch, so the rule receives the occurrence
            // number exactly as Validate got it, with only the FK11309 collection.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.InterventionCode_11_02_65(
                    messages, occurrenceNumber, Module.Fields["FK11309"].FieldEdits());
        }
    }

    public class DAD_InterventionCode_11_02_67 : cEdit
    {
        public DAD_InterventionCode_11_02_67(IModule module, bool externalOccurrence)
            : base(module, "11 02 67", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            // 11 02 67 repeats the inputs of 11 02 60 against its own rule method.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.InterventionCode_11_02_67(
                    messages, occurrenceNumber, Module.Fields["FK11309"].FieldEdits(), Module.Fields["FK11104"].FieldEdits());
        }
    }

    public class DAD_InterventionCode_11_02_68 : cEdit
    {
        public DAD_InterventionCode_11_02_68(IModule module, bool externalOccurrence)
            : base(module, "11 02 68", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // 11 02 68 also forwards the occurrence number unchanged and passes the FK11309,
            // FK11304 and FK11323 collections, in that order.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.InterventionCode_11_02_68(
                    messages, occurrenceNumber, Module.Fields["FK11309"].FieldEdits(),
                    Module.Fields["FK11304"].FieldEdits(), Module.Fields["FK11323"].FieldEdits());
        }
    }
}
