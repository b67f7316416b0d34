using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// 10 02 16 C - Effective 01/04/2014, Retrieved the same as EDB055304
    /// </summary>
    public class SDS_DiagnosisCode_10_02_16_C : cEdit
    {
        /// <summary>
        /// Base Field Constructor
        /// </summary>
        public SDS_DiagnosisCode_10_02_16_C(IModule module,  bool externalOccurrence) :
                    base(module, "10 02 16C", externalOccurrence) { }

        /// <summary>
        /// Validates the edit
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Unlike the provider and anaesthetist edits, the incoming occurrence number is passed
            // unchanged here, even when the edit is external. All occurrences of FK21104 are
            // passed, and the callee uses the number to pick among them.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisCode_10_02_16_C(messages,
                occurrenceNumber,
                Module.Fields["FK21104"].FieldEdits());
        }
    }

    /// <summary>
    /// 10 02 16 D - Effective 01/04/2014, Retrieved the same as EDB055304
    /// </summary>
    public class SDS_DiagnosisCode_10_02_16_D : cEdit
    {
        /// <summary>
        /// Base Field Constructor
        /// </summary>
        public SDS_DiagnosisCode_10_02_16_D(IModule module,  bool externalOccurrence) :
                    base(module, "10 02 16D", externalOccurrence) { }

        /// <summary>
        /// Validates the edit
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The D variant passes the occurrence number and all FK21104 occurrences, exactly as C
            // does, but calls its own rule. A null factory result for the fiscal year adds no
            // message.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisCode_10_02_16_D(messages,
                occurrenceNumber,
                Module.Fields["FK21104"].FieldEdits());
        }
    }

    /// <summary>
    /// 10 02 16 E - Effective 01/04/2009, Retrieved the same as EDB055304
    /// </summary>
    public class SDS_DiagnosisCode_10_02_16_E : cEdit
    {
        /// <summary>
        /// Base Field Constructor
        /// </summary>
        public SDS_DiagnosisCode_10_02_16_E(IModule module,  bool externalOccurrence) :
                    base(module, "10 02 16E", externalOccurrence) { }

        /// <summary>
        /// Validates the edit
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The E variant passes the same arguments as the other 10 02 16 edits. The rule chosen
            // differs by method, and the occurrence number is not reset for external runs.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisCode_10_02_16_E(messages,
                occurrenceNumber,
                Module.Fields["FK21104"].FieldEdits());
        }
    }

    /// <summary>
    /// 10 02 16 F - Effective 01/04/2009, Retrieved the same as EDB055304
    /// </summary>
    public class SDS_DiagnosisCode_10_02_16_F : cEdit
    {
        /// <summary>
        /// Base Field Constructor
        /// </summary>
        public SDS_DiagnosisCode_10_02_16_F(IModule module,  bool externalOccurrence) :
                    base(module, "10 02 16F", externalOccurrence) { }

        /// <summary>
        /// Validates the edit
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The F variant passes the occurrence number with every FK21104 entry. A null factory
            // result skips the edit.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisCode_10_02_16_F(messages,
                occurrenceNumber,
                Module.Fields["FK21104"].FieldEdits());
        }
    }

    /// <summary>
    /// 10 02 16 G - Effective 01/04/2009, Retrieved the same as EDB055304
    /// </summary>
    public class SDS_DiagnosisCode_10_02_16_G : cEdit
    {
        /// <summary>
        /// Base Field Constructor
        /// </summary>
        public SDS_DiagnosisCode_10_02_16_G(IModule module,  bool externalOccurrence) :
                    base(module, "10 02 16G", externalOccurrence) { }

        /// <summary>
        /// Validates the edit
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The G variant passes the same arguments as the other 10 02 16 edits. Only the called
            // rule differs.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisCode_10_02_16_G(messages,
                occurrenceNumber,
                Module.Fields["FK21104"].FieldEdits());
        }
    }

    /// <summary>
    /// 10 02 16 H - Effective 01/04/2009, Retrieved the same as EDB055304
    /// </summary>
    public class SDS_DiagnosisCode_10_02_16_H : cEdit
    {
        /// <summary>
        /// Base Field Constructor
        /// </summary>
        public SDS_DiagnosisCode_10_02_16_H(IModule module,  bool externalOccurrence) :
                    base(module, "10 02 16H", externalOccurrence) { }

        /// <summary>
        /// Validates the edit
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The H variant passes the occurrence number unchanged and FK21104 with all
            // occurrences.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisCode_10_02_16_H(messages,
                occurrenceNumber,
                Module.Fields["FK21104"].FieldEdits());
        }
    }

    /// <summary>
    /// 10 02 16 I - Effective 01/04/2009, Retrieved the same as EDB055304
    /// </summary>
    public class SDS_DiagnosisCode_10_02_16_I : cEdit
    {
        /// <summary>
        /// Base Field Constructor
        /// </summary>
        public SDS_DiagnosisCode_10_02_16_I(IModule module,  bool externalOccurrence) :
                    base(module, "10 02 16I", externalOccurrence) { }

        /// <summary>
        /// Validates the edit
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisCode_10_02_16_I(messages,
                occurrenceNumber,
                Module.Fields["FK21104"].FieldEdits());
        }
    }

    /// <summary>
    /// 10 02 16 J - Effective 01/04/2009, Retrieved the same as EDB055304
    /// </summary>
    public class SDS_DiagnosisCode_10_02_16_J : cEdit
    {
        /// <summary>
        /// Base Field Constructor
        /// </summary>
        public SDS_DiagnosisCode_10_02_16_J(IModule module,  bool externalOccurrence) :
                    base(module, "10 02 16J", externalOccurrence) { }

        /// <summary>
        /// Validates the edit
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The J variant is the last of this family and passes arguments identical to those of
            // C through I.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisCode_10_02_16_J(messages,
                occurrenceNumber,
                Module.Fields["FK21104"].FieldEdits());
        }
    }
}
