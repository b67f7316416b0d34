/*
 * Holds the obstetric-history edits of group 18. Each is a cEdit subclass whose Validate asks
 * DAD_EditMethodFactory for the implementation matching the record's fiscal year and calls the
 * method named after its code. Every class passes the message sink, the record setting under
 * DB_BOBSTETRICHISTORY and one FK119xx field read with FieldEdit(1); only
 * DAD_GestationalAge_18_06_10_A adds the FieldEdits() of FK11104. The a, b and c suffixes share a
 * field, but each carries its own code string and calls a separate method. When the factory
 * returns null, C# skips the whole call, including the field lookups in its arguments.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Edit 18 01 10a checks FK11902 against the obstetric-history setting. The 18 01 10b and 18 01
    /// 10c classes below read the same field and setting but call different factory methods.
    /// </summary>
    public class DAD_PreviousTermDeliveries_18_01_10_A : cEdit
    {
        public DAD_PreviousTermDeliveries_18_01_10_A(IModule module, bool externalOccurrence)
            : base(module, "18 01 10a", externalOccurrence)
        {

        }

        /// <summary>
        /// Create runs on every validation and is not cached, so the implementation follows
        /// whatever fiscal year the record holds at that moment.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PreviousTermDeliveries_18_01_10_A(
                messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.DB_BOBSTETRICHISTORY],
                Module.Fields["FK11902"].FieldEdit(1)
            );
        }
    }

    /// <summary>
    /// Edit 18 02 10a pairs FK11903 with the obstetric-history setting; its b and c variants
    /// further down use identical inputs.
    /// </summary>
    public class DAD_PreviousPreTermDeliveries_18_02_10_A : cEdit
    {
        public DAD_PreviousPreTermDeliveries_18_02_10_A(IModule module, bool externalOccurrence)
            : base(module, "18 02 10a", externalOccurrence)
        {

        }

        /// <summary>
        /// Because of the null-conditional call, a fiscal year with no factory implementation adds
        /// no message here and reads no fields.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PreviousPreTermDeliveries_18_02_10_A(
                messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.DB_BOBSTETRICHISTORY],
                Module.Fields["FK11903"].FieldEdit(1)
            );
        }
    }

    /// <summary>
    /// Edit 18 03 10a sends FK11904, together with the same history setting, to
    /// PreviousSpontaneousAbortions_18_03_10_A.
    /// </summary>
    public class DAD_PreviousSpontaneousAbortions_18_03_10_A : cEdit
    {
        public DAD_PreviousSpontaneousAbortions_18_03_10_A(IModule module, bool externalOccurrence)
            : base(module, "18 03 10a", externalOccurrence)
        {

        }

        /// <summary>
        /// The field is read with the fixed argument 1, whatever occurrenceNumber the caller
        /// supplies.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PreviousSpontaneousAbortions_18_03_10_A(
                messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.DB_BOBSTETRICHISTORY],
                Module.Fields["FK11904"].FieldEdit(1)
            );
        }
    }

    /// <summary>
    /// For codes 18 01 to 18 06, the field is FK119 followed by 01 plus the code's middle pair. For
    /// example, 18 04 gives FK11905.
    /// </summary>
    public class DAD_PreviousTherapeuticAbortions_18_04_10_A : cEdit
    {
        public DAD_PreviousTherapeuticAbortions_18_04_10_A(IModule module, bool externalOccurrence)
            : base(module, "18 04 10a", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PreviousTherapeuticAbortions_18_04_10_A(
                messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.DB_BOBSTETRICHISTORY],
                Module.Fields["FK11905"].FieldEdit(1)
            );
        }
    }

    /// <summary>
    /// Edit 18 05 10a uses FK11906, the last of the consecutive run FK11902 to FK11906 shared by
    /// the first five codes.
    /// </summary>
    public class DAD_PreviousLiveBirths_18_05_10_A : cEdit
    {
        public DAD_PreviousLiveBirths_18_05_10_A(IModule module, bool externalOccurrence)
            : base(module, "18 05 10a", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PreviousLiveBirths_18_05_10_A(
                messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.DB_BOBSTETRICHISTORY],
                Module.Fields["FK11906"].FieldEdit(1)
            );
        }
    }

    /// <summary>
    /// Edit 18 06 10a is the only obstetric edit with a second field: besides FK11907, it passes
    /// the FieldEdits() of FK11104 rather than a single FieldEdit(1) value.
    /// </summary>
    public class DAD_GestationalAge_18_06_10_A : cEdit
    {
        public DAD_GestationalAge_18_06_10_A(IModule module, bool externalOccurrence)
            : base(module, "18 06 10a", externalOccurrence)
        {

        }

        /// <summary>
        /// Arguments bind by position, so FK11907 has to stay ahead of FK11104 to match the
        /// parameters of GestationalAge_18_06_10_A.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.GestationalAge_18_06_10_A(
                messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.DB_BOBSTETRICHISTORY],
                Module.Fields["FK11907"].FieldEdit(1),
                Module.Fields["FK11104"].FieldEdits()
            );
        }
    }

    /// <summary>
    /// Edit 18 07 10a reads FK11909. From this code on, the mapping skips FK11908, which no edit in
    /// this file references.
    /// </summary>
    public class DAD_DeliveryTime_18_07_10_A : cEdit
    {
        public DAD_DeliveryTime_18_07_10_A(IModule module, bool externalOccurrence)
            : base(module, "18 07 10a", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DeliveryTime_18_07_10_A(
                messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.DB_BOBSTETRICHISTORY],
                Module.Fields["FK11909"].FieldEdit(1)
            );
        }
    }

    /// <summary>
    /// Edit 18 08 10a passes FK11910 with the obstetric-history setting.
    /// </summary>
    public class DAD_DateOfMenses_18_08_10_A : cEdit
    {
        public DAD_DateOfMenses_18_08_10_A(IModule module, bool externalOccurrence)
            : base(module, "18 08 10a", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DateOfMenses_18_08_10_A(
                messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.DB_BOBSTETRICHISTORY],
                Module.Fields["FK11910"].FieldEdit(1)
            );
        }
    }

    /// <summary>
    /// Edit 18 09 10a passes FK11911, the highest field number used in this file.
    /// </summary>
    public class DAD_Breastfeeding_18_09_10_A : cEdit
    {
        public DAD_Breastfeeding_18_09_10_A(IModule module, bool externalOccurrence)
            : base(module, "18 09 10a", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.Breastfeeding_18_09_10_A(
                messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.DB_BOBSTETRICHISTORY],
                Module.Fields["FK11911"].FieldEdit(1)
            );
        }
    }

    /// <summary>
    /// Edit 18 01 10b repeats the inputs of 18 01 10a; only the code string and the target method
    /// differ.
    /// </summary>
    public class DAD_PreviousTermDeliveries_18_01_10_B : cEdit
    {
        public DAD_PreviousTermDeliveries_18_01_10_B(IModule module, bool externalOccurrence)
            : base(module, "18 01 10b", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PreviousTermDeliveries_18_01_10_B(
                messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.DB_BOBSTETRICHISTORY],
                Module.Fields["FK11902"].FieldEdit(1)
            );
        }
    }

    /// <summary>
    /// Edit 18 02 10b takes the same FK11903 input as its a and c forms.
    /// </summary>
    public class DAD_PreviousPreTermDeliveries_18_02_10_B : cEdit
    {
        public DAD_PreviousPreTermDeliveries_18_02_10_B(IModule module, bool externalOccurrence)
            : base(module, "18 02 10b", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PreviousPreTermDeliveries_18_02_10_B(
                messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.DB_BOBSTETRICHISTORY],
                Module.Fields["FK11903"].FieldEdit(1)
            );
        }
    }

    /// <summary>
    /// Edit 18 03 10b takes FK11904, as 18 03 10a and 18 03 10c do.
    /// </summary>
    public class DAD_PreviousSpontaneousAbortions_18_03_10_B : cEdit
    {
        public DAD_PreviousSpontaneousAbortions_18_03_10_B(IModule module, bool externalOccurrence)
            : base(module, "18 03 10b", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PreviousSpontaneousAbortions_18_03_10_B(
                messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.DB_BOBSTETRICHISTORY],
                Module.Fields["FK11904"].FieldEdit(1)
            );
        }
    }

    /// <summary>
    /// Edit 18 04 10b takes FK11905 with the obstetric-history setting.
    /// </summary>
    public class DAD_PreviousTherapeuticAbortions_18_04_10_B : cEdit
    {
        public DAD_PreviousTherapeuticAbortions_18_04_10_B(IModule module, bool externalOccurrence)
            : base(module, "18 04 10b", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PreviousTherapeuticAbortions_18_04_10_B(
                messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.DB_BOBSTETRICHISTORY],
                Module.Fields["FK11905"].FieldEdit(1)
            );
        }
    }

    /// <summary>
    /// Edit 18 05 10b takes FK11906, matching the a and c forms.
    /// </summary>
    public class DAD_PreviousLiveBirths_18_05_10_B : cEdit
    {
        public DAD_PreviousLiveBirths_18_05_10_B(IModule module, bool externalOccurrence)
            : base(module, "18 05 10b", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PreviousLiveBirths_18_05_10_B(
                messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.DB_BOBSTETRICHISTORY],
                Module.Fields["FK11906"].FieldEdit(1)
            );
        }
    }

    // 18 06 16a - Gestational Age*
    public class DAD_GestationalAge_18_06_16_A : cEdit
    {
        /// <summary>
        /// This and the next two classes are further gestational-age codes on FK11907. Unlike 18 06
        /// 10a, none of them passes FK11104.
        /// </summary>
        public DAD_GestationalAge_18_06_16_A(IModule module, bool externalOccurrence)
            : base(module, "18 06 16a", externalOccurrence)
        {

        }

        /// <summary>
        /// The factory method is selected by the record's fiscal year, so GestationalAge_18_06_16_A
        /// runs only where that year's implementation exists.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.GestationalAge_18_06_16_A(
                messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.DB_BOBSTETRICHISTORY],
                Module.Fields["FK11907"].FieldEdit(1)
            );
        }
    }

    // 18 06 05a- Gestational Age*
    public class DAD_GestationalAge_18_06_05_A : cEdit
    {
        /// <summary>
        /// Code "18 06 05a" reads the same FK11907 field as the other gestational-age edits.
        /// </summary>
        public DAD_GestationalAge_18_06_05_A(IModule module, bool externalOccurrence)
            : base(module, "18 06 05a", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.GestationalAge_18_06_05_A(
                messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.DB_BOBSTETRICHISTORY],
                Module.Fields["FK11907"].FieldEdit(1)
            );
        }
    }

    // 18 06 04- Gestational Age*
    public class DAD_GestationalAge_18_06_04 : cEdit
    {
        /// <summary>
        /// Code "18 06 04" has no letter suffix, unlike the other obstetric codes.
        /// </summary>
        public DAD_GestationalAge_18_06_04(IModule module, bool externalOccurrence)
            : base(module, "18 06 04", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.GestationalAge_18_06_04(
                messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.DB_BOBSTETRICHISTORY],
                Module.Fields["FK11907"].FieldEdit(1)
            );
        }
    }

    // 18 07 10b - Delivery Time
    public class DAD_DeliveryTime_18_07_10_B : cEdit
    {
        /// <summary>
        /// Edit 18 07 10b reads FK11909, the same field as 18 07 10a and 18 07 10c.
        /// </summary>
        public DAD_DeliveryTime_18_07_10_B(IModule module, bool externalOccurrence)
            : base(module, "18 07 10b", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DeliveryTime_18_07_10_B(
                messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.DB_BOBSTETRICHISTORY],
                Module.Fields["FK11909"].FieldEdit(1)
            );
        }
    }

    // 18 08 10b - Date of Menses
    public class DAD_DateOfMenses_18_08_10_B : cEdit
    {
        /// <summary>
        /// Edit 18 08 10b reads FK11910, as 18 08 10a does.
        /// </summary>
        public DAD_DateOfMenses_18_08_10_B(IModule module, bool externalOccurrence)
            : base(module, "18 08 10b", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DateOfMenses_18_08_10_B(
                messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.DB_BOBSTETRICHISTORY],
                Module.Fields["FK11910"].FieldEdit(1)
            );
        }
    }

    // 18 09 10b - Breastfeeding
    public class DAD_Breastfeeding_18_09_10_B : cEdit
    {
        /// <summary>
        /// Edit 18 09 10b reads FK11911 with the obstetric-history setting.
        /// </summary>
        public DAD_Breastfeeding_18_09_10_B(IModule module, bool externalOccurrence)
            : base(module, "18 09 10b", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.Breastfeeding_18_09_10_B(
                messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.DB_BOBSTETRICHISTORY],
                Module.Fields["FK11911"].FieldEdit(1)
            );
        }
    }

    /// <summary>
    /// Edit 18 01 10c is the third variant on FK11902.
    /// </summary>
    public class DAD_PreviousTermDeliveries_18_01_10_C : cEdit
    {
        public DAD_PreviousTermDeliveries_18_01_10_C(IModule module, bool externalOccurrence)
            : base(module, "18 01 10c", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PreviousTermDeliveries_18_01_10_C(
                messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.DB_BOBSTETRICHISTORY],
                Module.Fields["FK11902"].FieldEdit(1)
            );
        }
    }

    /// <summary>
    /// Edit 18 02 10c is the third variant on FK11903.
    /// </summary>
    public class DAD_PreviousPreTermDeliveries_18_02_10_C : cEdit
    {
        public DAD_PreviousPreTermDeliveries_18_02_10_C(IModule module, bool externalOccurrence)
            : base(module, "18 02 10c", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PreviousPreTermDeliveries_18_02_10_C(
                messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.DB_BOBSTETRICHISTORY],
                Module.Fields["FK11903"].FieldEdit(1)
            );
        }
    }

    /// <summary>
    /// Edit 18 03 10c is the third variant on FK11904.
    /// </summary>
    public class DAD_PreviousSpontaneousAbortions_18_03_10_C : cEdit
    {
        public DAD_PreviousSpontaneousAbortions_18_03_10_C(IModule module, bool externalOccurrence)
            : base(module, "18 03 10c", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PreviousSpontaneousAbortions_18_03_10_C(
                messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.DB_BOBSTETRICHISTORY],
                Module.Fields["FK11904"].FieldEdit(1)
            );
        }
    }

    /// <summary>
    /// Edit 18 04 10c is the third variant on FK11905.
    /// </summary>
    public class DAD_PreviousTherapeuticAbortions_18_04_10_C : cEdit
    {
        public DAD_PreviousTherapeuticAbortions_18_04_10_C(IModule module, bool externalOccurrence)
            : base(module, "18 04 10c", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PreviousTherapeuticAbortions_18_04_10_C(
                messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.DB_BOBSTETRICHISTORY],
                Module.Fields["FK11905"].FieldEdit(1)
            );
        }
    }

    /// <summary>
    /// Edit 18 05 10c is the third variant on FK11906.
    /// </summary>
    public class DAD_PreviousLiveBirths_18_05_10_C : cEdit
    {
        public DAD_PreviousLiveBirths_18_05_10_C(IModule module, bool externalOccurrence)
            : base(module, "18 05 10c", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PreviousLiveBirths_18_05_10_C(
                messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.DB_BOBSTETRICHISTORY],
                Module.Fields["FK11906"].FieldEdit(1)
            );
        }
    }

    /// <summary>
    /// Edit 18 06 10b reads only FK11907, without the FK11104 collection that 18 06 10a adds.
    /// </summary>
    public class DAD_GestationalAge_18_06_10_B : cEdit
    {
        public DAD_GestationalAge_18_06_10_B(IModule module, bool externalOccurrence)
            : base(module, "18 06 10b", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.GestationalAge_18_06_10_B(
                messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.DB_BOBSTETRICHISTORY],
                Module.Fields["FK11907"].FieldEdit(1)
            );
        }
    }

    /// <summary>
    /// Edit 18 07 10c, the third delivery-time variant, again reads FK11909.
    /// </summary>
    public class DAD_DeliveryTime_18_07_10_C : cEdit
    {
        public DAD_DeliveryTime_18_07_10_C(IModule module, bool externalOccurrence)
            : base(module, "18 07 10c", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DeliveryTime_18_07_10_C(
                messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.DB_BOBSTETRICHISTORY],
                Module.Fields["FK11909"].FieldEdit(1)
            );
        }
    }
}
