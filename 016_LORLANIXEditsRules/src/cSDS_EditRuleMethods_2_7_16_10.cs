using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <inheritdoc cref="LORLANIX.EditsRules.SDS_Component_20_07_16_A"/>
    public class SDS_Component_20_07_16_A : cEdit
    {
        /// <summary>
        /// 20 07 16A Component Number and Description: When "Reason for Coring" is Checked, this edit is to check, "Item 22910, 22911 and 22912" is Not missing or invalid.
        /// </summary>
        /// <param name="module"></param>
        /// <param name="externalOccurrence"></param>
        public SDS_Component_20_07_16_A(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence)
                    : base(module, @"20 07 16A", externalOccurrence)
        {
        }
        /// <summary>
        /// 20 07 16A Component Number and Description: When "Reason for Coring" is Checked, this edit is to check, "Item 22910, 22911 and 22912" is Not missing or invalid.
        /// NEW: SDS_Component_20_07_16_A
        /// </summary>
        /// <param name="occurrenceNumber"></param>
        /// <param name="messages">A collection (list) of messages. When a standard "function" is used messages every message in the method is added to this collection.</param>
        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            // For an external occurrence the occurrence number from the caller is ignored and 0 is
            // passed.
            if (ExternalOccurrence)
            {
                // The edit logic always gets occurrence 0 on an external run.
                occurrenceNumber = 0;
            }

            // The argument order is BondId, FK22904, the component items FK22910 to FK22912, then
            // the intervention fields FK21309, FK21311, FK21320, FK21331. The edit method reads
            // them by position. No edit logic for the fiscal year means no message.
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .Component_20_07_16_A(messages, occurrenceNumber, Module.ModuleElement.RecordElement[eRecordSettingKey.BondId], Module.Fields["FK22904"].FieldEdits(), Module.Fields["FK22910"].FieldEdits(), Module.Fields["FK22911"].FieldEdits(), Module.Fields["FK22912"].FieldEdits(), Module.Fields["FK21309"].FieldEdits(), Module.Fields["FK21311"].FieldEdits(), Module.Fields["FK21320"].FieldEdits(), Module.Fields["FK21331"].FieldEdits());
        }
    }

    /// <inheritdoc cref="LORLANIX.EditsRules.SDS_Component_20_07_05_B"/>
    public class SDS_Component_20_07_05_B : cEdit
    {
        /// <summary>
        /// 20 07 05B Component Number and Description: This rule edits for Component Number and Description to check if they are invalid. This rule is for cIS-HMA and WMLS-HMA materials only since the component codes are specific for HMA materials. By using the component number and joint identifier to determine if data is unique and not duplicated. This rule is about "Component Number"
        /// </summary>
        /// <param name="module"></param>
        /// <param name="externalOccurrence"></param>
        public SDS_Component_20_07_05_B(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence)
                    : base(module, @"20 07 05B", externalOccurrence)
        {
        }
        /// <summary>
        /// 20 07 05B Component Number and Description: This rule edits for Component Number and Description to check if they are invalid. This rule is for cIS-HMA and WMLS-HMA materials only since the component codes are specific for HMA materials. By using the component number and joint identifier to determine if data is unique and not duplicated. This rule is about "Component Number"
        /// NEW: SDS_Component_20_07_05_B
        /// </summary>
        /// <param name="occurrenceNumber"></param>
        /// <param name="messages">A collection (list) of messages. When a standard "function" is used messages every message in the method is added to this collection.</param>
        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            // External runs are validated as occurrence 0, whatever occurrence the caller passed.
            if (ExternalOccurrence)
            {
                // The caller's occurrence number is overwritten from here on for external runs.
                occurrenceNumber = 0;
            }

            // Only FK22904 and the three component items are passed, with no intervention fields,
            // so this edit cannot see FK21309 to FK21331. A null edit logic for the fiscal year
            // skips the rule.
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .Component_20_07_05_B(messages, occurrenceNumber, Module.ModuleElement.RecordElement[eRecordSettingKey.BondId], Module.Fields["FK22904"].FieldEdits(), Module.Fields["FK22910"].FieldEdits(), Module.Fields["FK22911"].FieldEdits(), Module.Fields["FK22912"].FieldEdits());
        }
    }

    /// <inheritdoc cref="LORLANIX.EditsRules.SDS_Component_20_07_05_C"/>
    public class SDS_Component_20_07_05_C : cEdit
    {
        /// <summary>
        /// 20 07 05C Component Number and Description: This rule edits for Component Number and Description to check if they are invalid. This rule is for cIS-HMA and WMLS-HMA materials only since the component codes are specific for HMA materials. By using the component number and joint identifier to determine if data is unique and not duplicated. This rule is about matching Description to the "Component Number".
        /// </summary>
        /// <param name="module"></param>
        /// <param name="externalOccurrence"></param>
        public SDS_Component_20_07_05_C(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence)
                    : base(module, @"20 07 05C", externalOccurrence)
        {
        }
        /// <summary>
        /// 20 07 05C Component Number and Description: This rule edits for Component Number and Description to check if they are invalid. This rule is for cIS-HMA and WMLS-HMA materials only since the component codes are specific for HMA materials. By using the component number and joint identifier to determine if data is unique and not duplicated. This rule is about matching Description to the "Component Number".
        /// NEW: SDS_Component_20_07_05_C
        /// </summary>
        /// <param name="occurrenceNumber"></param>
        /// <param name="messages">A collection (list) of messages. When a standard "function" is used messages every message in the method is added to this collection.</param>
        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            // When the rule runs as an external occurrence, occurrence 0 replaces the caller's
            // number.
            if (ExternalOccurrence)
            {
                // The edit logic receives 0 on every external run.
                occurrenceNumber = 0;
            }

            // This has the same arguments in the same order as 20 07 05B. The two rules differ
            // only in the edit method called. If the fiscal year has no edit logic, no message is
            // added.
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .Component_20_07_05_C(messages, occurrenceNumber, Module.ModuleElement.RecordElement[eRecordSettingKey.BondId], Module.Fields["FK22904"].FieldEdits(), Module.Fields["FK22910"].FieldEdits(), Module.Fields["FK22911"].FieldEdits(), Module.Fields["FK22912"].FieldEdits());
        }
    }

    /// <inheritdoc cref="LORLANIX.EditsRules.SDS_Component_20_07_05_D"/>
    public class SDS_Component_20_07_05_D : cEdit
    {
        /// <summary>
        /// 20 07 05D Component Number and Description: This rule edits for Component Number and Description to check if they are invalid. This rule is for cIS-HMA and WMLS-HMA materials only since the component codes are specific for HMA materials. By using the component number and joint identifier to determine if data is unique and not duplicated and validate the value of "Component Number, Description fields" for "Stone Test Section Performed and Aggregate Test Section Performed".
        /// </summary>
        /// <param name="module"></param>
        /// <param name="externalOccurrence"></param>
        public SDS_Component_20_07_05_D(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence)
                    : base(module, @"20 07 05D", externalOccurrence)
        {
        }
        /// <summary>
        /// 20 07 05D Component Number and Description: This rule edits for Component Number and Description to check if they are invalid. This rule is for cIS-HMA and WMLS-HMA materials only since the component codes are specific for HMA materials. By using the component number and joint identifier to determine if data is unique and not duplicated and validate the value of "Component Number, Description fields" for "Stone Test Section Performed and Aggregate Test Section Performed".
        /// NEW: SDS_Component_20_07_05_D
        /// </summary>
        /// <param name="occurrenceNumber"></param>
        /// <param name="messages">A collection (list) of messages. When a standard "function" is used messages every message in the method is added to this collection.</param>
        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            // For an external run, 0 is passed on in place of the caller's occurrence number.
            if (ExternalOccurrence)
            {
                // The original occurrence number is not used further for external runs.
                occurrenceNumber = 0;
            }

            // This has the same arguments as 20 07 16A: BondId, FK22904, FK22910 to FK22912, then
            // FK21309, FK21311, FK21320, FK21331. That order must match the edit method. A null
            // edit logic for the fiscal year leaves the rule silent.
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .Component_20_07_05_D(messages, occurrenceNumber, Module.ModuleElement.RecordElement[eRecordSettingKey.BondId], Module.Fields["FK22904"].FieldEdits(), Module.Fields["FK22910"].FieldEdits(), Module.Fields["FK22911"].FieldEdits(), Module.Fields["FK22912"].FieldEdits(), Module.Fields["FK21309"].FieldEdits(), Module.Fields["FK21311"].FieldEdits(), Module.Fields["FK21320"].FieldEdits(), Module.Fields["FK21331"].FieldEdits());
        }
    }
}
