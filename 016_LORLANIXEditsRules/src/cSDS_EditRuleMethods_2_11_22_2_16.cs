using System;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <inheritdoc cref="LORLANIX.EditsRules.SDS_InterventionJointIdentifier_11_22_16_D"/>
    public class SDS_InterventionJointIdentifier_11_22_16_D : cEdit
    {
        /// <summary>
        /// This rule edits for a valid intervention ID Joint identifierName="InterventionJointIdentifier" [40],[281]
        /// </summary>
        /// <param name="module"></param>
        /// <param name="externalOccurrence"></param>
        public SDS_InterventionJointIdentifier_11_22_16_D(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence)
                    : base(module, @"11 22 16D", externalOccurrence)
        {
        }
        /// <summary>
        /// This rule edits for a valid intervention ID Joint identifierName="InterventionJointIdentifier" [40],[281]
        /// NEW: SDS_InterventionJointIdentifier_11_22_16_D
        /// </summary>
        /// <param name="occurrenceNumber"></param>
        /// <param name="messages">A collection (list) of messages. When a standard "function" is used messages every message in the method is added to this collection.</param>
        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            // When the rule runs as an external occurrence, the occurrence number from the caller
            // is not used and 0 is passed on instead.
            if (ExternalOccurrence)
            {
                // Every external run reaches the edit logic with occurrence 0, whichever
                // occurrence the caller was validating.
                occurrenceNumber = 0;
            }

            // The edit logic is picked by the record's fiscal year. If Create returns null for
            // that year, the ?. skips the call, no message is added and the rule passes. The
            // BondId setting and the four FK213xx field edits are passed by position, so their
            // order must match the edit method's parameters.
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .InterventionJointIdentifier_11_22_16_D(messages, occurrenceNumber, Module.ModuleElement.RecordElement[eRecordSettingKey.BondId], Module.Fields["FK21309"].FieldEdits(), Module.Fields["FK21311"].FieldEdits(), Module.Fields["FK21320"].FieldEdits(), Module.Fields["FK21331"].FieldEdits());
        }
    }

    /// <inheritdoc cref="LORLANIX.EditsRules.SDS_InterventionJointIdentifier_11_22_16_E"/>
    public class SDS_InterventionJointIdentifier_11_22_16_E : cEdit
    {
        /// <summary>
        /// This rule edits for a valid intervention ID Joint identifierName="InterventionJointIdentifier" [40],[281]
        /// </summary>
        /// <param name="module"></param>
        /// <param name="externalOccurrence"></param>
        public SDS_InterventionJointIdentifier_11_22_16_E(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence)
                    : base(module, @"11 22 16E", externalOccurrence)
        {
        }
        /// <summary>
        /// This rule edits for a valid intervention ID Joint identifierName="InterventionJointIdentifier" [40],[281]
        /// NEW: SDS_InterventionJointIdentifier_11_22_16_E
        /// </summary>
        /// <param name="occurrenceNumber"></param>
        /// <param name="messages">A collection (list) of messages. When a standard "function" is used messages every message in the method is added to this collection.</param>
        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            // For an external occurrence the caller's occurrence number is dropped, as in 11 22
            // 16D.
            if (ExternalOccurrence)
            {
                // The edit logic sees occurrence 0 for every external run of this rule.
                occurrenceNumber = 0;
            }

            // The fields match 11 22 16D, but this rule passes the InterventionGroupId record
            // setting where 16D passes BondId. If the fiscal year has no edit logic, nothing runs
            // and no message is added.
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .InterventionJointIdentifier_11_22_16_E(messages, occurrenceNumber, Module.ModuleElement.RecordElement[eRecordSettingKey.InterventionGroupId], Module.Fields["FK21309"].FieldEdits(), Module.Fields["FK21311"].FieldEdits(), Module.Fields["FK21320"].FieldEdits(), Module.Fields["FK21331"].FieldEdits());
        }
    }

    /// <inheritdoc cref="LORLANIX.EditsRules.SDS_RevisionReason_11_23_05_A"/>
    public class SDS_RevisionReason_11_23_05_A : cEdit
    {
        /// <summary>
        /// 11 23 05A Revision Reason and Intervention ID: This rule edits for Revision Reason and Intervention ID. Reference identifierName="InterventionJointIdentifier", for coding logic.
        /// </summary>
        /// <param name="module"></param>
        /// <param name="externalOccurrence"></param>
        public SDS_RevisionReason_11_23_05_A(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence)
                    : base(module, @"11 23 05A", externalOccurrence)
        {
        }
        /// <summary>
        /// 11 23 05A Revision Reason and Intervention ID: This rule edits for Revision Reason and Intervention ID. Reference identifierName="InterventionJointIdentifier", for coding logic.
        /// NEW: SDS_RevisionReason_11_23_05_A
        /// </summary>
        /// <param name="occurrenceNumber"></param>
        /// <param name="messages">A collection (list) of messages. When a standard "function" is used messages every message in the method is added to this collection.</param>
        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            // An external occurrence always reaches the edit logic as occurrence 0, not the
            // caller's number.
            if (ExternalOccurrence)
            {
                // The caller's value is overwritten, so nothing after this line sees the original
                // occurrence number.
                occurrenceNumber = 0;
            }

            // This takes the same arguments as 11 22 16D with FK21332 added last. An extra or
            // reordered field has to follow the edit method's positional parameters. A null edit
            // logic for the fiscal year means no check and no message.
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .RevisionReason_11_23_05_A(messages, occurrenceNumber, Module.ModuleElement.RecordElement[eRecordSettingKey.BondId], Module.Fields["FK21309"].FieldEdits(), Module.Fields["FK21311"].FieldEdits(), Module.Fields["FK21320"].FieldEdits(), Module.Fields["FK21331"].FieldEdits(), Module.Fields["FK21332"].FieldEdits());
        }
    }

    /// <inheritdoc cref="LORLANIX.EditsRules.SDS_RevisionReason_11_23_16"/>
    public class SDS_RevisionReason_11_23_16 : cEdit
    {
        /// <summary>
        /// 11 23 16 Revision Reason and Intervention ID: This rule edits for Revision Reason and Intervention ID. to check for valid intervention ID.
        /// </summary>
        /// <param name="module"></param>
        /// <param name="externalOccurrence"></param>
        public SDS_RevisionReason_11_23_16(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence)
                    : base(module, @"11 23 16", externalOccurrence)
        {
        }
        /// <summary>
        /// 11 23 16 Revision Reason and Intervention ID: This rule edits for Revision Reason and Intervention ID. to check for valid intervention ID.
        /// NEW: SDS_RevisionReason_11_23_16
        /// </summary>
        /// <param name="occurrenceNumber"></param>
        /// <param name="messages">A collection (list) of messages. When a standard "function" is used messages every message in the method is added to this collection.</param>
        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            // External occurrences are always validated as occurrence 0.
            if (ExternalOccurrence)
            {
                // The value the caller passed is lost from here on for external runs.
                occurrenceNumber = 0;
            }

            // No record setting such as BondId is passed here. The edit works only from the five
            // field edits FK21309, FK21311, FK21320, FK21331 and FK21332. The call is skipped when
            // the fiscal year yields no edit logic.
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .RevisionReason_11_23_16(messages, occurrenceNumber, Module.Fields["FK21309"].FieldEdits(), Module.Fields["FK21311"].FieldEdits(), Module.Fields["FK21320"].FieldEdits(), Module.Fields["FK21331"].FieldEdits(), Module.Fields["FK21332"].FieldEdits());
        }
    }

    /// <inheritdoc cref="LORLANIX.EditsRules.SDS_RevisionReason_11_23_05_B"/>
    public class SDS_RevisionReason_11_23_05_B : cEdit
    {
        /// <summary>
        /// 11 23 05B Revision Reason and Intervention ID: This rule edits for Revision Reason and Intervention ID. if specifically "98", The Value("Intervention ID") must be 00.
        /// </summary>
        /// <param name="module"></param>
        /// <param name="externalOccurrence"></param>
        public SDS_RevisionReason_11_23_05_B(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence)
                    : base(module, @"11 23 05B", externalOccurrence)
        {
        }
        /// <summary>
        /// 11 23 05B Revision Reason and Intervention ID: This rule edits for Revision Reason and Intervention ID. if specifically "98", The Value("Intervention ID") must be 00.
        /// NEW: SDS_RevisionReason_11_23_05_B
        /// </summary>
        /// <param name="occurrenceNumber"></param>
        /// <param name="messages">A collection (list) of messages. When a standard "function" is used messages every message in the method is added to this collection.</param>
        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            // The caller's occurrence number is replaced by 0 when the rule runs as an external
            // occurrence.
            if (ExternalOccurrence)
            {
                // Downstream checks for an external run always get occurrence 0.
                occurrenceNumber = 0;
            }

            // The argument list is the same as 11 23 16. Only the edit method differs, so both
            // rules read the same fields in the same order. A missing edit logic for the fiscal
            // year leaves the rule silent.
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .RevisionReason_11_23_05_B(messages, occurrenceNumber, Module.Fields["FK21309"].FieldEdits(), Module.Fields["FK21311"].FieldEdits(), Module.Fields["FK21320"].FieldEdits(), Module.Fields["FK21331"].FieldEdits(), Module.Fields["FK21332"].FieldEdits());
        }
    }

    /// <inheritdoc cref="LORLANIX.EditsRules.SDS_RevisionReasonIntervJointIdentifier_20_00_05_A"/>
    public class SDS_RevisionReasonIntervJointIdentifier_20_00_05_A : cEdit
    {
        /// <summary>
        /// 20 00 05A Revision Reason and Intervention Joint Identifier: This rule edits for Revision Reason and Intervention Joint Identifier to check if Intervention ID and the Revision Reason Checked , Section 04 Joint Idintifier Block edits should be performed.
        /// </summary>
        /// <param name="module"></param>
        /// <param name="externalOccurrence"></param>
        public SDS_RevisionReasonIntervJointIdentifier_20_00_05_A(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence)
                    : base(module, @"20 00 05A", externalOccurrence)
        {
        }
        /// <summary>
        /// 20 00 05A Revision Reason and Intervention Joint Identifier: This rule edits for Revision Reason and Intervention Joint Identifier to check if Intervention ID and the Revision Reason Checked , Section 04 Joint Idintifier Block edits should be performed.
        /// NEW: SDS_RevisionReasonIntervJointIdentifier_20_00_05_A
        /// </summary>
        /// <param name="occurrenceNumber"></param>
        /// <param name="messages">A collection (list) of messages. When a standard "function" is used messages every message in the method is added to this collection.</param>
        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            // For an external occurrence the caller's number is not passed on; 0 is used.
            if (ExternalOccurrence)
            {
                // 0 is the only occurrence number the edit logic gets on an external run.
                occurrenceNumber = 0;
            }

            // Only FK21309, FK21331 and FK21332 are passed. FK21311 and FK21320, which the
            // neighbouring revision reason rules send, are not part of this edit. With no edit
            // logic for the fiscal year, no message is added.
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .RevisionReasonIntervJointIdentifier_20_00_05_A(messages, occurrenceNumber, Module.Fields["FK21309"].FieldEdits(), Module.Fields["FK21331"].FieldEdits(), Module.Fields["FK21332"].FieldEdits());
        }
    }

    /// <inheritdoc cref="LORLANIX.EditsRules.SDS_RevisionReasonIntervJointIdentifier_20_00_05_B"/>
    public class SDS_RevisionReasonIntervJointIdentifier_20_00_05_B : cEdit
    {
        /// <summary>
        /// 20 00 05B Revision Reason and Intervention Joint Identifier: This rule edits for Revision Reason and Intervention Joint Identifier to check if Intervention ID is coded as missing or invalid, Section 04 Joint Idintifier Block edits should not be performed.
        /// </summary>
        /// <param name="module"></param>
        /// <param name="externalOccurrence"></param>
        public SDS_RevisionReasonIntervJointIdentifier_20_00_05_B(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence)
                    : base(module, @"20 00 05B", externalOccurrence)
        {
        }
        /// <summary>
        /// 20 00 05B Revision Reason and Intervention Joint Identifier: This rule edits for Revision Reason and Intervention Joint Identifier to check if Intervention ID is coded as missing or invalid, Section 04 Joint Idintifier Block edits should not be performed.
        /// NEW: SDS_RevisionReasonIntervJointIdentifier_20_00_05_B
        /// </summary>
        /// <param name="occurrenceNumber"></param>
        /// <param name="messages">A collection (list) of messages. When a standard "function" is used messages every message in the method is added to this collection.</param>
        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            // An external run always hands occurrence 0 to the edit logic.
            if (ExternalOccurrence)
            {
                // The original occurrence number is overwritten and cannot be read again below.
                occurrenceNumber = 0;
            }

            // This differs from 20 00 05A only by FK21320, passed between FK21309 and FK21331.
            // Positional order must match the edit method. If the fiscal year has no edit logic,
            // the call is skipped.
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .RevisionReasonIntervJointIdentifier_20_00_05_B(messages, occurrenceNumber, Module.Fields["FK21309"].FieldEdits(), Module.Fields["FK21320"].FieldEdits(), Module.Fields["FK21331"].FieldEdits(), Module.Fields["FK21332"].FieldEdits());
        }
    }

    /// <inheritdoc cref="LORLANIX.EditsRules.SDS_JointIdentifier_20_01_05_A"/>
    public class SDS_JointIdentifier_20_01_05_A : cEdit
    {
        /// <summary>
        /// 20 01 05A ID-Joint Identifier:This rule edits for Intervention Joint Identifier to check if it is missing or invalid.
        /// </summary>
        /// <param name="module"></param>
        /// <param name="externalOccurrence"></param>
        public SDS_JointIdentifier_20_01_05_A(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence)
                    : base(module, @"20 01 05A", externalOccurrence)
        {
        }
        /// <summary>
        /// 20 01 05A ID-Joint Identifier:This rule edits for Intervention Joint Identifier to check if it is missing or invalid.
        /// NEW: SDS_JointIdentifier_20_01_05_A
        /// </summary>
        /// <param name="occurrenceNumber"></param>
        /// <param name="messages">A collection (list) of messages. When a standard "function" is used messages every message in the method is added to this collection.</param>
        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            // External occurrences are checked as occurrence 0, whatever the caller passed.
            if (ExternalOccurrence)
            {
                // The edit logic never sees the caller's occurrence number on an external run.
                occurrenceNumber = 0;
            }

            // Only the BondId setting and the FK22904 field edits are needed for this check. A
            // null result from Create for the fiscal year means no check and no message.
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .JointIdentifier_20_01_05_A(messages, occurrenceNumber, Module.ModuleElement.RecordElement[eRecordSettingKey.BondId], Module.Fields["FK22904"].FieldEdits());
        }
    }

    /// <inheritdoc cref="LORLANIX.EditsRules.SDS_JointIdentifier_20_01_05_B"/>
    public class SDS_JointIdentifier_20_01_05_B : cEdit
    {
        /// <summary>
        /// 20 01 05B ID-Joint Identifier:This edit is for good intervention IDs. The combination of Intervention ID, Intervention Group ID, Intervention Type, Fiscal Year, and Intervention Joint Identifier that must be unique and cannot be duplicated.
        /// </summary>
        /// <param name="module"></param>
        /// <param name="externalOccurrence"></param>
        public SDS_JointIdentifier_20_01_05_B(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence)
                    : base(module, @"20 01 05B", externalOccurrence)
        {
        }
        /// <summary>
        /// 20 01 05B ID-Joint Identifier:This edit is for good intervention IDs. The combination of Intervention ID, Intervention Group ID, Intervention Type, Fiscal Year, and Intervention Joint Identifier that must be unique and cannot be duplicated.
        /// NEW: SDS_JointIdentifier_20_01_05_B
        /// </summary>
        /// <param name="occurrenceNumber"></param>
        /// <param name="messages">A collection (list) of messages. When a standard "function" is used messages every message in the method is added to this collection.</param>
        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            // Only FieldEdit(1) of FK22904 is passed, not its whole FieldEdits() set, and this
            // edit takes no occurrence number. The intervention fields follow in the order
            // FK21309, FK21311, FK21320, FK21331. No edit logic for the fiscal year means no
            // message.
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .JointIdentifier_20_01_05_B(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.BondId], Module.Fields["FK22904"].FieldEdit(1), Module.Fields["FK21309"].FieldEdits(), Module.Fields["FK21311"].FieldEdits(), Module.Fields["FK21320"].FieldEdits(), Module.Fields["FK21331"].FieldEdits());
        }
    }

    /// <inheritdoc cref="LORLANIX.EditsRules.SDS_JointIdentifier_20_01_05_C"/>
    public class SDS_JointIdentifier_20_01_05_C : cEdit
    {
        /// <summary>
        /// 20 01 05C ID-Joint Identifier:This edit is to check that FK21312 should be "Yes | 1"
        /// </summary>
        /// <param name="module"></param>
        /// <param name="externalOccurrence"></param>
        public SDS_JointIdentifier_20_01_05_C(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence)
                    : base(module, @"20 01 05C", externalOccurrence)
        {
        }
        /// <summary>
        /// 20 01 05C ID-Joint Identifier:This edit is to check that FK21312 should be "Yes | 1"
        /// NEW: SDS_JointIdentifier_20_01_05_C
        /// </summary>
        /// <param name="occurrenceNumber"></param>
        /// <param name="messages">A collection (list) of messages. When a standard "function" is used messages every message in the method is added to this collection.</param>
        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            // An external run replaces the caller's occurrence number with 0.
            if (ExternalOccurrence)
            {
                // The edit logic gets occurrence 0 on every external run of this rule.
                occurrenceNumber = 0;
            }

            // Unlike 20 01 05B, this passes the full FK22904 field edits and the occurrence
            // number, with FK21312 added between FK21311 and FK21320. The call is skipped when the
            // fiscal year has no edit logic.
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .JointIdentifier_20_01_05_C(messages, occurrenceNumber, Module.ModuleElement.RecordElement[eRecordSettingKey.BondId], Module.Fields["FK22904"].FieldEdits(), Module.Fields["FK21309"].FieldEdits(), Module.Fields["FK21311"].FieldEdits(), Module.Fields["FK21312"].FieldEdits(), Module.Fields["FK21320"].FieldEdits(), Module.Fields["FK21331"].FieldEdits());
        }
    }

    /// <inheritdoc cref="LORLANIX.EditsRules.SDS_JointIdentifier_20_01_05_D"/>
    public class SDS_JointIdentifier_20_01_05_D : cEdit
    {
        /// <summary>
        /// 20 01 05D ID-Joint Identifier:This edit is for check the value of Joint Identifier when Stone Test Section Performed is NO" and "Aggregate Test Section Performed is NO".
        /// </summary>
        /// <param name="module"></param>
        /// <param name="externalOccurrence"></param>
        public SDS_JointIdentifier_20_01_05_D(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence)
                    : base(module, @"20 01 05D", externalOccurrence)
        {
        }
        /// <summary>
        /// 20 01 05D ID-Joint Identifier:This edit is for check the value of Joint Identifier when Stone Test Section Performed is NO" and "Aggregate Test Section Performed is NO".
        /// NEW: SDS_JointIdentifier_20_01_05_D
        /// </summary>
        /// <param name="occurrenceNumber"></param>
        /// <param name="messages">A collection (list) of messages. When a standard "function" is used messages every message in the method is added to this collection.</param>
        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            // This edit takes no occurrence number. It receives BondId, the full FK22904 field
            // edits and the intervention fields FK21309, FK21311, FK21312, FK21320 and FK21331 in
            // that order. A null edit logic for the fiscal year leaves the rule silent.
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .JointIdentifier_20_01_05_D(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.BondId], Module.Fields["FK22904"].FieldEdits(), Module.Fields["FK21309"].FieldEdits(), Module.Fields["FK21311"].FieldEdits(), Module.Fields["FK21312"].FieldEdits(), Module.Fields["FK21320"].FieldEdits(), Module.Fields["FK21331"].FieldEdits());
        }
    }

    /// <inheritdoc cref="LORLANIX.EditsRules.SDS_JointIdentifier_20_01_05_E"/>
    public class SDS_JointIdentifier_20_01_05_E : cEdit
    {
        /// <summary>
        /// 20 01 05E ID-Joint Identifier:This edit is to check that FK22904 Joint Identifier (Alphanumeric, Required) is only one character long and should be in between "2.0.[A-G]".
        /// </summary>
        /// <param name="module"></param>
        /// <param name="externalOccurrence"></param>
        public SDS_JointIdentifier_20_01_05_E(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence)
                    : base(module, @"20 01 05E", externalOccurrence)
        {
        }
        /// <summary>
        /// 20 01 05E ID-Joint Identifier:This edit is to check that FK22904 Joint Identifier (Alphanumeric, Required) is only one character long and should be in between "2.0.[A-G]".
        /// NEW: SDS_JointIdentifier_20_01_05_E
        /// </summary>
        /// <param name="occurrenceNumber"></param>
        /// <param name="messages">A collection (list) of messages. When a standard "function" is used messages every message in the method is added to this collection.</param>
        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            // The arguments are the same as 20 01 05D, with no occurrence number, so the two rules
            // can only differ inside their edit methods. No edit logic for the fiscal year means
            // no message.
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .JointIdentifier_20_01_05_E(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.BondId], Module.Fields["FK22904"].FieldEdits(), Module.Fields["FK21309"].FieldEdits(), Module.Fields["FK21311"].FieldEdits(), Module.Fields["FK21312"].FieldEdits(), Module.Fields["FK21320"].FieldEdits(), Module.Fields["FK21331"].FieldEdits());
        }
    }

    /// <inheritdoc cref="LORLANIX.EditsRules.SDS_JointIdentifier_20_01_05_F"/>
    public class SDS_JointIdentifier_20_01_05_F : cEdit
    {
        /// <summary>
        /// 20 01 05F ID-Joint Identifier: This edit is to check that in Section 04 (Joint Identifier Block) the correct Joint Idenftifier "2.0.X" entered when "Reason for Coring" is Checked.
        /// </summary>
        /// <param name="module"></param>
        /// <param name="externalOccurrence"></param>
        public SDS_JointIdentifier_20_01_05_F(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence)
                    : base(module, @"20 01 05F", externalOccurrence)
        {
        }
        /// <summary>
        /// 20 01 05F ID-Joint Identifier: This edit is to check that in Section 04 (Joint Identifier Block) the correct Joint Idenftifier "2.0.X" entered when "Reason for Coring" is Checked.
        /// NEW: SDS_JointIdentifier_20_01_05_F
        /// </summary>
        /// <param name="occurrenceNumber"></param>
        /// <param name="messages">A collection (list) of messages. When a standard "function" is used messages every message in the method is added to this collection.</param>
        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            // This has the same argument list as 20 01 05D and 20 01 05E. If Create returns null
            // for the fiscal year, the call is skipped and the rule adds nothing.
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .JointIdentifier_20_01_05_F(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.BondId], Module.Fields["FK22904"].FieldEdits(), Module.Fields["FK21309"].FieldEdits(), Module.Fields["FK21311"].FieldEdits(), Module.Fields["FK21312"].FieldEdits(), Module.Fields["FK21320"].FieldEdits(), Module.Fields["FK21331"].FieldEdits());
        }
    }
    /// <inheritdoc cref="LORLANIX.EditsRules.SDS_JointIdentifier_20_01_05_G"/>
    public class SDS_JointIdentifier_20_01_05_G : cEdit
    {
        /// <summary>
        /// 20 01 05G ID-Joint Identifier:This edit indicates that Item 22904 Joint Identifier should match 2.0.A as only 1 Test Results Set expected.
        /// </summary>
        /// <param name="module"></param>
        /// <param name="externalOccurrence"></param>
        public SDS_JointIdentifier_20_01_05_G(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence)
                    : base(module, @"20 01 05G", externalOccurrence)
        {
        }
        /// <summary>
        /// 20 01 05G ID-Joint Identifier:This edit indicates that Item 22904 Joint Identifier should match 2.0.A as only 1 Test Results Set expected.
        /// NEW: SDS_JointIdentifier_20_01_05_G
        /// </summary>
        /// <param name="occurrenceNumber"></param>
        /// <param name="messages">A collection (list) of messages. When a standard "function" is used messages every message in the method is added to this collection.</param>
        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            // When the rule runs as an external occurrence, the caller's occurrence number is
            // replaced by 0.
            if (ExternalOccurrence)
            {
                // Every external run reaches the edit logic as occurrence 0.
                occurrenceNumber = 0;
            }

            // Unlike 20 01 05D to F, this edit takes the occurrence number, placed after messages
            // and before BondId. The field order FK22904, FK21309, FK21311, FK21312, FK21320,
            // FK21331 must match the edit method. A null edit logic skips the rule.
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .JointIdentifier_20_01_05_G(messages, occurrenceNumber, Module.ModuleElement.RecordElement[eRecordSettingKey.BondId], Module.Fields["FK22904"].FieldEdits(), Module.Fields["FK21309"].FieldEdits(), Module.Fields["FK21311"].FieldEdits(), Module.Fields["FK21312"].FieldEdits(), Module.Fields["FK21320"].FieldEdits(), Module.Fields["FK21331"].FieldEdits());
        }
    }

    /// <inheritdoc cref="LORLANIX.EditsRules.SDS_Side_20_02_05_A"/>
    public class SDS_Side_20_02_05_A : cEdit
    {
        /// <summary>
        /// 20 02 05A Top/Bottom Side: This edit is to check that the Top/Bottom Side (Alphanumeric, Required) : Item 22905, is invalid or missing and Top/Bottom Side (Alphanumeric, Required) : Item 22905, in Section 33 is not coded "B | Bottom"
        /// </summary>
        /// <param name="module"></param>
        /// <param name="externalOccurrence"></param>
        public SDS_Side_20_02_05_A(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence)
                    : base(module, @"20 02 05A", externalOccurrence)
        {
        }
        /// <summary>
        /// 20 02 05A Top/Bottom Side: This edit is to check that the Top/Bottom Side (Alphanumeric, Required) : Item 22905, is invalid or missing and Top/Bottom Side (Alphanumeric, Required) : Item 22905, in Section 33 is not coded "B | Bottom"
        /// NEW: SDS_Side_20_02_05_A
        /// </summary>
        /// <param name="occurrenceNumber"></param>
        /// <param name="messages">A collection (list) of messages. When a standard "function" is used messages every message in the method is added to this collection.</param>
        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            // An external occurrence is passed on as occurrence 0, not the caller's number.
            if (ExternalOccurrence)
            {
                // The original occurrence number is lost for external runs from this point.
                occurrenceNumber = 0;
            }

            // FK22905 comes before FK22904 here, the reverse of the other side rules. These are
            // positional arguments of the same kind, so swapping them would not fail to compile
            // and would hand each field to the other parameter. No edit logic for the fiscal year
            // means no check.
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .Side_20_02_05_A(messages, occurrenceNumber, Module.ModuleElement.RecordElement[eRecordSettingKey.BondId], Module.Fields["FK22905"].FieldEdits(), Module.Fields["FK22904"].FieldEdits());
        }
    }

    /// <inheritdoc cref="LORLANIX.EditsRules.SDS_Side_20_02_05_B"/>
    public class SDS_Side_20_02_05_B : cEdit
    {
        /// <summary>
        /// 20 02 05B Top/Bottom Side: This edit is to check that the Top/Bottom Side (Alphanumeric, Required) : Item 22905, corresponds to the Joint Identifier (Alphanumeric, Required) : Item 22904
        /// </summary>
        /// <param name="module"></param>
        /// <param name="externalOccurrence"></param>
        public SDS_Side_20_02_05_B(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence)
                    : base(module, @"20 02 05B", externalOccurrence)
        {
        }
        /// <summary>
        /// 20 02 05B Top/Bottom Side: This edit is to check that the Top/Bottom Side (Alphanumeric, Required) : Item 22905, corresponds to the Joint Identifier (Alphanumeric, Required) : Item 22904
        /// NEW: SDS_Side_20_02_05_B
        /// </summary>
        /// <param name="occurrenceNumber"></param>
        /// <param name="messages">A collection (list) of messages. When a standard "function" is used messages every message in the method is added to this collection.</param>
        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            // For an external run the caller's occurrence number is replaced by 0.
            if (ExternalOccurrence)
            {
                // The edit logic sees occurrence 0 on every external run.
                occurrenceNumber = 0;
            }

            // Here FK22904 comes before FK22905, then the intervention fields FK21309, FK21311,
            // FK21312, FK21320, FK21331. This order must stay aligned with the edit method's
            // parameters. The call is skipped if the fiscal year yields no edit logic.
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .Side_20_02_05_B(messages, occurrenceNumber, Module.ModuleElement.RecordElement[eRecordSettingKey.BondId], Module.Fields["FK22904"].FieldEdits(), Module.Fields["FK22905"].FieldEdits(), Module.Fields["FK21309"].FieldEdits(), Module.Fields["FK21311"].FieldEdits(), Module.Fields["FK21312"].FieldEdits(), Module.Fields["FK21320"].FieldEdits(), Module.Fields["FK21331"].FieldEdits());
        }
    }

    /// <inheritdoc cref="LORLANIX.EditsRules.SDS_Side_20_02_05_C"/>
    public class SDS_Side_20_02_05_C : cEdit
    {
        /// <summary>
        /// 20 02 05C Top/Bottom Side: This edit is to check that the Top/Bottom Side (Alphanumeric, Required) : Item 22905, should correspond to the Joint Identifier (Alphanumeric, Required) : Item 22904 and vice-versa. 
        /// </summary>
        /// <param name="module"></param>
        /// <param name="externalOccurrence"></param>
        public SDS_Side_20_02_05_C(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence)
                    : base(module, @"20 02 05C", externalOccurrence)
        {
        }
        /// <summary>
        /// 20 02 05C Top/Bottom Side: This edit is to check that the Top/Bottom Side (Alphanumeric, Required) : Item 22905, should correspond to the Joint Identifier (Alphanumeric, Required) : Item 22904 and vice-versa. 
        /// NEW: SDS_Side_20_02_05_C
        /// </summary>
        /// <param name="occurrenceNumber"></param>
        /// <param name="messages">A collection (list) of messages. When a standard "function" is used messages every message in the method is added to this collection.</param>
        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            // External occurrences always reach the edit logic as occurrence 0.
            if (ExternalOccurrence)
            {
                // The caller's occurrence number is overwritten for external runs.
                occurrenceNumber = 0;
            }

            // The arguments match 20 02 05B in the same order, so the two rules differ only in the
            // edit method called. A null edit logic for the fiscal year adds no message.
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .Side_20_02_05_C(messages, occurrenceNumber, Module.ModuleElement.RecordElement[eRecordSettingKey.BondId], Module.Fields["FK22904"].FieldEdits(), Module.Fields["FK22905"].FieldEdits(), Module.Fields["FK21309"].FieldEdits(), Module.Fields["FK21311"].FieldEdits(), Module.Fields["FK21312"].FieldEdits(), Module.Fields["FK21320"].FieldEdits(), Module.Fields["FK21331"].FieldEdits());
        }
    }

    /// <inheritdoc cref="LORLANIX.EditsRules.SDS_Side_20_02_05_D"/>
    public class SDS_Side_20_02_05_D : cEdit
    {
        /// <summary>
        /// 20 02 05D Top/Bottom Side: This edit is for check the Top/Bottom side is valid or Not. When Stone Test Section Performed is NO" and "Aggregate Test Section Performed is NO".
        /// </summary>
        /// <param name="module"></param>
        /// <param name="externalOccurrence"></param>
        public SDS_Side_20_02_05_D(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence)
                    : base(module, @"20 02 05D", externalOccurrence)
        {
        }
        /// <summary>
        /// 20 02 05D Top/Bottom Side: This edit is for check the Top/Bottom side is valid or Not. When Stone Test Section Performed is NO" and "Aggregate Test Section Performed is NO".
        /// NEW: SDS_Side_20_02_05_D
        /// </summary>
        /// <param name="occurrenceNumber"></param>
        /// <param name="messages">A collection (list) of messages. When a standard "function" is used messages every message in the method is added to this collection.</param>
        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            // This edit takes no occurrence number. It gets BondId, then FK22904 and FK22905, then
            // the five intervention fields. If Create returns null for the fiscal year, nothing is
            // checked.
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .Side_20_02_05_D(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.BondId], Module.Fields["FK22904"].FieldEdits(), Module.Fields["FK22905"].FieldEdits(), Module.Fields["FK21309"].FieldEdits(), Module.Fields["FK21311"].FieldEdits(), Module.Fields["FK21312"].FieldEdits(), Module.Fields["FK21320"].FieldEdits(), Module.Fields["FK21331"].FieldEdits());
        }
    }

    /// <inheritdoc cref="LORLANIX.EditsRules.SDS_Side_20_02_05_E"/>
    public class SDS_Side_20_02_05_E : cEdit
    {
        /// <summary>
        /// 20 02 05E Top/Bottom Side: 	This edit is for to check that the item 22904 Joint Identifier (Alphanumeric, Required) only one character long and should be in between "2.[A-G].B/T"
        /// </summary>
        /// <param name="module"></param>
        /// <param name="externalOccurrence"></param>
        public SDS_Side_20_02_05_E(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence)
                    : base(module, @"20 02 05E", externalOccurrence)
        {
        }
        /// <summary>
        /// 20 02 05E Top/Bottom Side: 	This edit is for to check that the item 22904 Joint Identifier (Alphanumeric, Required) only one character long and should be in between "2.[A-G].B/T"
        /// NEW: SDS_Side_20_02_05_E
        /// </summary>
        /// <param name="occurrenceNumber"></param>
        /// <param name="messages">A collection (list) of messages. When a standard "function" is used messages every message in the method is added to this collection.</param>
        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            // This has the same argument list and order as 20 02 05D. No edit logic for the fiscal
            // year means the rule adds no message.
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .Side_20_02_05_E(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.BondId], Module.Fields["FK22904"].FieldEdits(), Module.Fields["FK22905"].FieldEdits(), Module.Fields["FK21309"].FieldEdits(), Module.Fields["FK21311"].FieldEdits(), Module.Fields["FK21312"].FieldEdits(), Module.Fields["FK21320"].FieldEdits(), Module.Fields["FK21331"].FieldEdits());
        }
    }

    /// <inheritdoc cref="LORLANIX.EditsRules.SDS_Side_20_02_05_F"/>
    public class SDS_Side_20_02_05_F : cEdit
    {
        /// <summary>
        /// 20 02 05F Top/Bottom Side: This edit is for check the Top/Bottom side is valid or Not. When Stone Test Section Performed is YES" or "Aggregate Test Section Performed is YES".
        /// </summary>
        /// <param name="module"></param>
        /// <param name="externalOccurrence"></param>
        public SDS_Side_20_02_05_F(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence)
                    : base(module, @"20 02 05F", externalOccurrence)
        {
        }
        /// <summary>
        /// 20 02 05F Top/Bottom Side: This edit is for check the Top/Bottom side is valid or Not. When Stone Test Section Performed is YES" or "Aggregate Test Section Performed is YES".
        /// NEW: SDS_Side_20_02_05_F
        /// </summary>
        /// <param name="occurrenceNumber"></param>
        /// <param name="messages">A collection (list) of messages. When a standard "function" is used messages every message in the method is added to this collection.</param>
        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            // The arguments are the same as 20 02 05D and E. The difference between these rules
            // lies only in the edit method the fiscal year's logic provides.
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .Side_20_02_05_F(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.BondId], Module.Fields["FK22904"].FieldEdits(), Module.Fields["FK22905"].FieldEdits(), Module.Fields["FK21309"].FieldEdits(), Module.Fields["FK21311"].FieldEdits(), Module.Fields["FK21312"].FieldEdits(), Module.Fields["FK21320"].FieldEdits(), Module.Fields["FK21331"].FieldEdits());
        }
    }

    /// <inheritdoc cref="LORLANIX.EditsRules.SDS_Side_20_02_05_G"/>
    public class SDS_Side_20_02_05_G : cEdit
    {
        /// <summary>
        /// 20 02 05G Top/Bottom Side: This edit is to check that Item 22905 Top/Bottom Side should match "B".
        /// </summary>
        /// <param name="module"></param>
        /// <param name="externalOccurrence"></param>
        public SDS_Side_20_02_05_G(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence)
                    : base(module, @"20 02 05G", externalOccurrence)
        {
        }
        /// <summary>
        /// 20 02 05G Top/Bottom Side: This edit is to check that Item 22905 Top/Bottom Side should match "B".
        /// NEW: SDS_Side_20_02_05_G
        /// </summary>
        /// <param name="occurrenceNumber"></param>
        /// <param name="messages">A collection (list) of messages. When a standard "function" is used messages every message in the method is added to this collection.</param>
        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            // No occurrence number is passed. FK22904 comes before FK22905 as in the other side
            // rules except 20 02 05A. A null edit logic for the fiscal year skips the check.
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .Side_20_02_05_G(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.BondId], Module.Fields["FK22904"].FieldEdits(), Module.Fields["FK22905"].FieldEdits(), Module.Fields["FK21309"].FieldEdits(), Module.Fields["FK21311"].FieldEdits(), Module.Fields["FK21312"].FieldEdits(), Module.Fields["FK21320"].FieldEdits(), Module.Fields["FK21331"].FieldEdits());
        }
    }

    /// <inheritdoc cref="LORLANIX.EditsRules.SDS_Side_20_02_16_A"/>
    public class SDS_Side_20_02_16_A : cEdit
    {
        /// <summary>
        /// 20 02 16A Top/Bottom Side: This edit is to check that Item 22905 Top/Bottom Side should match "T".
        /// </summary>
        /// <param name="module"></param>
        /// <param name="externalOccurrence"></param>
        public SDS_Side_20_02_16_A(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence)
                    : base(module, @"20 02 16A", externalOccurrence)
        {
        }
        /// <summary>
        /// 20 02 16A Top/Bottom Side: This edit is to check that Item 22905 Top/Bottom Side should match "T".
        /// NEW: SDS_Side_20_02_16_A
        /// </summary>
        /// <param name="occurrenceNumber"></param>
        /// <param name="messages">A collection (list) of messages. When a standard "function" is used messages every message in the method is added to this collection.</param>
        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            // This takes the same arguments as 20 02 05G. The edit method alone decides the
            // expected side. No edit logic for the fiscal year means no message.
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .Side_20_02_16_A(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.BondId], Module.Fields["FK22904"].FieldEdits(), Module.Fields["FK22905"].FieldEdits(), Module.Fields["FK21309"].FieldEdits(), Module.Fields["FK21311"].FieldEdits(), Module.Fields["FK21312"].FieldEdits(), Module.Fields["FK21320"].FieldEdits(), Module.Fields["FK21331"].FieldEdits());
        }
    }

    /// <inheritdoc cref="LORLANIX.EditsRules.SDS_Side_20_02_16_B"/>
    public class SDS_Side_20_02_16_B : cEdit
    {
        /// <summary>
        /// 20 02 16B Top/Bottom Side: If Performaning Coring is YES, it would mean that both Top and Bottom has been performed The Stone Test Section Performed is YES and/or Aggregate Test Section Performed is YES. Edit Top/Bottom Side and Top/Bottom Side is valid.
        /// </summary>
        /// <param name="module"></param>
        /// <param name="externalOccurrence"></param>
        public SDS_Side_20_02_16_B(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence)
                    : base(module, @"20 02 16B", externalOccurrence)
        {
        }
        /// <summary>
        /// 20 02 16B Top/Bottom Side: If Performaning Coring is YES, it would mean that both Top and Bottom has been performed The Stone Test Section Performed is YES and/or Aggregate Test Section Performed is YES. Edit Top/Bottom Side and Top/Bottom Side is valid.
        /// NEW: SDS_Side_20_02_16_B
        /// </summary>
        /// <param name="occurrenceNumber"></param>
        /// <param name="messages">A collection (list) of messages. When a standard "function" is used messages every message in the method is added to this collection.</param>
        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            // This takes the same argument list as 20 02 16A, with no occurrence number. If Create
            // returns null for the fiscal year, the rule passes without adding a message.
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .Side_20_02_16_B(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.BondId], Module.Fields["FK22904"].FieldEdits(), Module.Fields["FK22905"].FieldEdits(), Module.Fields["FK21309"].FieldEdits(), Module.Fields["FK21311"].FieldEdits(), Module.Fields["FK21312"].FieldEdits(), Module.Fields["FK21320"].FieldEdits(), Module.Fields["FK21331"].FieldEdits());
        }
    }
}
