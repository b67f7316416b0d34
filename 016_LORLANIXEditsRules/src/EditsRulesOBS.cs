/*
 * Each class here is a cEdit that runs one validation rule on a module's record by handing off to
 * a method of the object that DAD_EditMethodFactory.Create returns for the record's fiscal year.
 * Validate collects the inputs and passes them, with the IMessages sink, to the factory method of
 * the same name; the rule and any messages come from that method. Inputs are record settings such
 * as SubmitProvince, NacrsVisitType, BirthDate or BCSC, and field values looked up by "FK" keys in
 * Module.Fields. The constructor only hands the module, an edit code string and the
 * externalOccurrence flag to the base class. When Create yields null, the ?. operator skips the
 * call, so that edit produces no messages; edits that forward an occurrence number force it to 0
 * when ExternalOccurrence is set.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Runs edit "18 09 10d" from the submitting province and the FieldEdit(1) value of FK21911.
    /// </summary>
    public class SDS_Breastfeeding_18_09_10_D : cEdit
    {
        /// <summary>
        /// The code string given to base is the only thing that differs between constructors in
        /// this file; the class name, this code and the factory method name follow the same
        /// pattern, so a rule can be traced from any one of them to the others.
        /// </summary>
        public SDS_Breastfeeding_18_09_10_D(IModule module, bool externalOccurrence) : base(module, "18 09 10d", externalOccurrence)
        {
        }

        /// <summary>
        /// occurrenceNumber is not used here because every input is read through FieldEdit(1) or a
        /// record setting. Create runs again on every call with the current FiscalYear, and nothing
        /// is cached between calls.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // When Create returns null, C# also skips evaluating the argument list, so none of the
            // record-setting or Module.Fields lookups below run in that case.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.Breastfeeding_18_09_10_D(
                messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.SubmitProvince],
                Module.Fields["FK21911"].FieldEdit(1));
        }
    }

    /// <summary>
    /// Edit "18 01 05f" checks FK21902 together with the four sibling fields FK21903 to FK21906,
    /// plus the submitting province.
    /// </summary>
    public class SDS_PreviousTermDeliveries_18_01_05_F : cEdit
    {
        public SDS_PreviousTermDeliveries_18_01_05_F(IModule module, bool externalOccurrence) : base(module, "18 01 05f", externalOccurrence)
        {
        }

        /// <summary>
        /// The four 05f classes and the 05d class below pass the same five keys. Each moves its own
        /// key to the front and keeps the rest in ascending order.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The callee receives these values by position, so moving one argument changes what
            // each parameter receives. For this edit the order is 21902, 21903, 21904, 21905,
            // 21906.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PreviousTermDeliveries_18_01_05_F(
                messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.SubmitProvince],
                Module.Fields["FK21902"].FieldEdit(1),
                Module.Fields["FK21903"].FieldEdit(1),
                Module.Fields["FK21904"].FieldEdit(1),
                Module.Fields["FK21905"].FieldEdit(1),
                Module.Fields["FK21906"].FieldEdit(1));
        }
    }

    /// <summary>
    /// Same five keys as 18 01 05f, with FK21903 in front and FK21902 moved to second place.
    /// </summary>
    public class SDS_PreviousPreTermDeliveries_18_02_05_F : cEdit
    {
        public SDS_PreviousPreTermDeliveries_18_02_05_F(IModule module, bool externalOccurrence) : base(module, "18 02 05f", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Order traced for this edit: 21903, 21902, 21904, 21905, 21906. Only the first two
            // positions are swapped compared with 18 01 05f.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PreviousPreTermDeliveries_18_02_05_F(
                messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.SubmitProvince],
                Module.Fields["FK21903"].FieldEdit(1),
                Module.Fields["FK21902"].FieldEdit(1),
                Module.Fields["FK21904"].FieldEdit(1),
                Module.Fields["FK21905"].FieldEdit(1),
                Module.Fields["FK21906"].FieldEdit(1));
        }
    }

    /// <summary>
    /// Edit "18 03 05f" puts FK21904 in front of the other four keys.
    /// </summary>
    public class SDS_PreviousSpontaneousAbortions_18_03_05_F : cEdit
    {
        public SDS_PreviousSpontaneousAbortions_18_03_05_F(IModule module, bool externalOccurrence) : base(module, "18 03 05f", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Order traced for this edit: 21904, 21902, 21903, 21905, 21906.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PreviousSpontaneousAbortions_18_03_05_F(
                messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.SubmitProvince],
                Module.Fields["FK21904"].FieldEdit(1),
                Module.Fields["FK21902"].FieldEdit(1),
                Module.Fields["FK21903"].FieldEdit(1),
                Module.Fields["FK21905"].FieldEdit(1),
                Module.Fields["FK21906"].FieldEdit(1));
        }
    }


    /// <summary>
    /// Edit "18 04 05f" puts FK21905 in front of the other four keys.
    /// </summary>
    public class SDS_PreviousTherapeuticAbortions_18_04_05_F : cEdit
    {
        public SDS_PreviousTherapeuticAbortions_18_04_05_F(IModule module, bool externalOccurrence) : base(module, "18 04 05f", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Order traced for this edit: 21905, 21902, 21903, 21904, 21906.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PreviousTherapeuticAbortions_18_04_05_F(
                messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.SubmitProvince],
                Module.Fields["FK21905"].FieldEdit(1),
                Module.Fields["FK21902"].FieldEdit(1),
                Module.Fields["FK21903"].FieldEdit(1),
                Module.Fields["FK21904"].FieldEdit(1),
                Module.Fields["FK21906"].FieldEdit(1));
        }
    }


    /// <summary>
    /// Ends the five-key group with suffix "d" instead of "f"; FK21906 leads and 21902 to 21905
    /// follow in ascending order.
    /// </summary>
    public class SDS_PreviousLiveBirths_18_05_05_D : cEdit
    {
        public SDS_PreviousLiveBirths_18_05_05_D(IModule module, bool externalOccurrence) : base(module, "18 05 05d", externalOccurrence)
        {
        }

        /// <summary>
        /// Like the 05f edits, this forwards SubmitProvince unparsed, as the string-keyed record
        /// setting.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PreviousLiveBirths_18_05_05_D(
                messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.SubmitProvince],
                Module.Fields["FK21906"].FieldEdit(1),
                Module.Fields["FK21902"].FieldEdit(1),
                Module.Fields["FK21903"].FieldEdit(1),
                Module.Fields["FK21904"].FieldEdit(1),
                Module.Fields["FK21905"].FieldEdit(1));
        }
    }

    /// <summary>
    /// First of four edits, "18 01 51a" to "18 01 51d", that pass only the parsed NacrsVisitType
    /// and FK21902. The four differ only in their code string and the factory method they call.
    /// </summary>
    public class SDS_PreviousTermDeliveries_18_01_51_A : cEdit
    {
        public SDS_PreviousTermDeliveries_18_01_51_A(IModule module, bool externalOccurrence) : base(module, "18 01 51a", externalOccurrence)
        {
        }

        /// <summary>
        /// Unlike the province-based edits above, which pass the setting as it is stored, these
        /// edits convert the record setting to an integer first.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // cCommonMethods.ParseInteger converts the stored visit type before the call. Whatever
            // it returns for a blank or non-numeric setting is the value the rule receives.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PreviousTermDeliveries_18_01_51_A(
                messages,
                cCommonMethods.ParseInteger(Module.ModuleElement.RecordElement[eRecordSettingKey.NacrsVisitType]),
                Module.Fields["FK21902"].FieldEdit(1));
        }
    }

    /// <summary>
    /// Same inputs as 18 01 51a, under code "18 01 51b".
    /// </summary>
    public class SDS_PreviousTermDeliveries_18_01_51_B : cEdit
    {
        public SDS_PreviousTermDeliveries_18_01_51_B(IModule module, bool externalOccurrence) : base(module, "18 01 51b", externalOccurrence)
        {
        }

        /// <summary>
        /// Identical argument list to 51a; only the factory method differs.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PreviousTermDeliveries_18_01_51_B(
                messages,
                cCommonMethods.ParseInteger(Module.ModuleElement.RecordElement[eRecordSettingKey.NacrsVisitType]),
                Module.Fields["FK21902"].FieldEdit(1));
        }
    }

    /// <summary>
    /// Same inputs as 18 01 51a, under code "18 01 51c".
    /// </summary>
    public class SDS_PreviousTermDeliveries_18_01_51_C : cEdit
    {
        public SDS_PreviousTermDeliveries_18_01_51_C(IModule module, bool externalOccurrence) : base(module, "18 01 51c", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PreviousTermDeliveries_18_01_51_C(
                messages,
                cCommonMethods.ParseInteger(Module.ModuleElement.RecordElement[eRecordSettingKey.NacrsVisitType]),
                Module.Fields["FK21902"].FieldEdit(1));
        }
    }

    /// <summary>
    /// Same inputs as 18 01 51a, under code "18 01 51d".
    /// </summary>
    public class SDS_PreviousTermDeliveries_18_01_51_D : cEdit
    {
        public SDS_PreviousTermDeliveries_18_01_51_D(IModule module, bool externalOccurrence) : base(module, "18 01 51d", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PreviousTermDeliveries_18_01_51_D(
                messages,
                cCommonMethods.ParseInteger(Module.ModuleElement.RecordElement[eRecordSettingKey.NacrsVisitType]),
                Module.Fields["FK21902"].FieldEdit(1));
        }
    }

    /// <summary>
    /// Starts the 51a to 51d group for FK21903, which mirrors the FK21902 group above with the same
    /// parsed visit type.
    /// </summary>
    public class SDS_PreviousPreTermDeliveries_18_02_51_A : cEdit
    {
        public SDS_PreviousPreTermDeliveries_18_02_51_A(IModule module, bool externalOccurrence) : base(module, "18 02 51a", externalOccurrence)
        {
        }

        /// <summary>
        /// Same shape as the FK21902 visit-type edits: the parsed NacrsVisitType and one
        /// FieldEdit(1) value.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PreviousPreTermDeliveries_18_02_51_A(
                messages,
                cCommonMethods.ParseInteger(Module.ModuleElement.RecordElement[eRecordSettingKey.NacrsVisitType]),
                Module.Fields["FK21903"].FieldEdit(1));
        }
    }

    /// <summary>
    /// Visit-type edit "18 02 51b" for FK21903.
    /// </summary>
    public class SDS_PreviousPreTermDeliveries_18_02_51_B : cEdit
    {
        public SDS_PreviousPreTermDeliveries_18_02_51_B(IModule module, bool externalOccurrence) : base(module, "18 02 51b", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PreviousPreTermDeliveries_18_02_51_B(
                messages,
                cCommonMethods.ParseInteger(Module.ModuleElement.RecordElement[eRecordSettingKey.NacrsVisitType]),
                Module.Fields["FK21903"].FieldEdit(1));
        }
    }

    /// <summary>
    /// Visit-type edit "18 02 51c" for FK21903.
    /// </summary>
    public class SDS_PreviousPreTermDeliveries_18_02_51_C : cEdit
    {
        public SDS_PreviousPreTermDeliveries_18_02_51_C(IModule module, bool externalOccurrence) : base(module, "18 02 51c", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PreviousPreTermDeliveries_18_02_51_C(
                messages,
                cCommonMethods.ParseInteger(Module.ModuleElement.RecordElement[eRecordSettingKey.NacrsVisitType]),
                Module.Fields["FK21903"].FieldEdit(1));
        }
    }

    /// <summary>
    /// Visit-type edit "18 02 51d" for FK21903.
    /// </summary>
    public class SDS_PreviousPreTermDeliveries_18_02_51_D : cEdit
    {
        public SDS_PreviousPreTermDeliveries_18_02_51_D(IModule module, bool externalOccurrence) : base(module, "18 02 51d", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PreviousPreTermDeliveries_18_02_51_D(
                messages,
                cCommonMethods.ParseInteger(Module.ModuleElement.RecordElement[eRecordSettingKey.NacrsVisitType]),
                Module.Fields["FK21903"].FieldEdit(1));
        }
    }

    /// <summary>
    /// Edit "18 03 52" receives only messages and FK21904, with no province or visit type. Apart
    /// from the fiscal year used to pick the factory object, record settings cannot affect its
    /// outcome.
    /// </summary>
    public class SDS_PreviousSpontaneousAbortions_18_03_52 : cEdit
    {
        public SDS_PreviousSpontaneousAbortions_18_03_52(IModule module, bool externalOccurrence) : base(module, "18 03 52", externalOccurrence)
        {
        }

        /// <summary>
        /// occurrenceNumber and ExternalOccurrence play no part here, because the only input is
        /// read through FieldEdit(1).
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PreviousSpontaneousAbortions_18_03_52(
                messages,
                Module.Fields["FK21904"].FieldEdit(1));
        }
    }

    /// <summary>
    /// The FK21904 visit-type group runs only from 51a to 51c, one letter fewer than the FK21902
    /// and FK21903 groups.
    /// </summary>
    public class SDS_PreviousSpontaneousAbortions_18_03_51_A : cEdit
    {
        public SDS_PreviousSpontaneousAbortions_18_03_51_A(IModule module, bool externalOccurrence) : base(module, "18 03 51a", externalOccurrence)
        {
        }

        /// <summary>
        /// Same shape as the other visit-type edits: the parsed NacrsVisitType and FK21904.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PreviousSpontaneousAbortions_18_03_51_A(
                messages,
                cCommonMethods.ParseInteger(Module.ModuleElement.RecordElement[eRecordSettingKey.NacrsVisitType]),
                Module.Fields["FK21904"].FieldEdit(1));
        }
    }

    /// <summary>
    /// Visit-type edit "18 03 51b" for FK21904.
    /// </summary>
    public class SDS_PreviousSpontaneousAbortions_18_03_51_B : cEdit
    {
        public SDS_PreviousSpontaneousAbortions_18_03_51_B(IModule module, bool externalOccurrence) : base(module, "18 03 51b", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PreviousSpontaneousAbortions_18_03_51_B(
                messages,
                cCommonMethods.ParseInteger(Module.ModuleElement.RecordElement[eRecordSettingKey.NacrsVisitType]),
                Module.Fields["FK21904"].FieldEdit(1));
        }
    }

    /// <summary>
    /// Visit-type edit "18 03 51c" for FK21904; it is the last letter for this key.
    /// </summary>
    public class SDS_PreviousSpontaneousAbortions_18_03_51_C : cEdit
    {
        public SDS_PreviousSpontaneousAbortions_18_03_51_C(IModule module, bool externalOccurrence) : base(module, "18 03 51c", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PreviousSpontaneousAbortions_18_03_51_C(
                messages,
                cCommonMethods.ParseInteger(Module.ModuleElement.RecordElement[eRecordSettingKey.NacrsVisitType]),
                Module.Fields["FK21904"].FieldEdit(1));
        }
    }

    /// <summary>
    /// Edit "18 04 52" matches 18 03 52 but checks FK21905. Only messages and that one value are
    /// forwarded.
    /// </summary>
    public class SDS_PreviousTherapeuticAbortions_18_04_52 : cEdit
    {
        public SDS_PreviousTherapeuticAbortions_18_04_52(IModule module, bool externalOccurrence) : base(module, "18 04 52", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PreviousTherapeuticAbortions_18_04_52(
                messages,
                Module.Fields["FK21905"].FieldEdit(1));
        }
    }

    /// <summary>
    /// The FK21905 visit-type group also stops at 51c, matching the FK21904 group.
    /// </summary>
    public class SDS_PreviousTherapeuticAbortions_18_04_51_A : cEdit
    {
        public SDS_PreviousTherapeuticAbortions_18_04_51_A(IModule module, bool externalOccurrence) : base(module, "18 04 51a", externalOccurrence)
        {
        }

        /// <summary>
        /// Same shape as the other visit-type edits: the parsed NacrsVisitType and FK21905.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PreviousTherapeuticAbortions_18_04_51_A(
                messages,
                cCommonMethods.ParseInteger(Module.ModuleElement.RecordElement[eRecordSettingKey.NacrsVisitType]),
                Module.Fields["FK21905"].FieldEdit(1));
        }
    }

    /// <summary>
    /// Visit-type edit "18 04 51b" for FK21905.
    /// </summary>
    public class SDS_PreviousTherapeuticAbortions_18_04_51_B : cEdit
    {
        public SDS_PreviousTherapeuticAbortions_18_04_51_B(IModule module, bool externalOccurrence) : base(module, "18 04 51b", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PreviousTherapeuticAbortions_18_04_51_B(
                messages,
                cCommonMethods.ParseInteger(Module.ModuleElement.RecordElement[eRecordSettingKey.NacrsVisitType]),
                Module.Fields["FK21905"].FieldEdit(1));
        }
    }

    /// <summary>
    /// Visit-type edit "18 04 51c" for FK21905.
    /// </summary>
    public class SDS_PreviousTherapeuticAbortions_18_04_51_C : cEdit
    {
        public SDS_PreviousTherapeuticAbortions_18_04_51_C(IModule module, bool externalOccurrence) : base(module, "18 04 51c", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PreviousTherapeuticAbortions_18_04_51_C(
                messages,
                cCommonMethods.ParseInteger(Module.ModuleElement.RecordElement[eRecordSettingKey.NacrsVisitType]),
                Module.Fields["FK21905"].FieldEdit(1));
        }
    }

    /// <summary>
    /// Edit "18 06 51a" mixes forms. FK21907 and FK20302 go through FieldEdit(1), while FK21309 and
    /// FK21304 go through FieldEdits().
    /// </summary>
    public class SDS_GestationalAge_18_06_51_A : cEdit
    {
        public SDS_GestationalAge_18_06_51_A(IModule module, bool externalOccurrence) : base(module, "18 06 51a", externalOccurrence)
        {
        }

        /// <summary>
        /// Unlike the other FieldEdits() callers in this file, this edit forwards no occurrence
        /// number and ignores ExternalOccurrence.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.GestationalAge_18_06_51_A(
                messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.SubmitProvince],
                Module.Fields["FK21907"].FieldEdit(1),
                Module.Fields["FK20302"].FieldEdit(1),
                Module.Fields["FK21309"].FieldEdits(),
                Module.Fields["FK21304"].FieldEdits());
        }
    }

    /// <summary>
    /// Edit "18 06 51b" drops the two FieldEdits() inputs of 51a and adds the FieldEdit(1) value of
    /// FK20402. The FK20302 and FK20402 pair also feeds 02 02 60.
    /// </summary>
    public class SDS_GestationalAge_18_06_51_B : cEdit
    {
        public SDS_GestationalAge_18_06_51_B(IModule module, bool externalOccurrence) : base(module, "18 06 51b", externalOccurrence)
        {
        }

        /// <summary>
        /// Inputs are the province, FK21907, FK20302 and FK20402, in that order, all as single
        /// values.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.GestationalAge_18_06_51_B(
                messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.SubmitProvince],
                Module.Fields["FK21907"].FieldEdit(1),
                Module.Fields["FK20302"].FieldEdit(1),
                Module.Fields["FK20402"].FieldEdit(1));
        }
    }

    /// <summary>
    /// Its code "Defect 0325_1" does not follow the numeric pattern of the other codes, so look it
    /// up by this exact string. The edit passes only FK20023.
    /// </summary>
    public class SDS_SecondChartNumber_Defect_0325 : cEdit
    {
        public SDS_SecondChartNumber_Defect_0325(IModule module, bool externalOccurrence) : base(module, "Defect 0325_1", externalOccurrence)
        {
        }
        /// <summary>
        /// Takes a single FieldEdit(1) value and no record settings.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SecondChartNumber_Defect_0325(
                messages,
                Module.Fields["FK20023"].FieldEdit(1));
        }
    }
    /// <summary>
    /// Paired with the previous class under "Defect 0325_2", with FK20024 in place of FK20023.
    /// </summary>
    public class SDS_Maternal_Newborn_Chart_Register_Number_Defect_0325 : cEdit
    {
        public SDS_Maternal_Newborn_Chart_Register_Number_Defect_0325(IModule module, bool externalOccurrence) : base(module, "Defect 0325_2", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.Maternal_Newborn_Chart_Register_Number_Defect_0325(
                messages,
                Module.Fields["FK20024"].FieldEdit(1));
        }
    }
    /// <summary>
    /// Edit "09 03 05e" is the first edit here that forwards an occurrence number, together with
    /// FieldEdits() of FK21005 and FK21003.
    /// </summary>
    public class SDS_ProviderService_09_03_05_E : cEdit
    {
        public SDS_ProviderService_09_03_05_E(IModule module, bool externalOccurrence) : base(module, "09 03 05e", externalOccurrence)
        {
        }
        /// <summary>
        /// occurrenceNumber is a by-value int, so reassigning it below changes only the value
        /// forwarded and not the caller's variable.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // For an external edit the caller's occurrence is replaced by 0. For example,
            // occurrenceNumber 3 reaches the factory method as 0 when ExternalOccurrence is true,
            // and as 3 when it is false.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            // The possibly reset occurrence number goes second, after messages, followed by the
            // two collections.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProviderService_09_03_05_E(
                messages,
                occurrenceNumber,
                Module.Fields["FK21005"].FieldEdits(),
                Module.Fields["FK21003"].FieldEdits());
        }
    }
    /// <summary>
    /// Edit "17 01 16" combines the BCSC and BirthDate record settings with single values of
    /// FK21802, FK20014 and FK20305. It takes no occurrence number.
    /// </summary>
    public class SDS_TransfusionIndicator_17_01_16 : cEdit
    {
        public SDS_TransfusionIndicator_17_01_16(IModule module, bool externalOccurrence) : base(module, "17 01 16", externalOccurrence)
        {
        }
        /// <summary>
        /// The two record settings are passed as read, without the integer parsing used for
        /// NacrsVisitType.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TransfusionIndicator_17_01_16(
                messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.BCSC],
                Module.ModuleElement.RecordElement[eRecordSettingKey.BirthDate],
                Module.Fields["FK21802"].FieldEdit(1),
                Module.Fields["FK20014"].FieldEdit(1),
                Module.Fields["FK20305"].FieldEdit(1));
        }
    }
    /// <summary>
    /// Edit "16 00 16" passes the occurrence number and 25 FieldEdits() collections. Their keys run
    /// FK21703 to FK21720 and then FK21723 to FK21729, in that order.
    /// </summary>
    public class SDS_ProjectNumber_16_00_16 : cEdit
    {
        public SDS_ProjectNumber_16_00_16(IModule module, bool externalOccurrence) : base(module, "16 00 16", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The same external-occurrence reset as 09 03 05e; every edit from here to the end of
            // the file uses it.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            // Because 25 collections are passed by position, inserting or removing a key in this
            // list shifts every later parameter of ProjectNumber_16_00_16.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectNumber_16_00_16(
                messages,
                occurrenceNumber,
                Module.Fields["FK21703"].FieldEdits(),
                Module.Fields["FK21704"].FieldEdits(),
                Module.Fields["FK21705"].FieldEdits(),
                Module.Fields["FK21706"].FieldEdits(),
                Module.Fields["FK21707"].FieldEdits(),
                Module.Fields["FK21708"].FieldEdits(),
                Module.Fields["FK21709"].FieldEdits(),
                Module.Fields["FK21710"].FieldEdits(),
                Module.Fields["FK21711"].FieldEdits(),
                Module.Fields["FK21712"].FieldEdits(),
                Module.Fields["FK21713"].FieldEdits(),
                Module.Fields["FK21714"].FieldEdits(),
                Module.Fields["FK21715"].FieldEdits(),
                Module.Fields["FK21716"].FieldEdits(),
                Module.Fields["FK21717"].FieldEdits(),
                Module.Fields["FK21718"].FieldEdits(),
                Module.Fields["FK21719"].FieldEdits(),
                Module.Fields["FK21720"].FieldEdits(),
                Module.Fields["FK21723"].FieldEdits(),
                Module.Fields["FK21724"].FieldEdits(),
                Module.Fields["FK21725"].FieldEdits(),
                Module.Fields["FK21726"].FieldEdits(),
                Module.Fields["FK21727"].FieldEdits(),
                Module.Fields["FK21728"].FieldEdits(),
                Module.Fields["FK21729"].FieldEdits());
        }
    }
    /// <summary>
    /// Edit "02 02 60" uses the BirthDate setting with single values of FK20302 and FK20402. It
    /// does not depend on occurrences.
    /// </summary>
    public class SDS_TotalLengthOfStay_02_02_60 : cEdit
    {
        public SDS_TotalLengthOfStay_02_02_60(IModule module, bool externalOccurrence) : base(module, "02 02 60", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TotalLengthOfStay_02_02_60(
                messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.BirthDate],
                Module.Fields["FK20302"].FieldEdit(1),
                Module.Fields["FK20402"].FieldEdit(1));
        }
    }
    /// <summary>
    /// Edit "10 02 05" forwards the occurrence number with FieldEdits() of FK21104, FK21105,
    /// FK20903 and FK20904, in that order.
    /// </summary>
    public class SDS_DiagnosisCode_10_02_05 : cEdit
    {
        public SDS_DiagnosisCode_10_02_05(IModule module, bool externalOccurrence) : base(module, "10 02 05", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisCode_10_02_05(
                messages,
                occurrenceNumber,
                Module.Fields["FK21104"].FieldEdits(),
                Module.Fields["FK21105"].FieldEdits(),
                Module.Fields["FK20903"].FieldEdits(),
                Module.Fields["FK20904"].FieldEdits());
        }
    }
    /// <summary>
    /// Edit "11 12 10" forwards the occurrence number with FieldEdits() of FK21319 and FK21323.
    /// </summary>
    public class SDS_AnaestheticTechnique_11_12_10 : cEdit
    {
        public SDS_AnaestheticTechnique_11_12_10(IModule module, bool externalOccurrence) : base(module, "11 12 10", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AnaestheticTechnique_11_12_10(
                messages,
                occurrenceNumber,
                Module.Fields["FK21319"].FieldEdits(),
                Module.Fields["FK21323"].FieldEdits());
        }
    }
    /// <summary>
    /// Each project-field edit passes the key for field N first, which here is FK21703 plus N. For
    /// field 1 that gives FK21704, and FK21703 always comes last.
    /// </summary>
    public class SDS_ProjectField1_16_01_05_B : cEdit
    {
        public SDS_ProjectField1_16_01_05_B(IModule module, bool externalOccurrence) : base(module, "16 01 05b", externalOccurrence)
        {
        }
        /// <summary>
        /// Resets the occurrence to 0 for external edits and then forwards it with the two
        /// collections.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField1_16_01_05_B(
                messages,
                occurrenceNumber,
                Module.Fields["FK21704"].FieldEdits(),
                Module.Fields["FK21703"].FieldEdits());
        }
    }
    /// <summary>
    /// Project field 2 maps to FK21705, which is 21703 + 2, and is passed with FK21703.
    /// </summary>
    public class SDS_ProjectField2_16_02_05_B : cEdit
    {
        public SDS_ProjectField2_16_02_05_B(IModule module, bool externalOccurrence) : base(module, "16 02 05b", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField2_16_02_05_B(
                messages,
                occurrenceNumber,
                Module.Fields["FK21705"].FieldEdits(),
                Module.Fields["FK21703"].FieldEdits());
        }
    }
    /// <summary>
    /// Project field 3 maps to FK21706, which is 21703 + 3. The same key also appears second in the
    /// 4, 6, 8 and 10 edits.
    /// </summary>
    public class SDS_ProjectField3_16_03_05_B : cEdit
    {
        public SDS_ProjectField3_16_03_05_B(IModule module, bool externalOccurrence) : base(module, "16 03 05b", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField3_16_03_05_B(
                messages,
                occurrenceNumber,
                Module.Fields["FK21706"].FieldEdits(),
                Module.Fields["FK21703"].FieldEdits());
        }
    }
    /// <summary>
    /// Project field 4 passes its own key FK21707, then FK21706, then the next field's key FK21708,
    /// then FK21703.
    /// </summary>
    public class SDS_ProjectField4_16_04_05_B : cEdit
    {
        public SDS_ProjectField4_16_04_05_B(IModule module, bool externalOccurrence) : base(module, "16 04 05b", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField4_16_04_05_B(
                messages,
                occurrenceNumber,
                Module.Fields["FK21707"].FieldEdits(),
                Module.Fields["FK21706"].FieldEdits(),
                Module.Fields["FK21708"].FieldEdits(),
                Module.Fields["FK21703"].FieldEdits());
        }
    }
    /// <summary>
    /// Field 6 traced by the same rule: its key is 21703 + 6 = FK21709, then FK21706, then FK21710
    /// for field 7, then FK21703.
    /// </summary>
    public class SDS_ProjectField6_16_06_05_B : cEdit
    {
        public SDS_ProjectField6_16_06_05_B(IModule module, bool externalOccurrence) : base(module, "16 06 05b", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField6_16_06_05_B(
                messages,
                occurrenceNumber,
                Module.Fields["FK21709"].FieldEdits(),
                Module.Fields["FK21706"].FieldEdits(),
                Module.Fields["FK21710"].FieldEdits(),
                Module.Fields["FK21703"].FieldEdits());
        }
    }
    /// <summary>
    /// Field 8 traced by the same rule: FK21711, FK21706, FK21712, FK21703.
    /// </summary>
    public class SDS_ProjectField8_16_08_05_B : cEdit
    {
        public SDS_ProjectField8_16_08_05_B(IModule module, bool externalOccurrence) : base(module, "16 08 05b", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField8_16_08_05_B(
                messages,
                occurrenceNumber,
                Module.Fields["FK21711"].FieldEdits(),
                Module.Fields["FK21706"].FieldEdits(),
                Module.Fields["FK21712"].FieldEdits(),
                Module.Fields["FK21703"].FieldEdits());
        }
    }
    /// <summary>
    /// Field 10 traced by the same rule: FK21713 = 21703 + 10, then FK21706, then FK21714, then
    /// FK21703 last.
    /// </summary>
    public class SDS_ProjectField10_16_10_05_B : cEdit
    {
        public SDS_ProjectField10_16_10_05_B(IModule module, bool externalOccurrence) : base(module, "16 10 05b", externalOccurrence)
        {
        }
        /// <summary>
        /// Like every occurrence-based edit here, a non-external run forwards the caller's
        /// occurrence unchanged and an external run forwards 0.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField10_16_10_05_B(
                messages,
                occurrenceNumber,
                Module.Fields["FK21713"].FieldEdits(),
                Module.Fields["FK21706"].FieldEdits(),
                Module.Fields["FK21714"].FieldEdits(),
                Module.Fields["FK21703"].FieldEdits());
        }
    }
}
