using LORLANIX.ClassInterfaces;
using LORLANIX.Common;


namespace LORLANIX.EditsRules
{
    /// <summary>
    /// 03 29 05A - Effective 01/04/2014
    /// </summary>
    public class SDS_Weight_03_29_05_A : cEdit
    {
        /// <summary>
        /// Base Field Constructor
        /// </summary>
        public SDS_Weight_03_29_05_A(IModule module,  bool externalOccurrence) :
                    base(module, "03 29 05A", externalOccurrence) { }

        /// <summary>
        /// Validates the edit
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The A variant passes FK20120 alone. The B and 52 variants also need the age in days
            // and other fields.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.Weight_03_29_05_A(messages,
                Module.Fields["FK20120"].FieldEdit(1));
        }
    }
    /// <summary>
    /// 03 29 05B - Effective 01/04/2014
    /// </summary>
    public class SDS_Weight_03_29_05_B : cEdit
    {
        /// <summary>
        /// Base Field Constructor
        /// </summary>
        public SDS_Weight_03_29_05_B(IModule module,  bool externalOccurrence) :
                    base(module, "03 29 05B", externalOccurrence) { }

        /// <summary>
        /// Validates the edit
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The age in days (the record setting the SDS age function writes) is converted with
            // cCommonMethods.ParseInteger before the call. The callee therefore receives whatever
            // that method returns for a missing or non-numeric setting. FK20120, FK20306 and
            // FK20109 are read at occurrence 1.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.Weight_03_29_05_B(messages,
                cCommonMethods.ParseInteger(Module.ModuleElement.RecordElement[eRecordSettingKey.AgeDays]),
                Module.Fields["FK20120"].FieldEdit(1),
                Module.Fields["FK20306"].FieldEdit(1),
                Module.Fields["FK20109"].FieldEdit(1));
        }
    }
    /// <summary>
    /// 03 29 52 - Effective 01/04/2014
    /// </summary>
    public class SDS_Weight_03_29_52 : cEdit
    {
        /// <summary>
        /// Base Field Constructor
        /// </summary>
        public SDS_Weight_03_29_52(IModule module,  bool externalOccurrence) :
                    base(module, "03 29 52", externalOccurrence) { }

        /// <summary>
        /// Validates the edit
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // This passes the same arguments in the same order as 03 29 05B but calls a different
            // rule, so the two must be kept in step when fields change. A null factory result adds
            // no message.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.Weight_03_29_52(messages,
                cCommonMethods.ParseInteger(Module.ModuleElement.RecordElement[eRecordSettingKey.AgeDays]),
                Module.Fields["FK20120"].FieldEdit(1),
                Module.Fields["FK20306"].FieldEdit(1),
                Module.Fields["FK20109"].FieldEdit(1));
        }
    }
    /// <summary>
    /// 03 29 57 - Effective 01/04/2014
    /// </summary>
    public class SDS_Weight_03_29_57 : cEdit
    {
        /// <summary>
        /// Base Field Constructor
        /// </summary>
        public SDS_Weight_03_29_57(IModule module,  bool externalOccurrence) :
                    base(module, "03 29 57", externalOccurrence) { }

        /// <summary>
        /// Validates the edit
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The weight field and FK20306 are read at occurrence 1, while FK21104 and FK21105
            // pass all occurrences, so the callee can check every entry. No age is passed,
            // unlike 05B and 52.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.Weight_03_29_57(messages,
                Module.Fields["FK20120"].FieldEdit(1),
                Module.Fields["FK20306"].FieldEdit(1),
                Module.Fields["FK21104"].FieldEdits(),
                Module.Fields["FK21105"].FieldEdits());
        }
    }
}
