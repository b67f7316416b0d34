/*
 * Defines one small edit class per rule code. Each class derives from cEdit and hands its code
 * text (such as "17 05 05" or "18 01 10a") to the base constructor, together with the module and
 * the external-occurrence flag. When Validate runs, the class asks DAD_EditMethodFactory for the
 * rule set that matches the record's fiscal year. If one comes back, it passes that rule set the
 * messages sink and the values the rule needs, so the checking itself happens in the factory's
 * methods. The chapter 17 classes pass only field values, while every chapter 18 class also passes
 * the record's SpecifiedVSAdjustedGestAge setting ahead of its field. None of the classes declares
 * fields of its own, and the factory is asked again on each Validate.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Rule 17 05 05 reads one value, field FK21815, and leaves the decision to the fiscal-year
    /// method Albumin_17_05_05.
    /// </summary>
    public class SDS_Albumin_17_05_05 : cEdit
    {
        /// <summary>
        /// Passes the rule code to cEdit as written; module and externalOccurrence go straight
        /// through, and this class adds no setup of its own.
        /// </summary>
        public SDS_Albumin_17_05_05(IModule module, bool externalOccurrence)
            : base(module, "17 05 05", externalOccurrence)
        {
        }

        /// <summary>
        /// FieldEdit is called with the fixed argument 1 rather than with occurrenceNumber, a
        /// pattern every Validate in this file shares.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Because the call is null-conditional, nothing happens when Create returns null for
            // the fiscal year: the method is not invoked, no message is added, and the Fields
            // lookups in the argument list are not evaluated either.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .Albumin_17_05_05(messages,
                                        Module.Fields["FK21815"].FieldEdit(1));

        }
    }

    /// <summary>
    /// Rule 17 06 05 has the same shape as the albumin rule but sends field FK21819 to
    /// OtherBlood_17_06_05.
    /// </summary>
    public class SDS_OtherBlood_17_06_05 : cEdit
    {
        public SDS_OtherBlood_17_06_05(IModule module, bool externalOccurrence)
    : base(module, "17 06 05", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Create is evaluated on each call, so a different FiscalYear on the record between
            // validations changes which rule set handles this field.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .OtherBlood_17_06_05(messages,
                                        Module.Fields["FK21819"].FieldEdit(1));

        }
    }

    /// <summary>
    /// Rule 17 07 05a is the only edit here that forwards three fields: FK21823 and FK21802, which
    /// its sibling 17 07 05b also reads, plus FK20014.
    /// </summary>
    public class SDS_AutoTransfusion_17_07_05_A : cEdit
    {
        public SDS_AutoTransfusion_17_07_05_A(IModule module, bool externalOccurrence)
: base(module, "17 07 05a", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The factory method receives these values by position. Every lookup yields the same
            // kind of FieldEdit result, so swapping two Fields keys would still compile but would
            // hand the rule the wrong data.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .AutoTransfusion_17_07_05_A(messages,
                                        Module.Fields["FK21823"].FieldEdit(1),
                                        Module.Fields["FK21802"].FieldEdit(1),
                                        Module.Fields["FK20014"].FieldEdit(1));
        }
    }

    /// <summary>
    /// Rule 17 07 05b takes two of the three inputs of 17 07 05a and omits FK20014; each class
    /// calls its own factory method and runs on its own.
    /// </summary>
    public class SDS_AutoTransfusion_17_07_05_B : cEdit
    {
        public SDS_AutoTransfusion_17_07_05_B(IModule module, bool externalOccurrence)
: base(module, "17 07 05b", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Values are gathered in the same order as in 17 07 05a, FK21823 before FK21802.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .AutoTransfusion_17_07_05_B(messages,
                                        Module.Fields["FK21823"].FieldEdit(1),
                                        Module.Fields["FK21802"].FieldEdit(1));
        }
    }

    /// <summary>
    /// Rule 18 01 10a is the first of five edits on field FK21902 (10a, 10b, 10c, 05a, 04a). Each
    /// calls a different factory method, so changing one leaves the others' calls untouched.
    /// </summary>
    public class SDS_PreviousTermDeliveries_18_01_10_A : cEdit
    {
        public SDS_PreviousTermDeliveries_18_01_10_A(IModule module, bool externalOccurrence)
: base(module, "18 01 10a", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The setting looked up with eRecordSettingKey.SpecifiedVSAdjustedGestAge comes from
            // RecordElement, not from Module.Fields. It goes before the field value in the
            // argument list, the order every chapter 18 edit in this file keeps.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .PreviousTermDeliveries_18_01_10_A(messages,
                                        Module.ModuleElement.RecordElement[eRecordSettingKey.SpecifiedVSAdjustedGestAge],
                                        Module.Fields["FK21902"].FieldEdit(1));
        }
    }

    /// <summary>
    /// Rule 18 02 10a covers field FK21903, which the 10b, 10c, 05a and 04a variants read as well.
    /// </summary>
    public class SDS_PreviousPreTermDeliveries_18_02_10_A : cEdit
    {
        public SDS_PreviousPreTermDeliveries_18_02_10_A(IModule module, bool externalOccurrence)
: base(module, "18 02 10a", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Uses the same setting-then-field order as the 18 01 edits; only the field key and
            // the factory method differ.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .PreviousPreTermDeliveries_18_02_10_A(messages,
                                        Module.ModuleElement.RecordElement[eRecordSettingKey.SpecifiedVSAdjustedGestAge],
                                        Module.Fields["FK21903"].FieldEdit(1));
        }
    }

    /// <summary>
    /// Rule 18 03 10a checks FK21904, which it shares with the 10b, 10c, 05a and 53a variants.
    /// </summary>
    public class SDS_PreviousSpontaneousAbortions_18_03_10_A : cEdit
    {
        public SDS_PreviousSpontaneousAbortions_18_03_10_A(IModule module, bool externalOccurrence)
    : base(module, "18 03 10a", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Has no effect when the fiscal year yields no factory; otherwise any message is
            // written to messages by PreviousSpontaneousAbortions_18_03_10_A.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .PreviousSpontaneousAbortions_18_03_10_A(messages,
                                        Module.ModuleElement.RecordElement[eRecordSettingKey.SpecifiedVSAdjustedGestAge],
                                        Module.Fields["FK21904"].FieldEdit(1));
        }
    }

    /// <summary>
    /// Rule 18 04 10a checks FK21905, the field also read by the 10b, 10c, 05a and 53a variants.
    /// </summary>
    public class SDS_PreviousTherapeuticAbortions_18_04_10_A : cEdit
    {
        public SDS_PreviousTherapeuticAbortions_18_04_10_A(IModule module, bool externalOccurrence)
: base(module, "18 04 10a", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // FiscalYear and the setting are both taken from the same
            // Module.ModuleElement.RecordElement, so the rule set chosen and the setting passed
            // describe one record.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .PreviousTherapeuticAbortions_18_04_10_A(messages,
                                        Module.ModuleElement.RecordElement[eRecordSettingKey.SpecifiedVSAdjustedGestAge],
                                        Module.Fields["FK21905"].FieldEdit(1));
        }
    }

    /// <summary>
    /// Rule 18 05 10a checks FK21906; its siblings on that field are 10b, 10c, 05a and 51a.
    /// </summary>
    public class SDS_PreviousLiveBirths_18_05_10_A : cEdit
    {
        public SDS_PreviousLiveBirths_18_05_10_A(IModule module, bool externalOccurrence)
    : base(module, "18 05 10a", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .PreviousLiveBirths_18_05_10_A(messages,
                                        Module.ModuleElement.RecordElement[eRecordSettingKey.SpecifiedVSAdjustedGestAge],
                                        Module.Fields["FK21906"].FieldEdit(1));
        }
    }

    /// <summary>
    /// Rule 18 06 10a is the one chapter 18 edit that adds a second field, FK21104. It reads that
    /// field through FieldEdits(), with no argument, whereas every other lookup in this file uses
    /// FieldEdit(1).
    /// </summary>
    public class SDS_GestationalAge_18_06_10_A : cEdit
    {
        public SDS_GestationalAge_18_06_10_A(IModule module, bool externalOccurrence)
: base(module, "18 06 10a", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Shares FK21907 with the edits 18 06 10b, 16a, 16b, 05a, 05b and 18 06 04, but only
            // this one also passes FK21104, after FK21907 in the argument list.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .GestationalAge_18_06_10_A(messages,
                                        Module.ModuleElement.RecordElement[eRecordSettingKey.SpecifiedVSAdjustedGestAge],
                                        Module.Fields["FK21907"].FieldEdit(1),
                                        Module.Fields["FK21104"].FieldEdits());
        }
    }

    /// <summary>
    /// Rule 18 07 10a checks FK21909, which 18 07 10b, 18 07 10c and the DeliveryTime_18_07_05
    /// class also read.
    /// </summary>
    public class SDS_DeliveryTime_18_07_10_A : cEdit
    {
        public SDS_DeliveryTime_18_07_10_A(IModule module, bool externalOccurrence)
: base(module, "18 07 10a", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .DeliveryTime_18_07_10_A(messages,
                                        Module.ModuleElement.RecordElement[eRecordSettingKey.SpecifiedVSAdjustedGestAge],
                                        Module.Fields["FK21909"].FieldEdit(1));
        }
    }

    /// <summary>
    /// Rule 18 08 10a checks FK21910, also read by the 10b and 10c variants.
    /// </summary>
    public class SDS_DateOfMenses_18_08_10_A : cEdit
    {
        public SDS_DateOfMenses_18_08_10_A(IModule module, bool externalOccurrence)
: base(module, "18 08 10a", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .DateOfMenses_18_08_10_A(messages,
                                        Module.ModuleElement.RecordElement[eRecordSettingKey.SpecifiedVSAdjustedGestAge],
                                        Module.Fields["FK21910"].FieldEdit(1));
        }
    }

    /// <summary>
    /// Rule 18 09 10a checks FK21911, also read by 18 09 10b and 18 09 05a.
    /// </summary>
    public class SDS_Breastfeeding_18_09_10_A : cEdit
    {
        public SDS_Breastfeeding_18_09_10_A(IModule module, bool externalOccurrence)
: base(module, "18 09 10a", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .Breastfeeding_18_09_10_A(messages,
                                        Module.ModuleElement.RecordElement[eRecordSettingKey.SpecifiedVSAdjustedGestAge],
                                        Module.Fields["FK21911"].FieldEdit(1));
        }
    }

    /// <summary>
    /// Rule 18 01 10b has the same inputs as 18 01 10a; the two differ only in the factory method
    /// each calls.
    /// </summary>
    public class SDS_PreviousTermDeliveries_18_01_10_B : cEdit
    {
        public SDS_PreviousTermDeliveries_18_01_10_B(IModule module, bool externalOccurrence)
: base(module, "18 01 10b", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Each lettered variant must call its own factory method. The code given to the base
            // and the method named here are matched only by hand, so a copied class needs both
            // updated together.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .PreviousTermDeliveries_18_01_10_B(messages,
                                        Module.ModuleElement.RecordElement[eRecordSettingKey.SpecifiedVSAdjustedGestAge],
                                        Module.Fields["FK21902"].FieldEdit(1));
        }
    }

    /// <summary>
    /// Rule 18 02 10b is the second FK21903 edit and takes the same inputs as 18 02 10a.
    /// </summary>
    public class SDS_PreviousPreTermDeliveries_18_02_10_B : cEdit
    {
        public SDS_PreviousPreTermDeliveries_18_02_10_B(IModule module, bool externalOccurrence)
: base(module, "18 02 10b", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .PreviousPreTermDeliveries_18_02_10_B(messages,
                                        Module.ModuleElement.RecordElement[eRecordSettingKey.SpecifiedVSAdjustedGestAge],
                                        Module.Fields["FK21903"].FieldEdit(1));
        }
    }

    /// <summary>
    /// Rule 18 03 10b passes the same setting and FK21904 field as 18 03 10a, in the same order.
    /// </summary>
    public class SDS_PreviousSpontaneousAbortions_18_03_10_B : cEdit
    {
        public SDS_PreviousSpontaneousAbortions_18_03_10_B(IModule module, bool externalOccurrence)
: base(module, "18 03 10b", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .PreviousSpontaneousAbortions_18_03_10_B(messages,
                                        Module.ModuleElement.RecordElement[eRecordSettingKey.SpecifiedVSAdjustedGestAge],
                                        Module.Fields["FK21904"].FieldEdit(1));
        }
    }

    /// <summary>
    /// Rule 18 04 10b passes FK21905 with the gestational-age setting, as 18 04 10a does.
    /// </summary>
    public class SDS_PreviousTherapeuticAbortions_18_04_10_B : cEdit
    {
        public SDS_PreviousTherapeuticAbortions_18_04_10_B(IModule module, bool externalOccurrence)
: base(module, "18 04 10b", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .PreviousTherapeuticAbortions_18_04_10_B(messages,
                                        Module.ModuleElement.RecordElement[eRecordSettingKey.SpecifiedVSAdjustedGestAge],
                                        Module.Fields["FK21905"].FieldEdit(1));
        }
    }

    /// <summary>
    /// Rule 18 05 10b passes FK21906 with the setting to PreviousLiveBirths_18_05_10_B.
    /// </summary>
    public class SDS_PreviousLiveBirths_18_05_10_B : cEdit
    {
        public SDS_PreviousLiveBirths_18_05_10_B(IModule module, bool externalOccurrence)
    : base(module, "18 05 10b", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .PreviousLiveBirths_18_05_10_B(messages,
                                        Module.ModuleElement.RecordElement[eRecordSettingKey.SpecifiedVSAdjustedGestAge],
                                        Module.Fields["FK21906"].FieldEdit(1));
        }
    }

    /// <summary>
    /// Rule 18 06 16a passes FK21907 alone with the setting, without the FK21104 values that 18 06
    /// 10a adds.
    /// </summary>
    public class SDS_GestationalAge_18_06_16_A : cEdit
    {
        public SDS_GestationalAge_18_06_16_A(IModule module, bool externalOccurrence)
: base(module, "18 06 16a", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .GestationalAge_18_06_16_A(messages,
                                        Module.ModuleElement.RecordElement[eRecordSettingKey.SpecifiedVSAdjustedGestAge],
                                        Module.Fields["FK21907"].FieldEdit(1));
        }
    }

    /// <summary>
    /// Rule 18 06 05a is another FK21907 edit, with the same two inputs as 18 06 16a.
    /// </summary>
    public class SDS_GestationalAge_18_06_05_A : cEdit
    {
        public SDS_GestationalAge_18_06_05_A(IModule module, bool externalOccurrence)
: base(module, "18 06 05a", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .GestationalAge_18_06_05_A(messages,
                                        Module.ModuleElement.RecordElement[eRecordSettingKey.SpecifiedVSAdjustedGestAge],
                                        Module.Fields["FK21907"].FieldEdit(1));
        }
    }

    /// <summary>
    /// Rule 18 06 04 is registered with a code that has no letter suffix, unlike the other 18 06
    /// edits, yet it reads the same setting and FK21907.
    /// </summary>
    public class SDS_GestationalAge_18_06_04 : cEdit
    {
        public SDS_GestationalAge_18_06_04(IModule module, bool externalOccurrence)
: base(module, "18 06 04", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .GestationalAge_18_06_04(messages,
                                        Module.ModuleElement.RecordElement[eRecordSettingKey.SpecifiedVSAdjustedGestAge],
                                        Module.Fields["FK21907"].FieldEdit(1));
        }
    }

    /// <summary>
    /// Rule 18 07 10b passes FK21909 with the setting to DeliveryTime_18_07_10_B.
    /// </summary>
    public class SDS_DeliveryTime_18_07_10_B : cEdit
    {
        public SDS_DeliveryTime_18_07_10_B(IModule module, bool externalOccurrence)
: base(module, "18 07 10b", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .DeliveryTime_18_07_10_B(messages,
                                        Module.ModuleElement.RecordElement[eRecordSettingKey.SpecifiedVSAdjustedGestAge],
                                        Module.Fields["FK21909"].FieldEdit(1));
        }
    }

    /// <summary>
    /// Rule 18 08 10b passes FK21910 with the setting to DateOfMenses_18_08_10_B.
    /// </summary>
    public class SDS_DateOfMenses_18_08_10_B : cEdit
    {
        public SDS_DateOfMenses_18_08_10_B(IModule module, bool externalOccurrence)
: base(module, "18 08 10b", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .DateOfMenses_18_08_10_B(messages,
                                        Module.ModuleElement.RecordElement[eRecordSettingKey.SpecifiedVSAdjustedGestAge],
                                        Module.Fields["FK21910"].FieldEdit(1));
        }
    }

    /// <summary>
    /// Rule 18 09 10b passes FK21911 with the setting to Breastfeeding_18_09_10_B.
    /// </summary>
    public class SDS_Breastfeeding_18_09_10_B : cEdit
    {
        public SDS_Breastfeeding_18_09_10_B(IModule module, bool externalOccurrence)
: base(module, "18 09 10b", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .Breastfeeding_18_09_10_B(messages,
                                        Module.ModuleElement.RecordElement[eRecordSettingKey.SpecifiedVSAdjustedGestAge],
                                        Module.Fields["FK21911"].FieldEdit(1));
        }
    }

    /// <summary>
    /// Rule 18 01 10c is the third FK21902 edit in the 10 series, with inputs identical to 10a and
    /// 10b.
    /// </summary>
    public class SDS_PreviousTermDeliveries_18_01_10_C : cEdit
    {
        public SDS_PreviousTermDeliveries_18_01_10_C(IModule module, bool externalOccurrence)
: base(module, "18 01 10c", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .PreviousTermDeliveries_18_01_10_C(messages,
                                        Module.ModuleElement.RecordElement[eRecordSettingKey.SpecifiedVSAdjustedGestAge],
                                        Module.Fields["FK21902"].FieldEdit(1));
        }
    }

    /// <summary>
    /// Rule 18 02 10c is the third FK21903 edit in the 10 series.
    /// </summary>
    public class SDS_PreviousPreTermDeliveries_18_02_10_C : cEdit
    {
        public SDS_PreviousPreTermDeliveries_18_02_10_C(IModule module, bool externalOccurrence)
: base(module, "18 02 10c", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .PreviousPreTermDeliveries_18_02_10_C(messages,
                                        Module.ModuleElement.RecordElement[eRecordSettingKey.SpecifiedVSAdjustedGestAge],
                                        Module.Fields["FK21903"].FieldEdit(1));
        }
    }

    /// <summary>
    /// Rule 18 03 10c is the third FK21904 edit in the 10 series.
    /// </summary>
    public class SDS_PreviousSpontaneousAbortions_18_03_10_C : cEdit
    {
        public SDS_PreviousSpontaneousAbortions_18_03_10_C(IModule module, bool externalOccurrence)
: base(module, "18 03 10c", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .PreviousSpontaneousAbortions_18_03_10_C(messages,
                                        Module.ModuleElement.RecordElement[eRecordSettingKey.SpecifiedVSAdjustedGestAge],
                                        Module.Fields["FK21904"].FieldEdit(1));
        }
    }

    /// <summary>
    /// Rule 18 04 10c is the third FK21905 edit in the 10 series.
    /// </summary>
    public class SDS_PreviousTherapeuticAbortions_18_04_10_C : cEdit
    {
        public SDS_PreviousTherapeuticAbortions_18_04_10_C(IModule module, bool externalOccurrence)
: base(module, "18 04 10c", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .PreviousTherapeuticAbortions_18_04_10_C(messages,
                                        Module.ModuleElement.RecordElement[eRecordSettingKey.SpecifiedVSAdjustedGestAge],
                                        Module.Fields["FK21905"].FieldEdit(1));
        }
    }

    /// <summary>
    /// Rule 18 05 10c is the third FK21906 edit in the 10 series.
    /// </summary>
    public class SDS_PreviousLiveBirths_18_05_10_C : cEdit
    {
        public SDS_PreviousLiveBirths_18_05_10_C(IModule module, bool externalOccurrence)
    : base(module, "18 05 10c", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .PreviousLiveBirths_18_05_10_C(messages,
                                        Module.ModuleElement.RecordElement[eRecordSettingKey.SpecifiedVSAdjustedGestAge],
                                        Module.Fields["FK21906"].FieldEdit(1));
        }
    }

    /// <summary>
    /// Rule 18 06 10b, unlike 18 06 10a, passes only FK21907 and not the FK21104 values, so its
    /// factory method receives just the setting and one field.
    /// </summary>
    public class SDS_GestationalAge_18_06_10_B : cEdit
    {
        public SDS_GestationalAge_18_06_10_B(IModule module, bool externalOccurrence)
: base(module, "18 06 10b", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .GestationalAge_18_06_10_B(messages,
                                        Module.ModuleElement.RecordElement[eRecordSettingKey.SpecifiedVSAdjustedGestAge],
                                        Module.Fields["FK21907"].FieldEdit(1));
        }
    }

    /// <summary>
    /// Rule 18 07 10c is the third FK21909 edit in the 10 series.
    /// </summary>
    public class SDS_DeliveryTime_18_07_10_C : cEdit
    {
        public SDS_DeliveryTime_18_07_10_C(IModule module, bool externalOccurrence)
: base(module, "18 07 10c", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .DeliveryTime_18_07_10_C(messages,
                                        Module.ModuleElement.RecordElement[eRecordSettingKey.SpecifiedVSAdjustedGestAge],
                                        Module.Fields["FK21909"].FieldEdit(1));
        }
    }

    /// <summary>
    /// Rule 18 08 10c is the third FK21910 edit in the 10 series.
    /// </summary>
    public class SDS_DateOfMenses_18_08_10_C : cEdit
    {
        public SDS_DateOfMenses_18_08_10_C(IModule module, bool externalOccurrence)
: base(module, "18 08 10c", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .DateOfMenses_18_08_10_C(messages,
                                        Module.ModuleElement.RecordElement[eRecordSettingKey.SpecifiedVSAdjustedGestAge],
                                        Module.Fields["FK21910"].FieldEdit(1));
        }
    }

    /// <summary>
    /// Rule 18 09 05a passes FK21911 with the setting; it is the only 05 variant among the
    /// breastfeeding edits here.
    /// </summary>
    public class SDS_Breastfeeding_18_09_05_A : cEdit
    {
        public SDS_Breastfeeding_18_09_05_A(IModule module, bool externalOccurrence)
: base(module, "18 09 05a", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .Breastfeeding_18_09_05_A(messages,
                                        Module.ModuleElement.RecordElement[eRecordSettingKey.SpecifiedVSAdjustedGestAge],
                                        Module.Fields["FK21911"].FieldEdit(1));
        }
    }

    /// <summary>
    /// Rule 18 01 05a passes FK21902 with the setting to PreviousTermDeliveries_18_01_05_A.
    /// </summary>
    public class SDS_PreviousTermDeliveries_18_01_05_A : cEdit
    {
        public SDS_PreviousTermDeliveries_18_01_05_A(IModule module, bool externalOccurrence)
: base(module, "18 01 05a", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .PreviousTermDeliveries_18_01_05_A(messages,
                                        Module.ModuleElement.RecordElement[eRecordSettingKey.SpecifiedVSAdjustedGestAge],
                                        Module.Fields["FK21902"].FieldEdit(1));
        }
    }

    /// <summary>
    /// Rule 18 01 04a is the fifth edit on FK21902 and takes the same two inputs as the other four.
    /// </summary>
    public class SDS_PreviousTermDeliveries_18_01_04_A : cEdit
    {
        public SDS_PreviousTermDeliveries_18_01_04_A(IModule module, bool externalOccurrence)
: base(module, "18 01 04a", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .PreviousTermDeliveries_18_01_04_A(messages,
                                        Module.ModuleElement.RecordElement[eRecordSettingKey.SpecifiedVSAdjustedGestAge],
                                        Module.Fields["FK21902"].FieldEdit(1));
        }
    }

    /// <summary>
    /// Rule 18 02 05a passes FK21903 with the setting to PreviousPreTermDeliveries_18_02_05_A.
    /// </summary>
    public class SDS_PreviousPreTermDeliveries_18_02_05_A : cEdit
    {
        public SDS_PreviousPreTermDeliveries_18_02_05_A(IModule module, bool externalOccurrence)
: base(module, "18 02 05a", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .PreviousPreTermDeliveries_18_02_05_A(messages,
                                        Module.ModuleElement.RecordElement[eRecordSettingKey.SpecifiedVSAdjustedGestAge],
                                        Module.Fields["FK21903"].FieldEdit(1));
        }
    }

    /// <summary>
    /// Rule 18 02 04a is the fifth edit on FK21903, with the same setting-then-field inputs.
    /// </summary>
    public class SDS_PreviousPreTermDeliveries_18_02_04_A : cEdit
    {
        public SDS_PreviousPreTermDeliveries_18_02_04_A(IModule module, bool externalOccurrence)
: base(module, "18 02 04a", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .PreviousPreTermDeliveries_18_02_04_A(messages,
                                        Module.ModuleElement.RecordElement[eRecordSettingKey.SpecifiedVSAdjustedGestAge],
                                        Module.Fields["FK21903"].FieldEdit(1));
        }
    }

    /// <summary>
    /// Rule 18 03 05a passes FK21904 with the setting to PreviousSpontaneousAbortions_18_03_05_A.
    /// </summary>
    public class SDS_PreviousSpontaneousAbortions_18_03_05_A : cEdit
    {
        public SDS_PreviousSpontaneousAbortions_18_03_05_A(IModule module, bool externalOccurrence)
    : base(module, "18 03 05a", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .PreviousSpontaneousAbortions_18_03_05_A(messages,
                                        Module.ModuleElement.RecordElement[eRecordSettingKey.SpecifiedVSAdjustedGestAge],
                                        Module.Fields["FK21904"].FieldEdit(1));
        }
    }

    /// <summary>
    /// Rule 18 03 53a is the fifth edit on FK21904 and uses the same two inputs as its 10 and 05
    /// siblings.
    /// </summary>
    public class SDS_PreviousSpontaneousAbortions_18_03_53_A : cEdit
    {
        public SDS_PreviousSpontaneousAbortions_18_03_53_A(IModule module, bool externalOccurrence)
: base(module, "18 03 53a", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .PreviousSpontaneousAbortions_18_03_53_A(messages,
                                        Module.ModuleElement.RecordElement[eRecordSettingKey.SpecifiedVSAdjustedGestAge],
                                        Module.Fields["FK21904"].FieldEdit(1));
        }
    }

    /// <summary>
    /// Rule 18 04 05a passes FK21905 with the setting to PreviousTherapeuticAbortions_18_04_05_A.
    /// </summary>
    public class SDS_PreviousTherapeuticAbortions_18_04_05_A : cEdit
    {
        public SDS_PreviousTherapeuticAbortions_18_04_05_A(IModule module, bool externalOccurrence)
: base(module, "18 04 05a", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .PreviousTherapeuticAbortions_18_04_05_A(messages,
                                        Module.ModuleElement.RecordElement[eRecordSettingKey.SpecifiedVSAdjustedGestAge],
                                        Module.Fields["FK21905"].FieldEdit(1));
        }
    }

    /// <summary>
    /// Rule 18 04 53a is the fifth edit on FK21905, with the same setting-then-field inputs.
    /// </summary>
    public class SDS_PreviousTherapeuticAbortions_18_04_53_A : cEdit
    {
        public SDS_PreviousTherapeuticAbortions_18_04_53_A(IModule module, bool externalOccurrence)
: base(module, "18 04 53a", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .PreviousTherapeuticAbortions_18_04_53_A(messages,
                                        Module.ModuleElement.RecordElement[eRecordSettingKey.SpecifiedVSAdjustedGestAge],
                                        Module.Fields["FK21905"].FieldEdit(1));
        }
    }

    /// <summary>
    /// Rule 18 05 05a passes FK21906 with the setting to PreviousLiveBirths_18_05_05_A.
    /// </summary>
    public class SDS_PreviousLiveBirths_18_05_05_A : cEdit
    {
        public SDS_PreviousLiveBirths_18_05_05_A(IModule module, bool externalOccurrence)
: base(module, "18 05 05a", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .PreviousLiveBirths_18_05_05_A(messages,
                                        Module.ModuleElement.RecordElement[eRecordSettingKey.SpecifiedVSAdjustedGestAge],
                                        Module.Fields["FK21906"].FieldEdit(1));
        }
    }

    /// <summary>
    /// Rule 18 05 51a is the fifth edit on FK21906 and takes the same two inputs as its siblings.
    /// </summary>
    public class SDS_PreviousLiveBirths_18_05_51_A : cEdit
    {
        public SDS_PreviousLiveBirths_18_05_51_A(IModule module, bool externalOccurrence)
: base(module, "18 05 51a", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .PreviousLiveBirths_18_05_51_A(messages,
                                        Module.ModuleElement.RecordElement[eRecordSettingKey.SpecifiedVSAdjustedGestAge],
                                        Module.Fields["FK21906"].FieldEdit(1));
        }
    }

    /// <summary>
    /// Rule 18 06 16b passes FK21907 with the setting, matching the inputs of 18 06 16a.
    /// </summary>
    public class SDS_GestationalAge_18_06_16_B : cEdit
    {
        public SDS_GestationalAge_18_06_16_B(IModule module, bool externalOccurrence)
: base(module, "18 06 16b", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .GestationalAge_18_06_16_B(messages,
                                        Module.ModuleElement.RecordElement[eRecordSettingKey.SpecifiedVSAdjustedGestAge],
                                        Module.Fields["FK21907"].FieldEdit(1));
        }
    }

    /// <summary>
    /// Rule 18 06 05b passes FK21907 with the setting, matching the inputs of 18 06 05a.
    /// </summary>
    public class SDS_GestationalAge_18_06_05_B : cEdit
    {
        public SDS_GestationalAge_18_06_05_B(IModule module, bool externalOccurrence)
: base(module, "18 06 05b", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .GestationalAge_18_06_05_B(messages,
                                        Module.ModuleElement.RecordElement[eRecordSettingKey.SpecifiedVSAdjustedGestAge],
                                        Module.Fields["FK21907"].FieldEdit(1));
        }
    }

    /// <summary>
    /// Reads FK21909 with the setting and calls DeliveryTime_18_07_05, the fourth edit on that
    /// field.
    /// </summary>
    public class SDS_DeliveryTime_18_07_05 : cEdit
    {
        public SDS_DeliveryTime_18_07_05(IModule module, bool externalOccurrence)
: base(module, "18 07 05b", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Follows the same null-conditional dispatch as the other edits, so an unmatched
            // fiscal year leaves messages unchanged.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .DeliveryTime_18_07_05(messages,
                                        Module.ModuleElement.RecordElement[eRecordSettingKey.SpecifiedVSAdjustedGestAge],
                                        Module.Fields["FK21909"].FieldEdit(1));
        }
    }

}
