/*
 * Wraps a set of BC and MB SDS edit rules as cEdit subclasses. Each class hands its rule label,
 * module and externalOccurrence flag to the cEdit base through a primary constructor and declares
 * no fields of its own. On Validate, each class asks DAD_EditMethodFactory for the edit-method
 * object that matches the record's FiscalYear. It gathers field values from Module.Fields by key
 * and settings from the RecordElement indexer, then passes them positionally, with the IMessages
 * sink first, to the method whose name matches the class without its SDS_ prefix. Only the
 * provider-number and anaesthetist edits forward an occurrence number, and they replace it with 0
 * when the edit is external.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Rule "03 01 09A BC". Unlike the MB and SK health-care-number edits, it passes no FK20014
    /// value. Its inputs are the invalid pseudo-identifier list setting, the reporting period end
    /// date and three field values.
    /// </summary>
    public class SDS_BC_HealthCareNumber_03_01_09_A(IModule module, bool externalOccurrence) : cEdit(module, "03 01 09A BC", externalOccurrence)
    {
        /// <summary>
        /// occurrenceNumber is not read here, and each field is fetched by passing 1 to FieldEdit.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The factory is called again on every validation, keyed by the record's FiscalYear.
            // When it returns null, the ?. skips the call and none of the argument expressions are
            // evaluated, so no field is read and no message is added.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.BC_HealthCareNumber_03_01_09_A(
                messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.InvalidNumericPsuedoIdentifierList], 
                Module.ModuleElement.RecordElement[eRecordSettingKey.ReportingPeriodEndDate],
                Module.Fields["FK20102"].FieldEdit(1),
                Module.Fields["FK20107"].FieldEdit(1),
                Module.Fields["FK20306"].FieldEdit(1)
                );
        }
    }

    /// <summary>
    /// Takes the same inputs as the A variant minus the ReportingPeriodEndDate setting and sends
    /// them to the B method. Every argument is positional, so the order here must follow that
    /// method's parameters.
    /// </summary>
    public class SDS_BC_HealthCareNumber_03_01_09_B(IModule module, bool externalOccurrence) : cEdit(module, "03 01 09B BC", externalOccurrence)
    {
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // As in the A variant, a null factory result leaves messages untouched.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.BC_HealthCareNumber_03_01_09_B(
                messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.InvalidNumericPsuedoIdentifierList],
                Module.Fields["FK20102"].FieldEdit(1),
                Module.Fields["FK20107"].FieldEdit(1),
                Module.Fields["FK20306"].FieldEdit(1)
                );
        }
    }

    /// <summary>
    /// MB health-care-number edit with the same field keys as the BC B variant, but FK20014 is
    /// passed first, ahead of the pseudo-identifier list.
    /// </summary>
    public class SDS_MB_HealthCareNumber_03_01_XX(IModule module, bool externalOccurrence) : cEdit(module, "03 01 XX MB", externalOccurrence)
    {
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MB_HealthCareNumber_03_01_XX(
                messages,
                Module.Fields["FK20014"].FieldEdit(1),
                Module.ModuleElement.RecordElement[eRecordSettingKey.InvalidNumericPsuedoIdentifierList],
                Module.Fields["FK20102"].FieldEdit(1),
                Module.Fields["FK20107"].FieldEdit(1),
                Module.Fields["FK20306"].FieldEdit(1)
                );
        }
    }
    
    /// <summary>
    /// Passes FK20309 before FK20306, while the SK edit with the same rule number passes them the
    /// other way round, so each call must match its own target's parameter order.
    /// </summary>
    public class SDS_MB_DatePatientLeftED_04_13_16(IModule module, bool externalOccurrence) : cEdit(module, "04 13 16 MB", externalOccurrence)
    {
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // ReportingPeriodEndDate is taken from the record settings rather than from a field.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MB_DatePatientLeftED_04_13_16(
                messages,
                Module.Fields["FK20014"].FieldEdit(1),
                Module.ModuleElement.RecordElement[eRecordSettingKey.ReportingPeriodEndDate],
                Module.Fields["FK20309"].FieldEdit(1),
                Module.Fields["FK20306"].FieldEdit(1)
                );
        }
    }

    /// <summary>
    /// Uses only two field values, FK20014 and FK20405, and no record setting.
    /// </summary>
    public class SDS_MB_DischargeDisposition_05_05_05(IModule module, bool externalOccurrence) : cEdit(module, "05 05 05 MB", externalOccurrence)
    {
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MB_DischargeDisposition_05_05_05(
                messages,
                Module.Fields["FK20014"].FieldEdit(1),
                Module.Fields["FK20405"].FieldEdit(1)
                );
        }
    }

    /// <summary>
    /// Passes FK20014, FK20502 and FK20306 with no record setting, and ignores occurrenceNumber.
    /// </summary>
    public class SDS_MB_Weight07_03_16(IModule module, bool externalOccurrence) : cEdit(module, "07 03 16 MB", externalOccurrence)
    {
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MB_Weight07_03_16(
                messages,
                Module.Fields["FK20014"].FieldEdit(1),
                Module.Fields["FK20502"].FieldEdit(1),
                Module.Fields["FK20306"].FieldEdit(1)
                );
        }
    }

    /// <summary>
    /// A repeating-field edit. It forwards occurrenceNumber together with whole FieldEdits()
    /// collections for the FK213xx keys, while FK20014 still comes from FieldEdit(1).
    /// </summary>
    public class SDS_MB_InterventionProviderNumber_11_06_54(IModule module, bool externalOccurrence) : cEdit(module, "11 06 54 MB", externalOccurrence)
    {
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // When the edit was built with externalOccurrence true, the incoming number is
            // replaced by 0 before the call. For example, a caller passing 3 makes the method
            // receive 0, while with the flag false it receives 3. The int parameter is a local
            // copy, so the caller's variable keeps its value.
            if (ExternalOccurrence) occurrenceNumber = 0;
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MB_InterventionProviderNumber_11_06_54(
                messages,
                occurrenceNumber,
                Module.Fields["FK20014"].FieldEdit(1),
                Module.Fields["FK21304"].FieldEdits(),
                Module.Fields["FK21311"].FieldEdits(),
                Module.Fields["FK21320"].FieldEdits(),
                Module.Fields["FK21323"].FieldEdits(),
                Module.Fields["FK21309"].FieldEdits(),
                Module.Fields["FK21316"].FieldEdits(),
                Module.Fields["FK21317"].FieldEdits()
                );
        }
    }

    /// <summary>
    /// Shares FK20014, FK21304, FK21311, FK21320 and FK21309 with the provider-number edit, but
    /// passes FK21319 and FK21318 in place of FK21323, FK21316 and FK21317.
    /// </summary>
    public class SDS_MB_Anaesthetist_11_11_16(IModule module, bool externalOccurrence) : cEdit(module, "11 11 16 MB", externalOccurrence)
    {
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Applies the same zeroing as the provider-number edit, so both methods see 0 for
            // external edits.
            if (ExternalOccurrence) occurrenceNumber = 0;
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MB_Anaesthetist_11_11_16(
                messages,
                occurrenceNumber,
                Module.Fields["FK20014"].FieldEdit(1),
                Module.Fields["FK21304"].FieldEdits(),
                Module.Fields["FK21311"].FieldEdits(),
                Module.Fields["FK21320"].FieldEdits(),
                Module.Fields["FK21319"].FieldEdits(),
                Module.Fields["FK21309"].FieldEdits(),
                Module.Fields["FK21318"].FieldEdits()
                );
        }
    }

    /// <summary>
    /// Opens the 18 xx 05 MB group, whose classes each pass FK20014, the ReportingPeriodFiscalYear
    /// setting and one FK219xx field. That setting is read on its own, apart from
    /// RecordElement.FiscalYear, which here serves to choose the factory result.
    /// </summary>
    public class SDS_MB_PreviousTermDeliveries_18_01_05_A(IModule module, bool externalOccurrence) : cEdit(module, "18 01 05 MB A", externalOccurrence)
    {
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MB_PreviousTermDeliveries_18_01_05_A(
                messages,
                Module.Fields["FK20014"].FieldEdit(1),
                Module.ModuleElement.RecordElement[eRecordSettingKey.ReportingPeriodFiscalYear],
                Module.Fields["FK21902"].FieldEdit(1)
                );
        }
    }
    
    /// <summary>
    /// Same shape as the term-deliveries A edit, with FK21903 as the third value.
    /// </summary>
    public class SDS_MB_PreviousPreTermDeliveries_18_02_05_A(IModule module, bool externalOccurrence) : cEdit(module, "18 02 05 MB A", externalOccurrence)
    {
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MB_PreviousPreTermDeliveries_18_02_05_A(
                messages,
                Module.Fields["FK20014"].FieldEdit(1), 
                Module.ModuleElement.RecordElement[eRecordSettingKey.ReportingPeriodFiscalYear],
                Module.Fields["FK21903"].FieldEdit(1)
                );
        }
    }

    /// <summary>
    /// Same shape as the other A edits, with FK21904.
    /// </summary>
    public class SDS_MB_PreviousSpontaneousAbortions_18_03_05_A(IModule module, bool externalOccurrence) : cEdit(module, "18 03 05 MB A", externalOccurrence)
    {
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MB_PreviousSpontaneousAbortions_18_03_05_A(
                messages,
                Module.Fields["FK20014"].FieldEdit(1),
                Module.ModuleElement.RecordElement[eRecordSettingKey.ReportingPeriodFiscalYear],
                Module.Fields["FK21904"].FieldEdit(1)
                );
        }
    }

    /// <summary>
    /// Same shape as the other A edits, with FK21905.
    /// </summary>
    public class SDS_MB_PreviousTherapeuticAbortions_18_04_05_A(IModule module, bool externalOccurrence) : cEdit(module, "18 04 05 MB A", externalOccurrence)
    {
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MB_PreviousTherapeuticAbortions_18_04_05_A(
                messages,
                Module.Fields["FK20014"].FieldEdit(1),
                Module.ModuleElement.RecordElement[eRecordSettingKey.ReportingPeriodFiscalYear],
                Module.Fields["FK21905"].FieldEdit(1)
                );
        }
    }

    /// <summary>
    /// Has no A or B split; a single MB method receives FK21906.
    /// </summary>
    public class SDS_MB_PreviousLiveBirths_18_05_05(IModule module, bool externalOccurrence) : cEdit(module, "18 05 05 MB", externalOccurrence)
    {
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MB_PreviousLiveBirths_18_05_05(
                messages,
                Module.Fields["FK20014"].FieldEdit(1),
                Module.ModuleElement.RecordElement[eRecordSettingKey.ReportingPeriodFiscalYear],
                Module.Fields["FK21906"].FieldEdit(1)
                );
        }
    }
    
    /// <summary>
    /// Passes FK21909 with the same two leading inputs as the rest of the group.
    /// </summary>
    public class SDS_MB_DeliveryTime_18_07_05(IModule module, bool externalOccurrence) : cEdit(module, "18 07 05 MB", externalOccurrence)
    {
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MB_DeliveryTime_18_07_05(
                messages,
                Module.Fields["FK20014"].FieldEdit(1),
                Module.ModuleElement.RecordElement[eRecordSettingKey.ReportingPeriodFiscalYear],
                Module.Fields["FK21909"].FieldEdit(1)
                );
        }
    }

    /// <summary>
    /// B counterpart of 18 01 05. Its arguments are identical to the A class, so any difference
    /// between the two checks lies in the called methods, and the label carries the B suffix.
    /// </summary>
    public class SDS_MB_PreviousTermDeliveries_18_01_05_B(IModule module, bool externalOccurrence) : cEdit(module, "18 01 05 MB B", externalOccurrence)
    {
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MB_PreviousTermDeliveries_18_01_05_B(
                messages,
                Module.Fields["FK20014"].FieldEdit(1),
                Module.ModuleElement.RecordElement[eRecordSettingKey.ReportingPeriodFiscalYear],
                Module.Fields["FK21902"].FieldEdit(1)
                );
        }
    }

    /// <summary>
    /// Passes the same arguments as the 18 02 05 A class, FK21903 included.
    /// </summary>
    public class SDS_MB_PreviousPreTermDeliveries_18_02_05_B(IModule module, bool externalOccurrence) : cEdit(module, "18 02 05 MB B", externalOccurrence)
    {
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MB_PreviousPreTermDeliveries_18_02_05_B(
                messages,
                Module.Fields["FK20014"].FieldEdit(1), 
                Module.ModuleElement.RecordElement[eRecordSettingKey.ReportingPeriodFiscalYear],
                Module.Fields["FK21903"].FieldEdit(1)
                );
        }
    }

    /// <summary>
    /// Passes the same arguments as the 18 03 05 A class, FK21904 included.
    /// </summary>
    public class SDS_MB_PreviousSpontaneousAbortions_18_03_05_B(IModule module, bool externalOccurrence) : cEdit(module, "18 03 05 MB B", externalOccurrence)
    {
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MB_PreviousSpontaneousAbortions_18_03_05_B(
                messages,
                Module.Fields["FK20014"].FieldEdit(1),
                Module.ModuleElement.RecordElement[eRecordSettingKey.ReportingPeriodFiscalYear],
                Module.Fields["FK21904"].FieldEdit(1)
                );
        }
    }

    /// <summary>
    /// Passes the same arguments as the 18 04 05 A class, FK21905 included.
    /// </summary>
    public class SDS_MB_PreviousTherapeuticAbortions_18_04_05_B(IModule module, bool externalOccurrence) : cEdit(module, "18 04 05 MB B", externalOccurrence)
    {
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MB_PreviousTherapeuticAbortions_18_04_05_B(
                messages,
                Module.Fields["FK20014"].FieldEdit(1),
                Module.ModuleElement.RecordElement[eRecordSettingKey.ReportingPeriodFiscalYear],
                Module.Fields["FK21905"].FieldEdit(1)
                );
        }
    }
    
    /// <summary>
    /// Gestational-age edit on FK21907, with the same leading inputs as the other 18 xx 05 MB
    /// edits.
    /// </summary>
    public class SDS_MB_GestationalAge_18_06_05(IModule module, bool externalOccurrence) : cEdit(module, "18 06 05 MB", externalOccurrence)
    {
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MB_GestationalAge_18_06_05(
                messages,
                Module.Fields["FK20014"].FieldEdit(1),
                Module.ModuleElement.RecordElement[eRecordSettingKey.ReportingPeriodFiscalYear],
                Module.Fields["FK21907"].FieldEdit(1)
                );
        }
    }
}
