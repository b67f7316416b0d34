/*
 * Checks centred on the FK20102 value, bound to codes under "03 01" plus two codes that are class
 * names. Each Validate fetches the fiscal-year method set from DAD_EditMethodFactory.Create and
 * calls one method on it. Because the call is null-conditional, a year with no method set produces
 * no check and no messages. The seven 03 01 52 classes differ only in the factory method they call
 * and the province suffix in the base code. The remaining three pair FK20102 with other fields and
 * read no record setting.
 */
using LORLANIX.ClassInterfaces;
namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Each class here checks the health card number for the province or territory in its name. All
    /// of them pass the same three fields, FK20102, FK20107 and FK20306, plus the record's
    /// submitting province (SDS_SetProvinceCode).
    /// </summary>
    public class SDS_HealthCareNumberNS_03_01_52 : cEdit
    {
        /// <summary>
        /// The code handed to cEdit runs the province suffix straight onto the edit number, as in
        /// "03 01 52NS", rather than using the spaced form shown in the comment inside Validate.
        /// </summary>
        public SDS_HealthCareNumberNS_03_01_52(IModule module, bool externalOccurrence)
            : base(module, "03 01 52NS", externalOccurrence)
        { }

        /// <summary>
        /// The argument order is messages, then the Ministry record setting, then the fields. The
        /// setting goes to the factory method as read, with no integer conversion like the one
        /// applied to the AB setting in admission-category check 04 05 52.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // 03 01 52 NS
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.HealthCareNumberNS_03_01_52(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.Ministry], Module.Fields["FK20102"].FieldEdit(1), Module.Fields["FK20107"].FieldEdit(1), Module.Fields["FK20306"].FieldEdit(1));
        }
    }

    public class SDS_HealthCareNumberNB_SK_AB_03_01_52 : cEdit
    {
        /// <summary>
        /// One class and one code cover NB, SK and AB, so any difference between those three must
        /// be handled inside the single factory method this class calls.
        /// </summary>
        public SDS_HealthCareNumberNB_SK_AB_03_01_52(IModule module, bool externalOccurrence)
            : base(module, "03 01 52NB_SK_AB", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // 03 01 52 NB/ 03 01 52 SK/ 03 01 52 AB
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.HealthCareNumberNB_SK_AB_03_01_52(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.Ministry], Module.Fields["FK20102"].FieldEdit(1), Module.Fields["FK20107"].FieldEdit(1), Module.Fields["FK20306"].FieldEdit(1));
        }
    }

    /// <summary>
    /// ON, BC and MB each get their own class and code, unlike the grouped NB_SK_AB and YT_NU
    /// classes.
    /// </summary>
    public class SDS_HealthCareNumberON_03_01_52 : cEdit
    {
        public SDS_HealthCareNumberON_03_01_52(IModule module, bool externalOccurrence)
            : base(module, "03 01 52ON", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // 03 01 52 ON
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.HealthCareNumberON_03_01_52(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.Ministry], Module.Fields["FK20102"].FieldEdit(1), Module.Fields["FK20107"].FieldEdit(1), Module.Fields["FK20306"].FieldEdit(1));
        }
    }

    public class SDS_HealthCareNumberBC_03_01_52 : cEdit
    {
        public SDS_HealthCareNumberBC_03_01_52(IModule module, bool externalOccurrence)
            : base(module, "03 01 52BC", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // 03 01 52 BC
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.HealthCareNumberBC_03_01_52(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.Ministry], Module.Fields["FK20102"].FieldEdit(1), Module.Fields["FK20107"].FieldEdit(1), Module.Fields["FK20306"].FieldEdit(1));
        }
    }

    public class SDS_HealthCareNumberYT_NU_03_01_52 : cEdit
    {
        /// <summary>
        /// YT and NU share this one class and code in the same way that NB, SK and AB do.
        /// </summary>
        public SDS_HealthCareNumberYT_NU_03_01_52(IModule module, bool externalOccurrence)
            : base(module, "03 01 52YT_NU", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // 03 01 52 YT/ 03 01 52 NU
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.HealthCareNumberYT_NU_03_01_52(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.Ministry], Module.Fields["FK20102"].FieldEdit(1), Module.Fields["FK20107"].FieldEdit(1), Module.Fields["FK20306"].FieldEdit(1));
        }
    }

    public class SDS_HealthCareNumberMB_03_01_52 : cEdit
    {
        public SDS_HealthCareNumberMB_03_01_52(IModule module, bool externalOccurrence)
            : base(module, "03 01 52MB", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // 03 01 52 MB
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.HealthCareNumberMB_03_01_52(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.Ministry], Module.Fields["FK20102"].FieldEdit(1), Module.Fields["FK20107"].FieldEdit(1), Module.Fields["FK20306"].FieldEdit(1));
        }
    }

    public class SDS_HealthCareNumberCA_03_01_52 : cEdit
    {
        public SDS_HealthCareNumberCA_03_01_52(IModule module, bool externalOccurrence)
            : base(module, "03 01 52CA", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // 03 01 52 CA
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.HealthCareNumberCA_03_01_52(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.Ministry], Module.Fields["FK20102"].FieldEdit(1), Module.Fields["FK20107"].FieldEdit(1), Module.Fields["FK20306"].FieldEdit(1));
        }
    }

    /// <summary>
    /// Unlike the 03 01 52 classes, 03 01 05d reads no record setting and pairs FK20102 with
    /// FK20305, the field the admission-category checks test.
    /// </summary>
    public class SDS_HealthCareNumber_03_01_05_D : cEdit
    {
        public SDS_HealthCareNumber_03_01_05_D(IModule module, bool externalOccurrence)
            : base(module, "03 01 05d", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.HealthCareNumber_03_01_05_D(messages, Module.Fields["FK20102"].FieldEdit(1), Module.Fields["FK20305"].FieldEdit(1));
        }
    }

    /// <summary>
    /// The base code is the class's own name rather than an edit number, as with
    /// AdmissionCategory_S and AdmissionCategory_N.
    /// </summary>
    public class SDS_HealthCareNumber_AdmitCategory : cEdit
    {
        public SDS_HealthCareNumber_AdmitCategory(IModule module, bool externalOccurrence)
            : base(module, "HealthCareNumber_AdmitCategory", externalOccurrence)
        { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Passes four fields in the order FK20102, FK20107, FK20014, FK20305. FK20014 is also
            // read by the institution-from and province-issuing checks.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.HealthCareNumber_AdmitCategory(messages, Module.Fields["FK20102"].FieldEdit(1), Module.Fields["FK20107"].FieldEdit(1), Module.Fields["FK20014"].FieldEdit(1), Module.Fields["FK20305"].FieldEdit(1));
        }
    }
   
    /// <summary>
    /// Also uses its class name as the code, and checks FK20102 together with FK20103 through
    /// HCNVersion_ZENNEVIK_0_1.
    /// </summary>
    public class SDS_HCNVersion_ZENNEVIK_0_1 : cEdit
    {
        public SDS_HCNVersion_ZENNEVIK_0_1(IModule module, bool externalOccurrence)
            : base(module, "HCNVersion_ZENNEVIK_0_1", externalOccurrence)
        { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // HCN Version Cluster
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.HCNVersion_ZENNEVIK_0_1(messages, Module.Fields["FK20102"].FieldEdit(1), Module.Fields["FK20103"].FieldEdit(1));
        }
    }
}
