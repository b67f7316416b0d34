/*
 * Wraps SK SDS edit rules in cEdit subclasses that carry a rule label, module and
 * externalOccurrence flag into the base and keep nothing else. Validate in each class resolves the
 * fiscal-year edit-method object through DAD_EditMethodFactory.Create and, if that object is
 * non-null, calls the same-named method. It passes the message sink and the values that method
 * needs: FK20014 from FieldEdit(1) in every case, further field values, and in some edits a record
 * setting. The provider-number and project-number edits also pass the occurrence number and
 * FieldEdits() collections, replacing that number with 0 for external edits. Nothing is stored
 * between calls, so each validation re-reads the fields and settings.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Like the MB health-care-number edit but without FK20306. It passes FK20014, the invalid
    /// pseudo-identifier list setting, FK20102 and FK20107.
    /// </summary>
    public class SDS_SK_HealthCareNumber_03_01_09(IModule module, bool externalOccurrence) : cEdit(module, "03 01 09 SK", externalOccurrence)
    {
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // If the factory yields null for this fiscal year, the call and all its field reads
            // are skipped.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SK_HealthCareNumber_03_01_09(
                messages,
                Module.Fields["FK20014"].FieldEdit(1),
                Module.ModuleElement.RecordElement[eRecordSettingKey.InvalidNumericPsuedoIdentifierList],
                Module.Fields["FK20102"].FieldEdit(1),
                Module.Fields["FK20107"].FieldEdit(1)
                );
        }
    }
    
    /// <summary>
    /// Residence-code edit with just FK20014 and FK20105 and no record setting.
    /// </summary>
    public class SDS_SK_ResidenceCode_03_03_08(IModule module, bool externalOccurrence) : cEdit(module, "03 03 08 SK", externalOccurrence)
    {
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SK_ResidenceCode_03_03_08(
                messages,
                Module.Fields["FK20014"].FieldEdit(1),
                Module.Fields["FK20105"].FieldEdit(1)
                );
        }
    }

    /// <summary>
    /// Passes FK20108 before FK20107. Both are positional, so swapping them would hand each value
    /// to the other parameter.
    /// </summary>
    public class SDS_SK_ResponsibilityForPayment_03_06_05(IModule module, bool externalOccurrence) : cEdit(module, "03 06 05 SK", externalOccurrence)
    {
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SK_ResponsibilityForPayment_03_06_05(
                messages,
                Module.Fields["FK20014"].FieldEdit(1),
                Module.Fields["FK20108"].FieldEdit(1),
                Module.Fields["FK20107"].FieldEdit(1)
                );
        }
    }

    /// <summary>
    /// Base Ancillary edit that checks FK20211 alongside FK20014. The 03 11 16 and 03 11 56 edits
    /// add FK21105 and FK21104 to the same field.
    /// </summary>
    public class SDS_SK_Ancillary_03_11_05(IModule module, bool externalOccurrence) : cEdit(module, "03 11 05 SK", externalOccurrence)
    {
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SK_Ancillary_03_11_05(
                messages,
                Module.Fields["FK20014"].FieldEdit(1),
                Module.Fields["FK20211"].FieldEdit(1)
                );
        }
    }

    /// <summary>
    /// Its arguments are identical to the 03 11 56 class, in the order FK20211, FK21105, FK21104,
    /// and only the method and label differ.
    /// </summary>
    public class SDS_SK_Ancillary_03_11_16(IModule module, bool externalOccurrence) : cEdit(module, "03 11 16 SK", externalOccurrence)
    {
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SK_Ancillary_03_11_16(
                messages,
                Module.Fields["FK20014"].FieldEdit(1),
                Module.Fields["FK20211"].FieldEdit(1),
                Module.Fields["FK21105"].FieldEdit(1),
                Module.Fields["FK21104"].FieldEdit(1)
                );
        }
    }

    /// <summary>
    /// Passes the same inputs as 03 11 16 to a separate method under its own label.
    /// </summary>
    public class SDS_SK_Ancillary_03_11_56(IModule module, bool externalOccurrence) : cEdit(module, "03 11 56 SK", externalOccurrence)
    {
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SK_Ancillary_03_11_56(
                messages,
                Module.Fields["FK20014"].FieldEdit(1),
                Module.Fields["FK20211"].FieldEdit(1),
                Module.Fields["FK21105"].FieldEdit(1),
                Module.Fields["FK21104"].FieldEdit(1)
                );
        }
    }
    
    /// <summary>
    /// Pairs FK20212 with FK20213. The 03 14 05 edit does the same for FK20214 and FK20215, and the
    /// two 16-suffixed edits take all four.
    /// </summary>
    public class SDS_SK_Ancillary_03_12_05(IModule module, bool externalOccurrence) : cEdit(module, "03 12 05 SK", externalOccurrence)
    {
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SK_Ancillary_03_12_05(
                messages,
                Module.Fields["FK20014"].FieldEdit(1),
                Module.Fields["FK20212"].FieldEdit(1),
                Module.Fields["FK20213"].FieldEdit(1)
                );
        }
    }

    /// <summary>
    /// Same pattern as 03 12 05, applied to FK20214 and FK20215.
    /// </summary>
    public class SDS_SK_Ancillary_03_14_05(IModule module, bool externalOccurrence) : cEdit(module, "03 14 05 SK", externalOccurrence)
    {
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SK_Ancillary_03_14_05(
                messages,
                Module.Fields["FK20014"].FieldEdit(1),
                Module.Fields["FK20214"].FieldEdit(1),
                Module.Fields["FK20215"].FieldEdit(1)
                );
        }
    }
    
    /// <summary>
    /// Passes five field values, FK20014 and then FK20212 to FK20215 in key order, the same set
    /// that 03 14 16 sends to a different method.
    /// </summary>
    public class SDS_SK_Ancillary_03_12_16(IModule module, bool externalOccurrence) : cEdit(module, "03 12 16 SK", externalOccurrence)
    {
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SK_Ancillary_03_12_16(
                messages,
                Module.Fields["FK20014"].FieldEdit(1),
                Module.Fields["FK20212"].FieldEdit(1),
                Module.Fields["FK20213"].FieldEdit(1),
                Module.Fields["FK20214"].FieldEdit(1),
                Module.Fields["FK20215"].FieldEdit(1)
                );
        }
    }

    /// <summary>
    /// Its arguments match 03 12 16 exactly; only the target method and label change.
    /// </summary>
    public class SDS_SK_Ancillary_03_14_16(IModule module, bool externalOccurrence) : cEdit(module, "03 14 16 SK", externalOccurrence)
    {
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SK_Ancillary_03_14_16(
                messages,
                Module.Fields["FK20014"].FieldEdit(1),
                Module.Fields["FK20212"].FieldEdit(1),
                Module.Fields["FK20213"].FieldEdit(1),
                Module.Fields["FK20214"].FieldEdit(1),
                Module.Fields["FK20215"].FieldEdit(1)
                );
        }
    }

    /// <summary>
    /// The longest argument list in this file: FK20014 plus the twelve consecutive keys FK20216
    /// through FK20227, thirteen field values in all, each read with FieldEdit(1).
    /// </summary>
    public class SDS_SK_Ancillary_03_16_08(IModule module, bool externalOccurrence) : cEdit(module, "03 16 08 SK", externalOccurrence)
    {
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SK_Ancillary_03_16_08(
                messages,
                Module.Fields["FK20014"].FieldEdit(1),
                Module.Fields["FK20216"].FieldEdit(1),
                Module.Fields["FK20217"].FieldEdit(1),
                Module.Fields["FK20218"].FieldEdit(1),
                Module.Fields["FK20219"].FieldEdit(1),
                Module.Fields["FK20220"].FieldEdit(1),
                Module.Fields["FK20221"].FieldEdit(1),
                Module.Fields["FK20222"].FieldEdit(1),
                Module.Fields["FK20223"].FieldEdit(1),
                Module.Fields["FK20224"].FieldEdit(1),
                Module.Fields["FK20225"].FieldEdit(1),
                Module.Fields["FK20226"].FieldEdit(1),
                Module.Fields["FK20227"].FieldEdit(1)
                );
        }
    }

    /// <summary>
    /// Passes FK20306 before FK20309, the reverse of the MB 04 13 16 edit, together with the
    /// ReportingPeriodEndDate setting.
    /// </summary>
    public class SDS_SK_DatePatientLeft_04_13_16(IModule module, bool externalOccurrence) : cEdit(module, "04 13 16 SK", externalOccurrence)
    {
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SK_DatePatientLeft_04_13_16(
                messages,
                Module.Fields["FK20014"].FieldEdit(1),
                Module.ModuleElement.RecordElement[eRecordSettingKey.ReportingPeriodEndDate],
                Module.Fields["FK20306"].FieldEdit(1),
                Module.Fields["FK20309"].FieldEdit(1)
                );
        }
    }

    /// <summary>
    /// Passes the same seven FK213xx collections as the MB provider-number edit, but FK21316 and
    /// FK21317 come first here, and the target method's parameter order decides which value lands
    /// where.
    /// </summary>
    public class SDS_SK_InterventionProviderNumber_11_06_54(IModule module, bool externalOccurrence) : cEdit(module, "11 06 54 SK", externalOccurrence)
    {
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // An external edit sends 0 in place of the caller's number; a non-external edit given
            // 2 passes 2 through unchanged.
            if (ExternalOccurrence) occurrenceNumber = 0;
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SK_InterventionProviderNumber_11_06_54(
                messages,
                occurrenceNumber,
                Module.Fields["FK20014"].FieldEdit(1),
                Module.Fields["FK21316"].FieldEdits(),
                Module.Fields["FK21317"].FieldEdits(),
                Module.Fields["FK21304"].FieldEdits(),
                Module.Fields["FK21311"].FieldEdits(),
                Module.Fields["FK21320"].FieldEdits(),
                Module.Fields["FK21323"].FieldEdits(),
                Module.Fields["FK21309"].FieldEdits()
                );
        }
    }

    /// <summary>
    /// The rule label here is "16 16 16 16 SK", as the class and method carry.
    /// </summary>
    public class SDS_SK_ProjectField16_16_16_16(IModule module, bool externalOccurrence) : cEdit(module, "16 16 16 16 SK", externalOccurrence)
    {
        /// <summary>
        /// occurrenceNumber is ignored, and six FK217xx values from FieldEdit(1) follow FK20014.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SK_ProjectField16_16_16_16(
                messages,
                Module.Fields["FK20014"].FieldEdit(1),
                Module.Fields["FK21703"].FieldEdit(1),
                Module.Fields["FK21719"].FieldEdit(1),
                Module.Fields["FK21720"].FieldEdit(1),
                Module.Fields["FK21723"].FieldEdit(1),
                Module.Fields["FK21724"].FieldEdit(1),
                Module.Fields["FK21725"].FieldEdit(1)
                );
        }
    }
    
    /// <summary>
    /// Mixes three sources: FK20014 via FieldEdit(1), the ReportingPeriodEndDate setting, and the
    /// full FK21703 collection via FieldEdits(), a field the 16 16 16 16 edit reads only through
    /// FieldEdit(1).
    /// </summary>
    public class SDS_SK_ProjectNumber_16_99_08(IModule module, bool externalOccurrence) : cEdit(module, "16 99 08 SK", externalOccurrence)
    {
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Zeroing happens before the factory lookup, so the method receives 0 whenever the
            // edit is external.
            if (ExternalOccurrence) occurrenceNumber = 0;
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SK_ProjectNumber_16_99_08(
                messages,
                occurrenceNumber,
                Module.Fields["FK20014"].FieldEdit(1),
                Module.ModuleElement.RecordElement[eRecordSettingKey.ReportingPeriodEndDate],
                Module.Fields["FK21703"].FieldEdits()
                );
        }
    }
    
    /// <summary>
    /// SK term-deliveries edit: FK20014, the ReportingPeriodFiscalYear setting and FK21902, with no
    /// A or B split.
    /// </summary>
    public class SDS_SK_PreviousTermDeliveries_18_01_05(IModule module, bool externalOccurrence) : cEdit(module, "18 01 05 SK", externalOccurrence)
    {
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SK_PreviousTermDeliveries_18_01_05(
                messages,
                Module.Fields["FK20014"].FieldEdit(1),
                Module.ModuleElement.RecordElement[eRecordSettingKey.ReportingPeriodFiscalYear],
                Module.Fields["FK21902"].FieldEdit(1)
                );
        }
    }
    
    /// <summary>
    /// Passes FK21903 with the same two leading inputs as the other 18 xx 05 SK edits.
    /// </summary>
    public class SDS_SK_PreviousPreTermDeliveries_18_02_05(IModule module, bool externalOccurrence) : cEdit(module, "18 02 05 Sk", externalOccurrence)
    {
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SK_PreviousPreTermDeliveries_18_02_05(
                messages,
                Module.Fields["FK20014"].FieldEdit(1), 
                Module.ModuleElement.RecordElement[eRecordSettingKey.ReportingPeriodFiscalYear],
                Module.Fields["FK21903"].FieldEdit(1)
                );
        }
    }

    /// <summary>
    /// Passes FK21904 after FK20014 and the ReportingPeriodFiscalYear setting.
    /// </summary>
    public class SDS_SK_NumberPreviousSpontaneousAbortions_18_03_05(IModule module, bool externalOccurrence) : cEdit(module, "18 03 05 SK", externalOccurrence)
    {
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SK_NumberPreviousSpontaneousAbortions_18_03_05(
                messages,
                Module.Fields["FK20014"].FieldEdit(1),
                Module.ModuleElement.RecordElement[eRecordSettingKey.ReportingPeriodFiscalYear],
                Module.Fields["FK21904"].FieldEdit(1)
                );
        }
    }

    /// <summary>
    /// Passes FK21905 after FK20014 and the ReportingPeriodFiscalYear setting.
    /// </summary>
    public class SDS_SK_NumberPreviousTherapeuticAbortions_18_04_05(IModule module, bool externalOccurrence) : cEdit(module, "18 04 05 SK", externalOccurrence)
    {
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SK_NumberPreviousTherapeuticAbortions_18_04_05(
                messages,
                Module.Fields["FK20014"].FieldEdit(1),
                Module.ModuleElement.RecordElement[eRecordSettingKey.ReportingPeriodFiscalYear],
                Module.Fields["FK21905"].FieldEdit(1)
                );
        }
    }
    
    /// <summary>
    /// Passes FK21906. Like the rest of the 18 xx 05 SK group, it ignores occurrenceNumber.
    /// </summary>
    public class SDS_SK_NumberPreviousLiveBirths_18_05_05(IModule module, bool externalOccurrence) : cEdit(module, "18 05 05 SK", externalOccurrence)
    {
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SK_NumberPreviousLiveBirths_18_05_05(
                messages,
                Module.Fields["FK20014"].FieldEdit(1),
                Module.ModuleElement.RecordElement[eRecordSettingKey.ReportingPeriodFiscalYear],
                Module.Fields["FK21906"].FieldEdit(1)
                );
        }
    }
}
