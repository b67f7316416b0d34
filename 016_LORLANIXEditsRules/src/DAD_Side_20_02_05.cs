/*
 * Seven edits, "20 02 05A" to "20 02 05G", pass the HSToolVersion setting and field edits to
 * methods of the same name on the edit-method object DAD_EditMethodFactory returns for the
 * record's fiscal year, and they skip the call when it returns null. A reads only FK12905 and
 * FK12904, in that order. B through G read FK12904, FK12905, FK11309, FK11311, FK11312, FK11320
 * and FK11331. A, B and C pass the occurrence number, while D through G do not. Each edit resets
 * the occurrence number to 0 for external occurrences.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// A lists FK12905 before FK12904, the reverse of B through G; the order follows the target's
    /// parameters, so swapping them would give each field's edits to the other's slot.
    /// </summary>
    public class DAD_Side_20_02_05_A : cEdit
    {
        public DAD_Side_20_02_05_A(IModule module, bool externalOccurrence) : base(module, "20 02 05A", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
            {
                // With ExternalOccurrence true, an incoming occurrence 4 goes out as 0; when it is
                // false, 4 is passed unchanged.
                occurrenceNumber = 0;
            }
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
            .Side_20_02_05_A(messages, occurrenceNumber, Module.ModuleElement.RecordElement[eRecordSettingKey.HSToolVersion],
            Module.Fields["FK12905"].FieldEdits(),
            Module.Fields["FK12904"].FieldEdits()
            );
        }
    }
    /// <summary>
    /// B and C send identical arguments, occurrence number included, each to its own method.
    /// </summary>
    public class DAD_Side_20_02_05_B : cEdit
    {
        public DAD_Side_20_02_05_B(IModule module, bool externalOccurrence) : base(module, "20 02 05B", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            // The arguments are positional and must match the target's parameter order: FK12904,
            // FK12905, then FK11309, FK11311, FK11312, FK11320 and FK11331.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
            .Side_20_02_05_B(messages, occurrenceNumber, Module.ModuleElement.RecordElement[eRecordSettingKey.HSToolVersion],
                        Module.Fields["FK12904"].FieldEdits(),
                        Module.Fields["FK12905"].FieldEdits(),
                        Module.Fields["FK11309"].FieldEdits(),
                        Module.Fields["FK11311"].FieldEdits(),
                        Module.Fields["FK11312"].FieldEdits(),
                        Module.Fields["FK11320"].FieldEdits(),
                        Module.Fields["FK11331"].FieldEdits()
                        );
        }
    }
    /// <summary>
    /// C differs from B only in its edit code "20 02 05C" and the method it calls.
    /// </summary>
    public class DAD_Side_20_02_05_C : cEdit
    {
        public DAD_Side_20_02_05_C(IModule module, bool externalOccurrence) : base(module, "20 02 05C", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            // If the factory returns null for this fiscal year, ?. skips the call and this edit
            // checks nothing.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
            .Side_20_02_05_C(messages, occurrenceNumber, Module.ModuleElement.RecordElement[eRecordSettingKey.HSToolVersion],
            Module.Fields["FK12904"].FieldEdits(),
            Module.Fields["FK12905"].FieldEdits(),
            Module.Fields["FK11309"].FieldEdits(),
            Module.Fields["FK11311"].FieldEdits(),
            Module.Fields["FK11312"].FieldEdits(),
            Module.Fields["FK11320"].FieldEdits(),
            Module.Fields["FK11331"].FieldEdits()
            );
        }
    }
    /// <summary>
    /// D through G pass the same seven field edits as B and C but no occurrence number, so each
    /// calls a method whose leading arguments are the messages and the tool version.
    /// </summary>
    public class DAD_Side_20_02_05_D : cEdit
    {
        public DAD_Side_20_02_05_D(IModule module, bool externalOccurrence) : base(module, "20 02 05D", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            // Nothing runs for fiscal years where the factory returns null.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
            .Side_20_02_05_D(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.HSToolVersion],
            Module.Fields["FK12904"].FieldEdits(),
            Module.Fields["FK12905"].FieldEdits(),
            Module.Fields["FK11309"].FieldEdits(),
            Module.Fields["FK11311"].FieldEdits(),
            Module.Fields["FK11312"].FieldEdits(),
            Module.Fields["FK11320"].FieldEdits(),
            Module.Fields["FK11331"].FieldEdits()
            );
        }
    }
    /// <summary>
    /// Same inputs as D, calling Side_20_02_05_E under the edit code "20 02 05E".
    /// </summary>
    public class DAD_Side_20_02_05_E : cEdit
    {
        public DAD_Side_20_02_05_E(IModule module, bool externalOccurrence) : base(module, "20 02 05E", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
            .Side_20_02_05_E(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.HSToolVersion],
            Module.Fields["FK12904"].FieldEdits(),
            Module.Fields["FK12905"].FieldEdits(),
            Module.Fields["FK11309"].FieldEdits(),
            Module.Fields["FK11311"].FieldEdits(),
            Module.Fields["FK11312"].FieldEdits(),
            Module.Fields["FK11320"].FieldEdits(),
            Module.Fields["FK11331"].FieldEdits()
            );
        }
    }
    /// <summary>
    /// Same inputs as D, calling Side_20_02_05_F under the edit code "20 02 05F".
    /// </summary>
    public class DAD_Side_20_02_05_F : cEdit
    {
        public DAD_Side_20_02_05_F(IModule module, bool externalOccurrence) : base(module, "20 02 05F", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
            .Side_20_02_05_F(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.HSToolVersion],
            Module.Fields["FK12904"].FieldEdits(),
            Module.Fields["FK12905"].FieldEdits(),
            Module.Fields["FK11309"].FieldEdits(),
            Module.Fields["FK11311"].FieldEdits(),
            Module.Fields["FK11312"].FieldEdits(),
            Module.Fields["FK11320"].FieldEdits(),
            Module.Fields["FK11331"].FieldEdits()
            );
        }
    }
    /// <summary>
    /// Same inputs as D, calling Side_20_02_05_G under the edit code "20 02 05G".
    /// </summary>
    public class DAD_Side_20_02_05_G : cEdit
    {
        public DAD_Side_20_02_05_G(IModule module, bool externalOccurrence) : base(module, "20 02 05G", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            // The record's FiscalYear picks the edit-method object on each Validate call, so a
            // different year may resolve to a different object or to null.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
            .Side_20_02_05_G(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.HSToolVersion],
            Module.Fields["FK12904"].FieldEdits(),
            Module.Fields["FK12905"].FieldEdits(),
            Module.Fields["FK11309"].FieldEdits(),
            Module.Fields["FK11311"].FieldEdits(),
            Module.Fields["FK11312"].FieldEdits(),
            Module.Fields["FK11320"].FieldEdits(),
            Module.Fields["FK11331"].FieldEdits()
            );
        }
    }
}
