using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <inheritdoc cref="LORLANIX.EditsRules.SDS_CementStickerInfo_20_03_16_A"/>
    public class SDS_CementStickerInfo_20_03_16_A : cEdit
    {
        /// <summary>
        /// 20 03 16A Cement Sticker Information: This rule is first part of 2 (20_04_16A) rules which validates that a Cement Sticker Information item (FK22906, FK22907, FK22908, FK22909) are populated (not invalid or missing) when the corresponding Cement Sticker Techniques are used.
        /// </summary>
        /// <param name="module"></param>
        /// <param name="externalOccurrence"></param>
        public SDS_CementStickerInfo_20_03_16_A(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence)
                    : base(module, @"20 03 16A", externalOccurrence)
        {
        }
        /// <summary>
        /// 20 03 16A Cement Sticker Information: This rule is first part of 2 (20_04_16A) rules which validates that a Cement Sticker Information item (FK22906, FK22907, FK22908, FK22909) are populated (not invalid or missing) when the corresponding Cement Sticker Techniques are used.
        /// NEW: SDS_CementStickerInfo_20_03_16_A
        /// </summary>
        /// <param name="occurrenceNumber"></param>
        /// <param name="messages">A collection (list) of messages. When a standard "function" is used messages every message in the method is added to this collection.</param>
        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            // When the rule runs as an external occurrence, 0 replaces the caller's occurrence
            // number.
            if (ExternalOccurrence)
            {
                // The edit logic receives occurrence 0 on every external run.
                occurrenceNumber = 0;
            }

            // This passes FK22904 and all four sticker items FK22906 to FK22909, in that order,
            // after BondId. A null edit logic for the fiscal year skips the check and adds no
            // message.
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .CementStickerInfo_20_03_16_A(messages, occurrenceNumber, Module.ModuleElement.RecordElement[eRecordSettingKey.BondId], Module.Fields["FK22904"].FieldEdits(), Module.Fields["FK22906"].FieldEdits(), Module.Fields["FK22907"].FieldEdits(), Module.Fields["FK22908"].FieldEdits(), Module.Fields["FK22909"].FieldEdits());
        }
    }

    /// <inheritdoc cref="LORLANIX.EditsRules.SDS_CementStickerInfo_20_03_16_B"/>
    public class SDS_CementStickerInfo_20_03_16_B : cEdit
    {
        /// <summary>
        /// 20 03 16B Cement Sticker Information: This rule is second part of 2 (20_04_16A) rules which validates that a Cement Sticker Information item (FK22906, FK22907, FK22908, FK22909) are populated (not invalid or missing) when the corresponding Cement Sticker Techniques are used.
        /// </summary>
        /// <param name="module"></param>
        /// <param name="externalOccurrence"></param>
        public SDS_CementStickerInfo_20_03_16_B(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence)
                    : base(module, @"20 03 16B", externalOccurrence)
        {
        }
        /// <summary>
        /// 20 03 16B Cement Sticker Information: This rule is second part of 2 (20_04_16A) rules which validates that a Cement Sticker Information item (FK22906, FK22907, FK22908, FK22909) are populated (not invalid or missing) when the corresponding Cement Sticker Techniques are used.
        /// NEW: SDS_CementStickerInfo_20_03_16_B
        /// </summary>
        /// <param name="occurrenceNumber"></param>
        /// <param name="messages">A collection (list) of messages. When a standard "function" is used messages every message in the method is added to this collection.</param>
        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            // External runs are always checked as occurrence 0.
            if (ExternalOccurrence)
            {
                // The caller's value is overwritten and not available below for external runs.
                occurrenceNumber = 0;
            }

            // Unlike 20 03 16A, this leaves out FK22907 and adds FK21309, FK21313, FK21320 and
            // FK21331 after FK22909. Positional order must match the edit method. The call is
            // skipped if the fiscal year has no edit logic.
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .CementStickerInfo_20_03_16_B(messages, occurrenceNumber, Module.ModuleElement.RecordElement[eRecordSettingKey.BondId], Module.Fields["FK22904"].FieldEdits(), Module.Fields["FK22906"].FieldEdits(), Module.Fields["FK22908"].FieldEdits(), Module.Fields["FK22909"].FieldEdits(), Module.Fields["FK21309"].FieldEdits(), Module.Fields["FK21313"].FieldEdits(), Module.Fields["FK21320"].FieldEdits(), Module.Fields["FK21331"].FieldEdits());
        }
    }

    /// <inheritdoc cref="LORLANIX.EditsRules.SDS_Cement_20_03_05"/>
    public class SDS_Cement_20_03_05 : cEdit
    {
        /// <summary>
        /// 20 03 05 Cement Sticker Technique: This rule edit Cement Sticker Techniques for cIS-HMA Joints and WMLS-HMA Joints (Item 21303 for required to be populated.Following the DAD Rules.
        /// </summary>
        /// <param name="module"></param>
        /// <param name="externalOccurrence"></param>
        public SDS_Cement_20_03_05(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence)
                    : base(module, @"20 03 05", externalOccurrence)
        {
        }
        /// <summary>
        /// 20 03 05 Cement Sticker Technique: This rule edit Cement Sticker Techniques for cIS-HMA Joints and WMLS-HMA Joints (Item 21303 for required to be populated.Following the DAD Rules.
        /// NEW: SDS_Cement_20_03_05
        /// </summary>
        /// <param name="occurrenceNumber"></param>
        /// <param name="messages">A collection (list) of messages. When a standard "function" is used messages every message in the method is added to this collection.</param>
        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            // For an external occurrence the caller's occurrence number is dropped and 0 is used.
            if (ExternalOccurrence)
            {
                // 0 is the occurrence number the edit logic sees on every external run.
                occurrenceNumber = 0;
            }

            // Only BondId and the FK22906 field edits are passed. If Create returns null for the
            // fiscal year, nothing is checked.
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .Cement_20_03_05(messages, occurrenceNumber, Module.ModuleElement.RecordElement[eRecordSettingKey.BondId], Module.Fields["FK22906"].FieldEdits());
        }
    }

    /// <inheritdoc cref="LORLANIX.EditsRules.SDS_CementOther_20_04_16"/>
    public class SDS_CementOther_20_04_16 : cEdit
    {
        /// <summary>
        /// 20 04 16 Cement Sticker Techniques (cont.): This rule edit Cement Sticker Techniques (cont.) for cIS-HMA Joints and WMLS-HMA Joints (Item 21303 for required to be populated.
        /// </summary>
        /// <param name="module"></param>
        /// <param name="externalOccurrence"></param>
        public SDS_CementOther_20_04_16(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence)
                    : base(module, @"20 04 16", externalOccurrence)
        {
        }
        /// <summary>
        /// 20 04 16 Cement Sticker Techniques (cont.): This rule edit Cement Sticker Techniques (cont.) for cIS-HMA Joints and WMLS-HMA Joints (Item 21303 for required to be populated.
        /// NEW: SDS_CementOther_20_04_16
        /// </summary>
        /// <param name="occurrenceNumber"></param>
        /// <param name="messages">A collection (list) of messages. When a standard "function" is used messages every message in the method is added to this collection.</param>
        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            // An external run always hands occurrence 0 to the edit logic.
            if (ExternalOccurrence)
            {
                // The original occurrence number is overwritten for external runs.
                occurrenceNumber = 0;
            }

            // FK22906 is passed before FK22907, and the edit method's parameters must follow that
            // order. No edit logic for the fiscal year means no message.
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .CementOther_20_04_16(messages, occurrenceNumber, Module.ModuleElement.RecordElement[eRecordSettingKey.BondId], Module.Fields["FK22906"].FieldEdits(), Module.Fields["FK22907"].FieldEdits());
        }
    }
    /// <inheritdoc cref="LORLANIX.EditsRules.SDS_CementOther_20_04_05"/>
    public class SDS_CementOther_20_04_05 : cEdit
    {
        /// <summary>
        /// 20 04 05 Cement Sticker Technique: This rule edit. Following the DAD Rules.
        /// </summary>
        /// <param name="module"></param>
        /// <param name="externalOccurrence"></param>
        public SDS_CementOther_20_04_05(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence)
                    : base(module, @"20 04 05", externalOccurrence)
        {
        }
        /// <summary>
        /// 20 04 05 Cement Sticker Technique: This rule edit. Following the DAD Rules.
        /// NEW: SDS_CementOther_20_04_05
        /// </summary>
        /// <param name="occurrenceNumber"></param>
        /// <param name="messages">A collection (list) of messages. When a standard "function" is used messages every message in the method is added to this collection.</param>
        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            // External occurrences reach the edit logic as occurrence 0, not the caller's number.
            if (ExternalOccurrence)
            {
                // The caller's occurrence number is lost from here for external runs.
                occurrenceNumber = 0;
            }

            // Only BondId and FK22907 are passed. With no edit logic for the fiscal year, the rule
            // adds nothing.
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .CementOther_20_04_05(messages, occurrenceNumber, Module.ModuleElement.RecordElement[eRecordSettingKey.BondId], Module.Fields["FK22907"].FieldEdits());
        }
    }

    /// <inheritdoc cref="LORLANIX.EditsRules.SDS_CementProductNum_20_05_05"/>
    public class SDS_CementProductNum_20_05_05 : cEdit
    {
        /// <summary>
        /// 20 05 05 Cement Product Number: This rule edit Cement Product number for cIS-HMA Joints, FDR-HMA Joints and WMLS-HMA Joints.when "Cement Sticker Techniques" is "B | bottom only" or "L | top on one side and bottom on other side" and "Cement Product Number" is empty ("")
        /// </summary>
        /// <param name="module"></param>
        /// <param name="externalOccurrence"></param>
        public SDS_CementProductNum_20_05_05(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence)
                    : base(module, @"20 05 05", externalOccurrence)
        {
        }
        /// <summary>
        /// 20 05 05 Cement Product Number: This rule edit Cement Product number for cIS-HMA Joints, FDR-HMA Joints and WMLS-HMA Joints.when "Cement Sticker Techniques" is "B | bottom only" or "L | top on one side and bottom on other side" and "Cement Product Number" is empty ("")
        /// NEW: SDS_CementProductNum_20_05_05
        /// </summary>
        /// <param name="occurrenceNumber"></param>
        /// <param name="messages">A collection (list) of messages. When a standard "function" is used messages every message in the method is added to this collection.</param>
        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            // When run as an external occurrence, the rule validates occurrence 0.
            if (ExternalOccurrence)
            {
                // Every external run passes 0 to the edit logic.
                occurrenceNumber = 0;
            }

            // Only the FK22908 field edits are passed, so this edit has no other sticker item to
            // compare against. A null edit logic for the fiscal year skips it.
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .CementProductNum_20_05_05(messages, occurrenceNumber, Module.ModuleElement.RecordElement[eRecordSettingKey.BondId], Module.Fields["FK22908"].FieldEdits());
        }
    }

    /// <inheritdoc cref="LORLANIX.EditsRules.SDS_CementLotNum_20_06_05"/>
    public class SDS_CementLotNum_20_06_05 : cEdit
    {
        /// <summary>
        ///  20 06 05 Cement Lot Number (Unique Identifier): This rule edit Cement Lot Number (Alphanumeric) for cIS-HMA Joints, FDR-HMA Joints and WMLS-HMA Joints.when "Cement Sticker Techniques" is "B | bottom only" or "L | top on one side and bottom on other side" and "Cement Lot Number" is empty ("")
        /// </summary>
        /// <param name="module"></param>
        /// <param name="externalOccurrence"></param>
        public SDS_CementLotNum_20_06_05(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence)
                    : base(module, @"20 06 05", externalOccurrence)
        {
        }
        /// <summary>
        /// 20 06 05 Cement Lot Number (Unique Identifier): This rule edit Cement Lot Number (Alphanumeric) for cIS-HMA Joints, FDR-HMA Joints and WMLS-HMA Joints.when "Cement Sticker Techniques" is "B | bottom only" or "L | top on one side and bottom on other side" and "Cement Lot Number" is empty ("")
        /// NEW: SDS_CementLotNum_20_06_05
        /// </summary>
        /// <param name="occurrenceNumber"></param>
        /// <param name="messages">A collection (list) of messages. When a standard "function" is used messages every message in the method is added to this collection.</param>
        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            // The caller's occurrence number is replaced by 0 on external runs.
            if (ExternalOccurrence)
            {
                // The edit logic sees occurrence 0 for every external run of this rule.
                occurrenceNumber = 0;
            }

            // Only BondId and the FK22909 field edits are passed. If Create returns null for the
            // fiscal year, no check runs and no message is added.
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .CementLotNum_20_06_05(messages, occurrenceNumber, Module.ModuleElement.RecordElement[eRecordSettingKey.BondId], Module.Fields["FK22909"].FieldEdits());
        }
    }
}
