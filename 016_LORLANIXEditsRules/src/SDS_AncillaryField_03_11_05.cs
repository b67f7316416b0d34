using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    /// <summary>
    /// 03 11 05 11 - Effective 01/04/2014, Updated same as EDB031236 to reflect the value of "6" (for ABANDONED)
    /// </summary>
    public class SDS_AncillaryField11_03_11_05 : cEdit
    {
        /// <summary>
        /// Base Field Constructor
        /// </summary>
        public SDS_AncillaryField11_03_11_05(IModule module,  bool externalOccurrence) :
                    base(module,  "03 11 05 11", externalOccurrence) { }
        /// <summary>
        /// Validates the edit
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Each ancillary-field class in this file checks one field, 11 to 27, mapped to
            // FK20211 to FK20227 at occurrence 1. The class number, edit code, method name and
            // field key must stay aligned: for field 11 these are "03 11 05 11", AncillaryField11
            // and FK20211.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AncillaryField11_03_11_05(messages,
                 Module.Fields["FK20211"].FieldEdit(1));
        }
    }
    /// <summary>
    /// 03 11 05 12 - Effective 01/04/2014, Updated same as EDB031236 to reflect the value of "6" (for ABANDONED)
    /// </summary>
    public class SDS_AncillaryField12_03_11_05 : cEdit
    {
        /// <summary>
        /// Base Field Constructor
        /// </summary>
        public SDS_AncillaryField12_03_11_05(IModule module, bool externalOccurrence) :
                    base(module, "03 11 05 12", externalOccurrence) { }
        /// <summary>
        /// Validates the edit
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Field 12 maps to FK20212 at occurrence 1. A null factory result for the fiscal year
            // means no message is raised.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AncillaryField12_03_11_05(messages,
                Module.Fields["FK20212"].FieldEdit(1));
        }
    }
    /// <summary>
    /// 03 11 05 13 - Effective 01/04/2014, Updated same as EDB031236 to reflect the value of "6" (for ABANDONED)
    /// </summary>
    public class SDS_AncillaryField13_03_11_05 : cEdit
    {
        /// <summary>
        /// Base Field Constructor
        /// </summary>
        public SDS_AncillaryField13_03_11_05(IModule module,  bool externalOccurrence) :
                    base(module,  "03 11 05 13", externalOccurrence) { }
        /// <summary>
        /// Validates the edit
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Field 13 maps to FK20213. Only occurrence 1 is checked, and a null factory result
            // skips the edit.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AncillaryField13_03_11_05(messages,
                 Module.Fields["FK20213"].FieldEdit(1));
        }
    }
    /// <summary>
    /// 03 11 05 14 - Effective 01/04/2014, Updated same as EDB031236 to reflect the value of "6" (for ABANDONED)
    /// </summary>
    public class SDS_AncillaryField14_03_11_05 : cEdit
    {
        /// <summary>
        /// Base Field Constructor
        /// </summary>
        public SDS_AncillaryField14_03_11_05(IModule module,  bool externalOccurrence) :
                    base(module,  "03 11 05 14", externalOccurrence) { }
        /// <summary>
        /// Validates the edit
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Field 14 maps to FK20214. The rule is chosen by fiscal year, and a null result adds
            // no message.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AncillaryField14_03_11_05(messages,
                 Module.Fields["FK20214"].FieldEdit(1));
        }
    }
    /// <summary>
    /// 03 11 05 15 - Effective 01/04/2014, Updated same as EDB031236 to reflect the value of "6" (for ABANDONED)
    /// </summary>
    public class SDS_AncillaryField15_03_11_05 : cEdit
    {
        /// <summary>
        /// Base Field Constructor
        /// </summary>
        public SDS_AncillaryField15_03_11_05(IModule module,  bool externalOccurrence) :
                    base(module,  "03 11 05 15", externalOccurrence) { }
        /// <summary>
        /// Validates the edit
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Field 15 maps to FK20215 at occurrence 1. The method name and the field key must
            // change together.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AncillaryField15_03_11_05(messages,
                 Module.Fields["FK20215"].FieldEdit(1));
        }
    }
    /// <summary>
    /// 03 11 05 16 - Effective 01/04/2014, Updated same as EDB031236 to reflect the value of "6" (for ABANDONED)
    /// </summary>
    public class SDS_AncillaryField16_03_11_05 : cEdit
    {
        /// <summary>
        /// Base Field Constructor
        /// </summary>
        public SDS_AncillaryField16_03_11_05(IModule module,  bool externalOccurrence) :
                    base(module,  "03 11 05 16", externalOccurrence) { }
        /// <summary>
        /// Validates the edit
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Field 16 maps to FK20216 at occurrence 1. When the factory returns null, nothing is
            // validated.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AncillaryField16_03_11_05(messages,
                 Module.Fields["FK20216"].FieldEdit(1));
        }
    }
    /// <summary>
    /// 03 11 05 17 - Effective 01/04/2014, Updated same as EDB031236 to reflect the value of "6" (for ABANDONED)
    /// </summary>
    public class SDS_AncillaryField17_03_11_05 : cEdit
    {
        /// <summary>
        /// Base Field Constructor
        /// </summary>
        public SDS_AncillaryField17_03_11_05(IModule module,  bool externalOccurrence) :
                    base(module,  "03 11 05 17", externalOccurrence) { }
        /// <summary>
        /// Validates the edit
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Field 17 maps to FK20217 at occurrence 1. A null factory result for the fiscal year
            // produces no message.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AncillaryField17_03_11_05(messages,
                 Module.Fields["FK20217"].FieldEdit(1));
        }
    }
    /// <summary>
    /// 03 11 05 18 - Effective 01/04/2014, Updated same as EDB031236 to reflect the value of "6" (for ABANDONED)
    /// </summary>
    public class SDS_AncillaryField18_03_11_05 : cEdit
    {
        /// <summary>
        /// Base Field Constructor
        /// </summary>
        public SDS_AncillaryField18_03_11_05(IModule module,  bool externalOccurrence) :
                    base(module,  "03 11 05 18", externalOccurrence) { }
        /// <summary>
        /// Validates the edit
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Field 18 maps to FK20218. Only the first occurrence is passed to the rule.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AncillaryField18_03_11_05(messages,
                 Module.Fields["FK20218"].FieldEdit(1));
        }
    }
    /// <summary>
    /// 03 11 05 19 - Effective 01/04/2014, Updated same as EDB031236 to reflect the value of "6" (for ABANDONED)
    /// </summary>
    public class SDS_AncillaryField19_03_11_05 : cEdit
    {
        /// <summary>
        /// Base Field Constructor
        /// </summary>
        public SDS_AncillaryField19_03_11_05(IModule module,  bool externalOccurrence) :
                    base(module,  "03 11 05 19", externalOccurrence) { }
        /// <summary>
        /// Validates the edit
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Field 19 maps to FK20219 at occurrence 1. A null factory result skips the check.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AncillaryField19_03_11_05(messages,
                 Module.Fields["FK20219"].FieldEdit(1));
        }
    }
    /// <summary>
    /// 03 11 05 20 - Effective 01/04/2014, Updated same as EDB031236 to reflect the value of "6" (for ABANDONED)
    /// </summary>
    public class SDS_AncillaryField20_03_11_05 : cEdit
    {
        /// <summary>
        /// Base Field Constructor
        /// </summary>
        public SDS_AncillaryField20_03_11_05(IModule module,  bool externalOccurrence) :
                    base(module,  "03 11 05 20", externalOccurrence) { }
        /// <summary>
        /// Validates the edit
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Field 20 maps to FK20220. The edit code "03 11 05 20" and this key must stay paired.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AncillaryField20_03_11_05(messages,
                 Module.Fields["FK20220"].FieldEdit(1));
        }
    }
    /// <summary>
    /// 03 11 05 21 - Effective 01/04/2014, Updated same as EDB031236 to reflect the value of "6" (for ABANDONED)
    /// </summary>
    public class SDS_AncillaryField21_03_11_05 : cEdit
    {
        /// <summary>
        /// Base Field Constructor
        /// </summary>
        public SDS_AncillaryField21_03_11_05(IModule module,  bool externalOccurrence) :
                    base(module,  "03 11 05 21", externalOccurrence) { }
        /// <summary>
        /// Validates the edit
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Field 21 maps to FK20221 at occurrence 1. When the factory returns null, no message
            // is added.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AncillaryField21_03_11_05(messages,
                 Module.Fields["FK20221"].FieldEdit(1));
        }
    }
    /// <summary>
    /// 03 11 05 22 - Effective 01/04/2014, Updated same as EDB031236 to reflect the value of "6" (for ABANDONED)
    /// </summary>
    public class SDS_AncillaryField22_03_11_05 : cEdit
    {
        /// <summary>
        /// Base Field Constructor
        /// </summary>
        public SDS_AncillaryField22_03_11_05(IModule module,  bool externalOccurrence) :
                    base(module,  "03 11 05 22", externalOccurrence) { }
        /// <summary>
        /// Validates the edit
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Field 22 maps to FK20222 at occurrence 1. The rule is resolved by fiscal year.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AncillaryField22_03_11_05(messages,
                 Module.Fields["FK20222"].FieldEdit(1));
        }
    }
    /// <summary>
    /// 03 11 05 23 - Effective 01/04/2014, Updated same as EDB031236 to reflect the value of "6" (for ABANDONED)
    /// </summary>
    public class SDS_AncillaryField23_03_11_05 : cEdit
    {
        /// <summary>
        /// Base Field Constructor
        /// </summary>
        public SDS_AncillaryField23_03_11_05(IModule module,  bool externalOccurrence) :
                    base(module,  "03 11 05 23", externalOccurrence) { }
        /// <summary>
        /// Validates the edit
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Field 23 maps to FK20223. Only the first occurrence is checked.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AncillaryField23_03_11_05(messages,
                Module.Fields["FK20223"].FieldEdit(1));
        }
    }
    /// <summary>
    /// 03 11 05 24 - Effective 01/04/2014, Updated same as EDB031236 to reflect the value of "6" (for ABANDONED)
    /// </summary>
    public class SDS_AncillaryField24_03_11_05 : cEdit
    {
        /// <summary>
        /// Base Field Constructor
        /// </summary>
        public SDS_AncillaryField24_03_11_05(IModule module,  bool externalOccurrence) :
                    base(module,  "03 11 05 24", externalOccurrence) { }
        /// <summary>
        /// Validates the edit
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Field 24 maps to FK20224 at occurrence 1. A null factory result skips the edit.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AncillaryField24_03_11_05(messages,
                Module.Fields["FK20224"].FieldEdit(1));
        }
    }
    /// <summary>
    /// 03 11 05 25 - Effective 01/04/2014, Updated same as EDB031236 to reflect the value of "6" (for ABANDONED)
    /// </summary>
    public class SDS_AncillaryField25_03_11_05 : cEdit
    {
        /// <summary>
        /// Base Field Constructor
        /// </summary>
        public SDS_AncillaryField25_03_11_05(IModule module,  bool externalOccurrence) :
                    base(module,  "03 11 05 25", externalOccurrence) { }
        /// <summary>
        /// Validates the edit
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Field 25 maps to FK20225 at occurrence 1. The method name and the field key must
            // change together.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AncillaryField25_03_11_05(messages,
                 Module.Fields["FK20225"].FieldEdit(1));
        }
    }
    /// <summary>
    /// 03 11 05 26 - Effective 01/04/2014, Updated same as EDB031236 to reflect the value of "6" (for ABANDONED)
    /// </summary>
    public class SDS_AncillaryField26_03_11_05 : cEdit
    {
        /// <summary>
        /// Base Field Constructor
        /// </summary>
        public SDS_AncillaryField26_03_11_05(IModule module,  bool externalOccurrence) :
                    base(module,  "03 11 05 26", externalOccurrence) { }
        /// <summary>
        /// Validates the edit
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Field 26 maps to FK20226. A null factory result for the fiscal year adds no message.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AncillaryField26_03_11_05(messages,
                 Module.Fields["FK20226"].FieldEdit(1));
        }
    }
    /// <summary>
    /// 03 11 05 27 - Effective 01/04/2014, Updated same as EDB031236 to reflect the value of "6" (for ABANDONED)
    /// </summary>
    public class SDS_AncillaryField27_03_11_05 : cEdit
    {
        /// <summary>
        /// Base Field Constructor
        /// </summary>
        public SDS_AncillaryField27_03_11_05(IModule module,  bool externalOccurrence) :
                    base(module,  "03 11 05 27", externalOccurrence) { }
        /// <summary>
        /// Validates the edit
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Field 27 is the last, mapping to FK20227 at occurrence 1. It matches the final key
            // passed by the NT edit 03 11 08.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AncillaryField27_03_11_05(messages,
                 Module.Fields["FK20227"].FieldEdit(1));
        }
    }
}
