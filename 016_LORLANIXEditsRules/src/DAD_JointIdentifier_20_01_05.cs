/*
 * Seven edits, "20 01 05A" to "20 01 05G", each pass record data to a method of the same name on
 * the edit-method object DAD_EditMethodFactory returns for the record's fiscal year. They do
 * nothing when the factory returns null. A reads only FK12904, the others add FK11309, FK11311,
 * FK11320 and FK11331, and C through G also add FK11312. A, C and G pass the occurrence number,
 * but B, D, E and F do not, and B passes one selected FK12904 edit instead of the full set.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_JointIdentifier_20_01_05_A : cEdit
    {
        public DAD_JointIdentifier_20_01_05_A(IModule module, bool externalOccurrence) : base(module, "20 01 05A", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
            {
                // For example, with ExternalOccurrence set, an incoming occurrence 3 reaches the
                // edit method as 0; when it is not set, 3 passes through unchanged.
                occurrenceNumber = 0;
            }
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
            .JointIdentifier_20_01_05_A(messages, occurrenceNumber, Module.ModuleElement.RecordElement[eRecordSettingKey.HSToolVersion],
            Module.Fields["FK12904"].FieldEdits()
            );
        }
    }

    /// <summary>
    /// B's call takes no occurrence number, only the messages, the tool version and the field
    /// edits.
    /// </summary>
    public class DAD_JointIdentifier_20_01_05_B : cEdit
    {
        public DAD_JointIdentifier_20_01_05_B(IModule module, bool externalOccurrence) : base(module, "20 01 05B", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            // FieldEdit(1) passes the single FK12904 edit selected by the literal 1 instead of the
            // whole set from FieldEdits(), while the other fields still pass all their edits.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
            .JointIdentifier_20_01_05_B(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.HSToolVersion],
            Module.Fields["FK12904"].FieldEdit(1),
            Module.Fields["FK11309"].FieldEdits(),
            Module.Fields["FK11311"].FieldEdits(),
            Module.Fields["FK11320"].FieldEdits(),
            Module.Fields["FK11331"].FieldEdits()
            );
        }
    }
    /// <summary>
    /// C passes the occurrence number and adds FK11312 to B's fields, placing it between FK11311
    /// and FK11320.
    /// </summary>
    public class DAD_JointIdentifier_20_01_05_C : cEdit
    {
        public DAD_JointIdentifier_20_01_05_C(IModule module, bool externalOccurrence) : base(module, "20 01 05C", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            // The arguments are positional and must match the parameter list of
            // JointIdentifier_20_01_05_C; edits D through G use this same field order.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
            .JointIdentifier_20_01_05_C(messages, occurrenceNumber, Module.ModuleElement.RecordElement[eRecordSettingKey.HSToolVersion],
            Module.Fields["FK12904"].FieldEdits(),
            Module.Fields["FK11309"].FieldEdits(),
            Module.Fields["FK11311"].FieldEdits(),
            Module.Fields["FK11312"].FieldEdits(),
            Module.Fields["FK11320"].FieldEdits(),
            Module.Fields["FK11331"].FieldEdits()
            );
        }
    }
    /// <summary>
    /// D, E and F pass identical arguments, meaning all the field edits and no occurrence number,
    /// and differ only in the edit code and the method they call.
    /// </summary>
    public class DAD_JointIdentifier_20_01_05_D : cEdit
    {
        public DAD_JointIdentifier_20_01_05_D(IModule module, bool externalOccurrence) : base(module, "20 01 05D", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            // A null factory result for the record's fiscal year skips this call, so no validation
            // happens for that year.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
            .JointIdentifier_20_01_05_D(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.HSToolVersion],
            Module.Fields["FK12904"].FieldEdits(),
            Module.Fields["FK11309"].FieldEdits(),
            Module.Fields["FK11311"].FieldEdits(),
            Module.Fields["FK11312"].FieldEdits(),
            Module.Fields["FK11320"].FieldEdits(),
            Module.Fields["FK11331"].FieldEdits()
            );
        }
    }
    /// <summary>
    /// Same inputs as D, calling JointIdentifier_20_01_05_E under the edit code "20 01 05E".
    /// </summary>
    public class DAD_JointIdentifier_20_01_05_E : cEdit
    {
        public DAD_JointIdentifier_20_01_05_E(IModule module, bool externalOccurrence) : base(module, "20 01 05E", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
            .JointIdentifier_20_01_05_E(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.HSToolVersion],
            Module.Fields["FK12904"].FieldEdits(),
            Module.Fields["FK11309"].FieldEdits(),
            Module.Fields["FK11311"].FieldEdits(),
            Module.Fields["FK11312"].FieldEdits(),
            Module.Fields["FK11320"].FieldEdits(),
            Module.Fields["FK11331"].FieldEdits()
            );
        }
    }
    /// <summary>
    /// Same inputs as D and E, calling JointIdentifier_20_01_05_F under the edit code "20 01 05F".
    /// </summary>
    public class DAD_JointIdentifier_20_01_05_F : cEdit
    {
        public DAD_JointIdentifier_20_01_05_F(IModule module, bool externalOccurrence) : base(module, "20 01 05F", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
            .JointIdentifier_20_01_05_F(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.HSToolVersion],
            Module.Fields["FK12904"].FieldEdits(),
            Module.Fields["FK11309"].FieldEdits(),
            Module.Fields["FK11311"].FieldEdits(),
            Module.Fields["FK11312"].FieldEdits(),
            Module.Fields["FK11320"].FieldEdits(),
            Module.Fields["FK11331"].FieldEdits()
            );
        }
    }
    /// <summary>
    /// G passes C's full argument list, occurrence number included, to JointIdentifier_20_01_05_G.
    /// </summary>
    public class DAD_JointIdentifier_20_01_05_G : cEdit
    {
        public DAD_JointIdentifier_20_01_05_G(IModule module, bool externalOccurrence) : base(module, "20 01 05G", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
            {
                // External occurrences reach G as occurrence 0.
                occurrenceNumber = 0;
            }
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
            .JointIdentifier_20_01_05_G(messages, occurrenceNumber, Module.ModuleElement.RecordElement[eRecordSettingKey.HSToolVersion],
            Module.Fields["FK12904"].FieldEdits(),
            Module.Fields["FK11309"].FieldEdits(),
            Module.Fields["FK11311"].FieldEdits(),
            Module.Fields["FK11312"].FieldEdits(),
            Module.Fields["FK11320"].FieldEdits(),
            Module.Fields["FK11331"].FieldEdits()
            );
        }
    }
}
