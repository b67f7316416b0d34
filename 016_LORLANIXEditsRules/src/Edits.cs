/*
 * Connects numbered edit rules to the validation framework. Each class derives from cEdit and
 * passes its edit code to the base constructor. Its Validate forwards the current record's data to
 * the rule method of the same name. That method comes from a fresh call to
 * NACRS_EditMethodFactory.Create, keyed by the record's fiscal year. Because the call is
 * null-conditional, a year for which the factory returns null runs no check and adds nothing to
 * messages. Arguments are the record's SetId setting, the shared messages sink, usually the
 * occurrence number, and field edits read from Module.Fields by key. The calls are positional, so
 * the order of field keys must match the target method's parameters. Five rules replace the
 * occurrence number with 0 when built as an external occurrence.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utility;
using System.Drawing.Printing;
using System.Reflection;
using System.Runtime.Versioning;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Rule "47a10" hands the FK30806 and FK30704 edit collections to its year-specific method, and
    /// turns external occurrences into occurrence 0.
    /// </summary>
    public class NACRS_InterventionCode_47a10 : cEdit
    {
        /// <summary>
        /// The string given to the base is the edit code for this rule. The externalOccurrence flag
        /// goes to the base, and Validate reads it back through the ExternalOccurrence property.
        /// </summary>
        public NACRS_InterventionCode_47a10(IModule module, bool externalOccurrence)
            : base(module, "47a10", externalOccurrence)
        {
        }

        /// <summary>
        /// The override returns nothing and writes nothing itself. Any findings reach the caller
        /// only through the messages object that the rule method receives.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // When built as an external occurrence, the caller's number is discarded. For example,
            // a call with occurrenceNumber 3 reaches InterventionCode_47a10 with 0. Without the
            // reset, the method would receive 3.
            if (this.ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            // Arguments in order: SetId, messages, the possibly reset occurrence number, then all
            // FK30806 edits and all FK30704 edits. If Create returns null for the fiscal year, the
            // whole call is skipped.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.InterventionCode_47a10(Module.ModuleElement.RecordElement[eRecordSettingKey.SetId], messages, occurrenceNumber, Module.Fields["FK30806"].FieldEdits(), Module.Fields["FK30704"].FieldEdits());
        }
    }

    /// <summary>
    /// Rule "47a11" forwards FK30806 alone. Unlike 47a10, it keeps the caller's occurrence number
    /// even for external occurrences, since nothing resets it.
    /// </summary>
    public class NACRS_InterventionCode_47a11 : cEdit
    {
        public NACRS_InterventionCode_47a11(IModule module, bool externalOccurrence)
            : base(module, "47a11", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The method receives the complete FK30806 edit collection together with the unchanged
            // occurrence number.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.InterventionCode_47a11(Module.ModuleElement.RecordElement[eRecordSettingKey.SetId], messages, occurrenceNumber, Module.Fields["FK30806"].FieldEdits());
        }
    }

    /// <summary>
    /// Rule "W47a03" forwards three collections, FK30806, FK30808 and FK30704, and resets external
    /// occurrences to 0 first.
    /// </summary>
    public class NACRS_InterventionCode_W47a03 : cEdit
    {
        public NACRS_InterventionCode_W47a03(IModule module, bool externalOccurrence)
            : base(module, "W47a03", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Same reset as in 47a10. An external edit called with occurrenceNumber 2 passes 0 to
            // InterventionCode_W47a03.
            if (this.ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            // The three collections come from the same FieldEdits() call shape. Swapping FK30808
            // and FK30704 would still compile but would give the method each other's data.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.InterventionCode_W47a03(Module.ModuleElement.RecordElement[eRecordSettingKey.SetId], messages, occurrenceNumber, Module.Fields["FK30806"].FieldEdits(), Module.Fields["FK30808"].FieldEdits(), Module.Fields["FK30704"].FieldEdits());
        }
    }

    /// <summary>
    /// Rule "47a13" takes the same three fields, in the same order, and applies the same reset as
    /// W47a03. It differs only in its edit code and the method it calls.
    /// </summary>
    public class NACRS_InterventionCode_47a13 : cEdit
    {
        public NACRS_InterventionCode_47a13(IModule module, bool externalOccurrence)
            : base(module, "47a13", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (this.ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            // The argument list matches W47a03's exactly, so a change to the field order in one
            // should be checked against the other.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.InterventionCode_47a13(Module.ModuleElement.RecordElement[eRecordSettingKey.SetId], messages, occurrenceNumber, Module.Fields["FK30806"].FieldEdits(), Module.Fields["FK30808"].FieldEdits(), Module.Fields["FK30704"].FieldEdits());
        }
    }

    /// <summary>
    /// Rule "48a05" passes FK30808 first and FK30806 second. This reverses the FK30806-first order
    /// of the intervention code rules above.
    /// </summary>
    public class NACRS_StatusAttribute_48a05 : cEdit
    {
        public NACRS_StatusAttribute_48a05(IModule module, bool externalOccurrence)
            : base(module, "48a05", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Nothing resets the occurrence number here, so external occurrences reach
            // StatusAttribute_48a05 with the caller's number.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.StatusAttribute_48a05(Module.ModuleElement.RecordElement[eRecordSettingKey.SetId], messages, occurrenceNumber, Module.Fields["FK30808"].FieldEdits(), Module.Fields["FK30806"].FieldEdits());
        }
    }

    /// <summary>
    /// Rule "48a06" forwards the FK30808 collection alone with the caller's occurrence number.
    /// </summary>
    public class NACRS_StatusAttribute_48a06 : cEdit
    {
        public NACRS_StatusAttribute_48a06(IModule module, bool externalOccurrence)
            : base(module, "48a06", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.StatusAttribute_48a06(Module.ModuleElement.RecordElement[eRecordSettingKey.SetId], messages, occurrenceNumber, Module.Fields["FK30808"].FieldEdits());
        }
    }

    /// <summary>
    /// Rule "4808" uses a second call shape: messages before SetId, no occurrence number, and a
    /// single edit from FieldEdit(1) instead of the whole collection.
    /// </summary>
    public class NACRS_MainStatusAttribute_4808 : cEdit
    {
        public NACRS_MainStatusAttribute_4808(IModule module, bool externalOccurrence)
            : base(module, "4808", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The occurrence number is never forwarded. Calls made for different occurrences
            // therefore send the method identical arguments as long as the module's data is
            // unchanged.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MainStatusAttribute_4808(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.SetId]
                , Module.Fields["FK30808"].FieldEdit(1));
        }
    }

    /// <summary>
    /// Rule "49a05" passes the FK30809 edits first and the FK30806 edits second, with the
    /// occurrence number.
    /// </summary>
    public class NACRS_LocationAttribute_49a05 : cEdit
    {
        public NACRS_LocationAttribute_49a05(IModule module, bool externalOccurrence)
            : base(module, "49a05", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.LocationAttribute_49a05(Module.ModuleElement.RecordElement[eRecordSettingKey.SetId], messages, occurrenceNumber, Module.Fields["FK30809"].FieldEdits(), Module.Fields["FK30806"].FieldEdits());
        }
    }

    /// <summary>
    /// Rule "49a06" forwards the FK30809 collection alone.
    /// </summary>
    public class NACRS_LocationAttribute_49a06 : cEdit
    {
        public NACRS_LocationAttribute_49a06(IModule module, bool externalOccurrence)
            : base(module, "49a06", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.LocationAttribute_49a06(Module.ModuleElement.RecordElement[eRecordSettingKey.SetId], messages, occurrenceNumber, Module.Fields["FK30809"].FieldEdits());
        }
    }

    /// <summary>
    /// Rule "4907" passes only the FieldEdit(1) entry of three fields, FK30809, FK30806 and
    /// FK30704, and no occurrence number.
    /// </summary>
    public class NACRS_MainLocationAttribute_4907 : cEdit
    {
        public NACRS_MainLocationAttribute_4907(IModule module, bool externalOccurrence)
            : base(module, "4907", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The order is messages, SetId, then the three single edits. The FK30806 and FK30704
            // keys also appear in 47a10, but there as whole collections.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MainLocationAttribute_4907(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.SetId]
                , Module.Fields["FK30809"].FieldEdit(1), Module.Fields["FK30806"].FieldEdit(1), Module.Fields["FK30704"].FieldEdit(1));
        }
    }

    /// <summary>
    /// Rule "50a05" forwards FK30810 then FK30806 with the occurrence number.
    /// </summary>
    public class NACRS_ExtentAttribute_50a05 : cEdit
    {
        public NACRS_ExtentAttribute_50a05(IModule module, bool externalOccurrence)
            : base(module, "50a05", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ExtentAttribute_50a05(Module.ModuleElement.RecordElement[eRecordSettingKey.SetId], messages, occurrenceNumber, Module.Fields["FK30810"].FieldEdits(), Module.Fields["FK30806"].FieldEdits());
        }
    }

    /// <summary>
    /// Rule "50a06" forwards the FK30810 collection alone.
    /// </summary>
    public class NACRS_ExtentAttribute_50a06 : cEdit
    {
        public NACRS_ExtentAttribute_50a06(IModule module, bool externalOccurrence)
            : base(module, "50a06", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ExtentAttribute_50a06(Module.ModuleElement.RecordElement[eRecordSettingKey.SetId], messages, occurrenceNumber, Module.Fields["FK30810"].FieldEdits());
        }
    }

    /// <summary>
    /// Rule "51a02" forwards the FK30822 collection alone.
    /// </summary>
    public class NACRS_InterventionDuration_51a02 : cEdit
    {
        public NACRS_InterventionDuration_51a02(IModule module, bool externalOccurrence)
            : base(module, "51a02", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.InterventionDuration_51a02(Module.ModuleElement.RecordElement[eRecordSettingKey.SetId], messages, occurrenceNumber, Module.Fields["FK30822"].FieldEdits());
        }
    }

    /// <summary>
    /// Rule "51a05" forwards FK30822 then FK30806, with the same order pattern as 50a05 and 49a05.
    /// </summary>
    public class NACRS_InterventionDuration_51a05 : cEdit
    {
        public NACRS_InterventionDuration_51a05(IModule module, bool externalOccurrence)
            : base(module, "51a05", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.InterventionDuration_51a05(Module.ModuleElement.RecordElement[eRecordSettingKey.SetId], messages, occurrenceNumber, Module.Fields["FK30822"].FieldEdits(), Module.Fields["FK30806"].FieldEdits());
        }
    }

    /// <summary>
    /// Rule "5201" is the only rule here that also reads the FINAL_SITUATION record setting.
    /// </summary>
    public class NACRS_MainInterventionLocationCode_5201 : cEdit
    {
        public NACRS_MainInterventionLocationCode_5201(IModule module, bool externalOccurrence)
            : base(module, "5201", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Arguments are messages, SetId, FINAL_SITUATION, then the FieldEdit(1) entries of
            // FK30811, FK30806 and FK30014. No occurrence number is sent.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MainInterventionLocationCode_5201(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.SetId]
                , Module.ModuleElement.RecordElement[eRecordSettingKey.FINAL_SITUATION], Module.Fields["FK30811"].FieldEdit(1), Module.Fields["FK30806"].FieldEdit(1), Module.Fields["FK30014"].FieldEdit(1));
        }
    }

    /// <summary>
    /// Rule "52a02" forwards every FK30811 edit with the occurrence number.
    /// </summary>
    public class NACRS_InterventionLocationCode_52a02 : cEdit
    {
        public NACRS_InterventionLocationCode_52a02(IModule module, bool externalOccurrence)
            : base(module, "52a02", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.InterventionLocationCode_52a02(Module.ModuleElement.RecordElement[eRecordSettingKey.SetId], messages, occurrenceNumber, Module.Fields["FK30811"].FieldEdits());
        }
    }

    /// <summary>
    /// Rule "52a05" forwards FK30811 then FK30806.
    /// </summary>
    public class NACRS_InterventionLocationCode_52a05 : cEdit
    {
        public NACRS_InterventionLocationCode_52a05(IModule module, bool externalOccurrence)
            : base(module, "52a05", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.InterventionLocationCode_52a05(Module.ModuleElement.RecordElement[eRecordSettingKey.SetId], messages, occurrenceNumber, Module.Fields["FK30811"].FieldEdits(), Module.Fields["FK30806"].FieldEdits());
        }
    }

    /// <summary>
    /// Rule "5301" is the only one here that reads the PhysFlag record setting. PhysFlag sits
    /// between the occurrence number and the four field collections.
    /// </summary>
    public class NACRS_AnaestheticTechnique_5301 : cEdit
    {
        public NACRS_AnaestheticTechnique_5301(IModule module, bool externalOccurrence)
            : base(module, "5301", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The field order is FK30806, FK30804, FK30802, FK30813. Together with PhysFlag, this
            // makes it the widest of the occurrence-based calls.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AnaestheticTechnique_5301(Module.ModuleElement.RecordElement[eRecordSettingKey.SetId], messages, occurrenceNumber, Module.ModuleElement.RecordElement[eRecordSettingKey.PhysFlag], Module.Fields["FK30806"].FieldEdits(),
                Module.Fields["FK30804"].FieldEdits(), Module.Fields["FK30802"].FieldEdits(), Module.Fields["FK30813"].FieldEdits());
        }
    }

    /// <summary>
    /// Rule "53a02" forwards the FK30813 collection alone.
    /// </summary>
    public class NACRS_AnaestheticTechnique_53a02 : cEdit
    {
        public NACRS_AnaestheticTechnique_53a02(IModule module, bool externalOccurrence)
            : base(module, "53a02", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AnaestheticTechnique_53a02(Module.ModuleElement.RecordElement[eRecordSettingKey.SetId], messages, occurrenceNumber, Module.Fields["FK30813"].FieldEdits());
        }
    }

    /// <summary>
    /// The code handed to the base is "53top5", which is not the class-name suffix Top_5. The base
    /// receives this string, not anything taken from the class name.
    /// </summary>
    public class NACRS_AnaestheticTechnique_Top_5 : cEdit

    {
        public NACRS_AnaestheticTechnique_Top_5(IModule module, bool externalOccurrence)
            : base(module, "53top5", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Sends the same FK30813 collection and occurrence number as 53a02, but to
            // AnaestheticTechnique_Top_5.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AnaestheticTechnique_Top_5(Module.ModuleElement.RecordElement[eRecordSettingKey.SetId], messages, occurrenceNumber, Module.Fields["FK30813"].FieldEdits());
        }
    }

    /// <summary>
    /// Rule "55a01" forwards FK30814 then FK30815.
    /// </summary>
    public class NACRS_OutHospitalIndicator_55a01 : cEdit
    {
        public NACRS_OutHospitalIndicator_55a01(IModule module, bool externalOccurrence)
            : base(module, "55a01", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.OutHospitalIndicator_55a01(Module.ModuleElement.RecordElement[eRecordSettingKey.SetId], messages, occurrenceNumber, Module.Fields["FK30814"].FieldEdits(), Module.Fields["FK30815"].FieldEdits());
        }
    }

    /// <summary>
    /// Rule "55a02" forwards the FK30814 collection alone.
    /// </summary>
    public class NACRS_OutHospitalIndicator_55a02 : cEdit
    {
        public NACRS_OutHospitalIndicator_55a02(IModule module, bool externalOccurrence)
            : base(module, "55a02", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.OutHospitalIndicator_55a02(Module.ModuleElement.RecordElement[eRecordSettingKey.SetId], messages, occurrenceNumber, Module.Fields["FK30814"].FieldEdits());
        }
    }

    /// <summary>
    /// Rule "55a05" forwards FK30814 then FK30806.
    /// </summary>
    public class NACRS_OutHospitalIndicator_55a05 : cEdit
    {
        public NACRS_OutHospitalIndicator_55a05(IModule module, bool externalOccurrence)
            : base(module, "55a05", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.OutHospitalIndicator_55a05(Module.ModuleElement.RecordElement[eRecordSettingKey.SetId], messages, occurrenceNumber, Module.Fields["FK30814"].FieldEdits(), Module.Fields["FK30806"].FieldEdits());
        }
    }

    /// <summary>
    /// Rule "55a06" sends the same arguments as 55a02 to a different method.
    /// </summary>
    public class NACRS_OutHospitalIndicator_55a06 : cEdit
    {
        public NACRS_OutHospitalIndicator_55a06(IModule module, bool externalOccurrence)
            : base(module, "55a06", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.OutHospitalIndicator_55a06(Module.ModuleElement.RecordElement[eRecordSettingKey.SetId], messages, occurrenceNumber, Module.Fields["FK30814"].FieldEdits());
        }
    }

    /// <summary>
    /// Rule "5507" mixes the shapes. Messages precede SetId and no occurrence number is sent, yet
    /// FK30814 and FK30813 go as whole collections rather than FieldEdit(1).
    /// </summary>
    public class NACRS_OutHospitalIndicator_5507 : cEdit
    {
        public NACRS_OutHospitalIndicator_5507(IModule module, bool externalOccurrence)
            : base(module, "5507", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.OutHospitalIndicator_5507(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.SetId], Module.Fields["FK30814"].FieldEdits(), Module.Fields["FK30813"].FieldEdits());
        }
    }

    /// <summary>
    /// Rule "56a01" forwards FK30815 then FK30814, the reverse of 55a01's order.
    /// </summary>
    public class NACRS_OutHospitalInstitution_56a01 : cEdit
    {
        public NACRS_OutHospitalInstitution_56a01(IModule module, bool externalOccurrence)
            : base(module, "56a01", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.OutHospitalInstitution_56a01(Module.ModuleElement.RecordElement[eRecordSettingKey.SetId], messages, occurrenceNumber, Module.Fields["FK30815"].FieldEdits(), Module.Fields["FK30814"].FieldEdits());
        }
    }

    /// <summary>
    /// Rule "56a02" mixes both access styles: all FK30815 edits plus only the FieldEdit(1) entry of
    /// FK30015. It also resets external occurrences.
    /// </summary>
    public class NACRS_OutHospitalInstitution_56a02 : cEdit
    {
        public NACRS_OutHospitalInstitution_56a02(IModule module, bool externalOccurrence)
            : base(module, "56a02", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // For example, an external edit called with 4 passes 0. The FK30015 entry is the same
            // either way, because FieldEdit(1) does not use the occurrence number.
            if (this.ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.OutHospitalInstitution_56a02(Module.ModuleElement.RecordElement[eRecordSettingKey.SetId], messages, occurrenceNumber, Module.Fields["FK30815"].FieldEdits(), Module.Fields["FK30015"].FieldEdit(1));
        }
    }

    /// <summary>
    /// Rule "56a05" takes the same inputs and reset as 56a02 but calls
    /// OutHospitalInstitution_56a05.
    /// </summary>
    public class NACRS_OutHospitalInstitution_56a05 : cEdit
    {
        public NACRS_OutHospitalInstitution_56a05(IModule module, bool externalOccurrence)
            : base(module, "56a05", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (this.ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.OutHospitalInstitution_56a05(Module.ModuleElement.RecordElement[eRecordSettingKey.SetId], messages, occurrenceNumber, Module.Fields["FK30815"].FieldEdits(), Module.Fields["FK30015"].FieldEdit(1));
        }
    }

    /// <summary>
    /// Rule "56a06" forwards the FK30815 collection alone, without the reset used by 56a02 and
    /// 56a05.
    /// </summary>
    public class NACRS_OutHospitalInstitution_56a06 : cEdit
    {
        public NACRS_OutHospitalInstitution_56a06(IModule module, bool externalOccurrence)
            : base(module, "56a06", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.OutHospitalInstitution_56a06(Module.ModuleElement.RecordElement[eRecordSettingKey.SetId], messages, occurrenceNumber, Module.Fields["FK30815"].FieldEdits());
        }
    }

    /// <summary>
    /// Rule "5701" reads the FieldEdit(1) entries of FK30902 and FK30014, with no occurrence
    /// number.
    /// </summary>
    public class NACRS_BloodTransfusionIndicator_5701 : cEdit
    {
        public NACRS_BloodTransfusionIndicator_5701(IModule module, bool externalOccurrence)
            : base(module, "5701", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.BloodTransfusionIndicator_5701(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.SetId]
                , Module.Fields["FK30902"].FieldEdit(1), Module.Fields["FK30014"].FieldEdit(1));
        }
    }

    /// <summary>
    /// Rule "5702" forwards only the FieldEdit(1) entry of FK30902.
    /// </summary>
    public class NACRS_BloodTransfusionIndicator_5702 : cEdit
    {
        public NACRS_BloodTransfusionIndicator_5702(IModule module, bool externalOccurrence)
            : base(module, "5702", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.BloodTransfusionIndicator_5702(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.SetId]
                , Module.Fields["FK30902"].FieldEdit(1));
        }
    }

    /// <summary>
    /// Rule "5705" passes FK30902 followed by six single edits.
    /// </summary>
    public class NACRS_BloodTransfusionIndicator_5705 : cEdit
    {
        public NACRS_BloodTransfusionIndicator_5705(IModule module, bool externalOccurrence)
            : base(module, "5705", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The six keys FK30903, FK30907, FK30911, FK30915, FK30919 and FK30923 rise in steps
            // of four. The first five are also the fields checked singly by 5802, 5902, 6002, 6102
            // and 6202.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.BloodTransfusionIndicator_5705(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.SetId]
                , Module.Fields["FK30902"].FieldEdit(1), Module.Fields["FK30903"].FieldEdit(1), Module.Fields["FK30907"].FieldEdit(1), Module.Fields["FK30911"].FieldEdit(1), Module.Fields["FK30915"].FieldEdit(1)
                , Module.Fields["FK30919"].FieldEdit(1), Module.Fields["FK30923"].FieldEdit(1));
        }
    }

    /// <summary>
    /// Rule "5706" keeps 5705's seven leading edits, then adds FK30924 through FK30956 in steps of
    /// four. That makes sixteen single edits in all.
    /// </summary>
    public class NACRS_BloodTransfusionIndicator_5706 : cEdit
    {
        public NACRS_BloodTransfusionIndicator_5706(IModule module, bool externalOccurrence)
            : base(module, "5706", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Every argument is positional and of the same kind, so adding or dropping one key
            // shifts all later ones onto the wrong parameters. The second run starts at FK30924,
            // one past FK30923, not at FK30927.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.BloodTransfusionIndicator_5706(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.SetId]
                , Module.Fields["FK30902"].FieldEdit(1), Module.Fields["FK30903"].FieldEdit(1), Module.Fields["FK30907"].FieldEdit(1), Module.Fields["FK30911"].FieldEdit(1), Module.Fields["FK30915"].FieldEdit(1)
                , Module.Fields["FK30919"].FieldEdit(1), Module.Fields["FK30923"].FieldEdit(1), Module.Fields["FK30924"].FieldEdit(1), Module.Fields["FK30928"].FieldEdit(1), Module.Fields["FK30932"].FieldEdit(1), Module.Fields["FK30936"].FieldEdit(1)
                , Module.Fields["FK30940"].FieldEdit(1), Module.Fields["FK30944"].FieldEdit(1), Module.Fields["FK30948"].FieldEdit(1), Module.Fields["FK30952"].FieldEdit(1), Module.Fields["FK30956"].FieldEdit(1));
        }
    }

    /// <summary>
    /// Rule "5707" forwards only the FieldEdit(1) entry of FK30902, like 5702 but to a different
    /// method.
    /// </summary>
    public class NACRS_BloodTransfusionIndicator_5707 : cEdit
    {
        public NACRS_BloodTransfusionIndicator_5707(IModule module, bool externalOccurrence)
            : base(module, "5707", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.BloodTransfusionIndicator_5707(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.SetId]
                , Module.Fields["FK30902"].FieldEdit(1));
        }
    }

    /// <summary>
    /// Rule "5802" checks the FieldEdit(1) entry of FK30903, the same entry that 5705 and 5706 pass
    /// second.
    /// </summary>
    public class NACRS_TransfusedRedCellComponent_5802 : cEdit
    {
        public NACRS_TransfusedRedCellComponent_5802(IModule module, bool externalOccurrence)
            : base(module, "5802", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TransfusedRedCellComponent_5802(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.SetId]
                , Module.Fields["FK30903"].FieldEdit(1));
        }
    }

    /// <summary>
    /// Rule "5803" sends the same FK30903 entry as 5802 to a different method.
    /// </summary>
    public class NACRS_TransfusedRedCellComponent_5803 : cEdit
    {
        public NACRS_TransfusedRedCellComponent_5803(IModule module, bool externalOccurrence)
            : base(module, "5803", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TransfusedRedCellComponent_5803(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.SetId]
                , Module.Fields["FK30903"].FieldEdit(1));
        }
    }

    /// <summary>
    /// Rule "5902" checks the FieldEdit(1) entry of FK30907.
    /// </summary>
    public class NACRS_TransfusedPlateletComponent_5902 : cEdit
    {
        public NACRS_TransfusedPlateletComponent_5902(IModule module, bool externalOccurrence)
            : base(module, "5902", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TransfusedPlateletComponent_5902(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.SetId]
                , Module.Fields["FK30907"].FieldEdit(1));
        }
    }

    /// <summary>
    /// Rule "5903" sends the same FK30907 entry as 5902 to a different method.
    /// </summary>
    public class NACRS_TransfusedPlateletComponent_5903 : cEdit
    {
        public NACRS_TransfusedPlateletComponent_5903(IModule module, bool externalOccurrence)
            : base(module, "5903", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TransfusedPlateletComponent_5903(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.SetId]
                , Module.Fields["FK30907"].FieldEdit(1));
        }
    }

    /// <summary>
    /// Rule "6002" checks the FieldEdit(1) entry of FK30911.
    /// </summary>
    public class NACRS_TransfusedPlasmaComponent_6002 : cEdit
    {
        public NACRS_TransfusedPlasmaComponent_6002(IModule module, bool externalOccurrence)
            : base(module, "6002", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TransfusedPlasmaComponent_6002(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.SetId]
                , Module.Fields["FK30911"].FieldEdit(1));
        }
    }
    /// <summary>
    /// Rule "6006" sends the same FK30911 entry as 6002 to a different method.
    /// </summary>
    public class NACRS_TransfusedPlasmaComponent_6006 : cEdit
    {
        public NACRS_TransfusedPlasmaComponent_6006(IModule module, bool externalOccurrence)
            : base(module, "6006", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TransfusedPlasmaComponent_6006(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.SetId]
                , Module.Fields["FK30911"].FieldEdit(1));
        }
    }

    /// <summary>
    /// Rule "6102" checks the FieldEdit(1) entry of FK30915.
    /// </summary>
    public class NACRS_TransfusedAlbuminComponent_6102 : cEdit
    {
        public NACRS_TransfusedAlbuminComponent_6102(IModule module, bool externalOccurrence)
            : base(module, "6102", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TransfusedAlbuminComponent_6102(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.SetId]
                , Module.Fields["FK30915"].FieldEdit(1));
        }
    }

    /// <summary>
    /// Rule "6103" sends the same FK30915 entry as 6102 to a different method.
    /// </summary>
    public class NACRS_TransfusedAlbuminComponent_6103 : cEdit
    {
        public NACRS_TransfusedAlbuminComponent_6103(IModule module, bool externalOccurrence)
            : base(module, "6103", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TransfusedAlbuminComponent_6103(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.SetId]
                , Module.Fields["FK30915"].FieldEdit(1));
        }
    }

    /// <summary>
    /// Rule "6202" checks the FieldEdit(1) entry of FK30919, the fifth key in 5705's run.
    /// </summary>
    public class NACRS_TransfusedOtherBloodComponents_6202 : cEdit
    {
        public NACRS_TransfusedOtherBloodComponents_6202(IModule module, bool externalOccurrence)
            : base(module, "6202", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TransfusedOtherBloodComponents_6202(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.SetId]
                , Module.Fields["FK30919"].FieldEdit(1));
        }
    }
}
