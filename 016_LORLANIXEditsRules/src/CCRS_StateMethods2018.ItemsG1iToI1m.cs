using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utility;

/// 2018 XSL - Generated Code begins here
namespace LORLANIX.EditsRules
{
    public partial class CCRS_StateMethods2018 : CCRS_StateMethodsBase
    {

        // CCRS_ADL_G1iA
        #region Rule: FK201119
        public override IStateResult CCRS_ADL_G1iA(eModuleID AppID, IFieldEdit B1)
        {
            // XSL Expression: /node()/node()/node()[@FieldName = 'G1iA']
            // XSL Group ref: FK201119
            // Rule root value: 7
            // Expression root value: 7
            // Column: A7v3_1_0_4, Op: =, Value: 7, Result: True
            // Disable this rule
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID))
            {
                // The rule only applies to FA and QA assessments. For any other assessment type it
                // returns null, meaning no rule result, and the field keeps whatever state other
                // logic gives it.
                return null;
            }
            // This result is unconditional for FA and QA assessments. B1 is accepted but never
            // read, so G1iA is disabled and not editable whatever B1 holds.
            return new cStateResult("FK201119", 1, eFieldEnabled.Disable, eFieldStatus.None, false);
        }
        #endregion

        #region Rule: FK201120
        public override IStateResult CCRS_ADL_G1iB(eModuleID AppID, IFieldEdit G1iA)
        {
            // XSL Expression: G1iA[@ValidateValue='8']
            // XSL Group ref: FK201120
            // Rule root value: 7
            // Expression root value: 8
            // Column: A8v3_1_0_4, Op: =, Value: 8, Result: True
            // Disable this rule
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID))
            {
                // FA and QA only. Other assessment types get null, so this rule has no effect on
                // them.
                return null;
            }
            // The outcome depends on G1iA. The helper receives the value "8" to compare against
            // and NotEditable as the status to apply. Any other G1iA answer is left for the helper
            // to resolve.
            return DisableFieldByValue("FK201120", G1iA, "8", eFieldStatus.None);
        }
        #endregion

        #region Rule: FK201121
        /// <summary>
        /// Same shape as CCRS_ADL_G1iA. B1 is part of the signature, but this rule's result does
        /// not depend on it.
        /// </summary>
        public override IStateResult CCRS_ADL_G1jA(eModuleID AppID, IFieldEdit B1)
        {
            // XSL Expression: /node()/node()/node()[@FieldName = 'G1jA']
            // XSL Group ref: FK201121
            // Rule root value: 7
            // Expression root value: 7
            // Column: A7v3_1_0_5, Op: =, Value: 7, Result: True
            // Disable this rule
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID))
            {
                return null;
            }
            // This always disables G1jA for FA and QA assessments, independent of any answer.
            return new cStateResult("FK201121", 1, eFieldEnabled.Disable, eFieldStatus.None, false);
        }
        #endregion

        #region Rule: FK201122
        public override IStateResult CCRS_ADL_G1jB(eModuleID AppID, IFieldEdit G1jA)
        {
            // XSL Expression: G1jA[@ValidateValue='8']
            // XSL Group ref: FK201122
            // Rule root value: 7
            // Expression root value: 8
            // Column: A8v3_1_0_5, Op: =, Value: 8, Result: True
            // Disable this rule
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID))
            {
                return null;
            }
            // The result is driven by G1jA matching "8". This mirrors the G1iA/G1iB pairing, so
            // keep the two in step if the trigger value changes.
            return DisableFieldByValue("FK201122", G1jA, "8", eFieldStatus.None);
        }
        #endregion

        #region Rule: FK201132
        /// <summary>
        /// This takes no field argument, so the rule can only depend on the assessment type.
        /// </summary>
        public override IStateResult CCRS_Bathing_G2a(eModuleID AppID)
        {
            // XSL Expression: /node()/node()/node()[@FieldName = 'G2a']
            // XSL Group ref: FK201132
            // Rule root value: 7
            // Expression root value: 7
            // Column: A7v3_1_1_0, Op: =, Value: 7, Result: True
            // Disable this rule
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID))
            {
                return null;
            }
            // This always disables G2a for FA and QA assessments.
            return new cStateResult("FK201132", 1, eFieldEnabled.Disable, eFieldStatus.None, false);
        }
        #endregion

        #region Rule: FK201133
        /// <summary>
        /// The gate here is narrower than its neighbours. Only FA assessments reach the value
        /// check, and QA assessments get null. Widening it would change QA behaviour for G2b.
        /// </summary>
        public override IStateResult CCRS_Bathing_G2b(eModuleID AppID, IFieldEdit G2a)
        {
            // XSL Expression: G2a[@ValidateValue='8']
            // XSL Group ref: FK201133
            // Rule root value: 7
            // Expression root value: 8
            // Column: A8v3_1_1_0, Op: =, Value: 8, Result: True
            // Disable this rule
            if (!IsFAAssessment(AppID))
            {
                // This is reached for every non-FA type, QA included.
                return null;
            }
            // The trigger is G2a matching "8", with NotEditable passed as the status.
            return DisableFieldByValue("FK201133", G2a, "8", eFieldStatus.None);
        }
        #endregion

        #region Rule: FK201136
        /// <summary>
        /// B1 drives the outcome through DisableFieldByB1. The two status arguments are both
        /// NotEditable, and the final flag is false.
        /// </summary>
        public override IStateResult CCRS_Balance_G3a(eModuleID AppID, IFieldEdit B1)
        {
            // XSL Expression: B1
            // XSL Group ref: FK201136
            // Rule root value: 7
            // Expression root value: 7
            // Column: A7v3_1_2_0, Op: =, Value: 7, Result: True
            // Disable this rule
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID))
            {
                return null;
            }
            // Both status arguments are NotEditable here. If they ever differ, check which one the
            // helper uses for which B1 case before editing.
            return DisableFieldByB1("FK201136", B1, eFieldStatus.None, eFieldStatus.None, false);
        }
        #endregion

        #region Rule: FK201137
        /// <summary>
        /// This is the same B1-driven pattern as G3a, so the two balance items stay in lockstep.
        /// </summary>
        public override IStateResult CCRS_Balance_G3b(eModuleID AppID, IFieldEdit B1)
        {
            // XSL Expression: B1
            // XSL Group ref: FK201137
            // Rule root value: 7
            // Expression root value: 7
            // Column: A7v3_1_2_1, Op: =, Value: 7, Result: True
            // Disable this rule
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID))
            {
                return null;
            }
            // Identical arguments to the G3a rule, apart from the rule id.
            return DisableFieldByB1("FK201137", B1, eFieldStatus.None, eFieldStatus.None, false);
        }
        #endregion

        #region Rule: FK201141
        /// <summary>
        /// The range-of-motion rules G4aA through G4fB take only the assessment type. Each one
        /// disables its field outright for FA and QA assessments.
        /// </summary>
        public override IStateResult CCRS_RangeMotion_G4aA(eModuleID AppID)
        {
            // XSL Expression: /node()/node()/node()[@FieldName = 'G4aA']
            // XSL Group ref: FK201141
            // Rule root value: 7
            // Expression root value: 7
            // Column: A7v3_1_3_0_0_0, Op: =, Value: 7, Result: True
            // Disable this rule
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID))
            {
                return null;
            }
            // This is unconditional for FA and QA assessments. It disables the field and marks it
            // not editable.
            return new cStateResult("FK201141", 1, eFieldEnabled.Disable, eFieldStatus.None, false);
        }
        #endregion

        #region Rule: FK201142
        /// <summary>
        /// The embedded expression names G4aA rather than G4aB. Nothing in the body reads a field,
        /// so the result is the same either way.
        /// </summary>
        public override IStateResult CCRS_RangeMotion_G4aB(eModuleID AppID)
        {
            // XSL Expression: /node()/node()/node()[@FieldName = 'G4aA']
            // XSL Group ref: FK201142
            // Rule root value: 7
            // Expression root value: 7
            // Column: A7v3_1_3_0_1_0, Op: =, Value: 7, Result: True
            // Disable this rule
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID))
            {
                return null;
            }
            // This gives the same result as the G4aA rule, differing only in the rule id.
            return new cStateResult("FK201142", 1, eFieldEnabled.Disable, eFieldStatus.None, false);
        }
        #endregion

        #region Rule: FK201143
        /// <summary>
        /// The body matches the other G4 rules apart from the rule id.
        /// </summary>
        public override IStateResult CCRS_RangeMotion_G4bA(eModuleID AppID)
        {
            // XSL Expression: /node()/node()/node()[@FieldName = 'G4bA']
            // XSL Group ref: FK201143
            // Rule root value: 7
            // Expression root value: 7
            // Column: A7v3_1_3_0_0_1, Op: =, Value: 7, Result: True
            // Disable this rule
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID))
            {
                return null;
            }
            // This is unconditional for FA and QA assessments.
            return new cStateResult("FK201143", 1, eFieldEnabled.Disable, eFieldStatus.None, false);
        }
        #endregion

        #region Rule: FK201144
        /// <summary>
        /// The expression names G4bA, but the body reads no field.
        /// </summary>
        public override IStateResult CCRS_RangeMotion_G4bB(eModuleID AppID)
        {
            // XSL Expression: /node()/node()/node()[@FieldName = 'G4bA']
            // XSL Group ref: FK201144
            // Rule root value: 7
            // Expression root value: 7
            // Column: A7v3_1_3_0_1_1, Op: =, Value: 7, Result: True
            // Disable this rule
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID))
            {
                return null;
            }
            // This is unconditional for FA and QA assessments.
            return new cStateResult("FK201144", 1, eFieldEnabled.Disable, eFieldStatus.None, false);
        }
        #endregion

        #region Rule: FK201145
        /// <summary>
        /// The body matches the other G4 rules apart from the rule id.
        /// </summary>
        public override IStateResult CCRS_RangeMotion_G4cA(eModuleID AppID)
        {
            // XSL Expression: /node()/node()/node()[@FieldName = 'G4cA']
            // XSL Group ref: FK201145
            // Rule root value: 7
            // Expression root value: 7
            // Column: A7v3_1_3_0_0_2, Op: =, Value: 7, Result: True
            // Disable this rule
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID))
            {
                return null;
            }
            // This is unconditional for FA and QA assessments.
            return new cStateResult("FK201145", 1, eFieldEnabled.Disable, eFieldStatus.None, false);
        }
        #endregion

        #region Rule: FK201146
        /// <summary>
        /// The expression names G4cA, but the body reads no field.
        /// </summary>
        public override IStateResult CCRS_RangeMotion_G4cB(eModuleID AppID)
        {
            // XSL Expression: /node()/node()/node()[@FieldName = 'G4cA']
            // XSL Group ref: FK201146
            // Rule root value: 7
            // Expression root value: 7
            // Column: A7v3_1_3_0_1_2, Op: =, Value: 7, Result: True
            // Disable this rule
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID))
            {
                return null;
            }
            // This is unconditional for FA and QA assessments.
            return new cStateResult("FK201146", 1, eFieldEnabled.Disable, eFieldStatus.None, false);
        }
        #endregion

        #region Rule: FK201147
        public override IStateResult CCRS_RangeMotion_G4dA(eModuleID AppID)
        {
            // XSL Expression: /node()/node()/node()[@FieldName = 'G4dA']
            // XSL Group ref: FK201147
            // Rule root value: 7
            // Expression root value: 7
            // Column: A7v3_1_3_0_0_3, Op: =, Value: 7, Result: True
            // Disable this rule
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID))
            {
                // Only FA and QA assessments continue past this point.
                return null;
            }
            // This is unconditional for FA and QA assessments.
            return new cStateResult("FK201147", 1, eFieldEnabled.Disable, eFieldStatus.None, false);
        }
        #endregion

        #region Rule: FK201148
        public override IStateResult CCRS_RangeMotion_G4dB(eModuleID AppID)
        {
            // XSL Expression: /node()/node()/node()[@FieldName = 'G4dA']
            // XSL Group ref: FK201148
            // Rule root value: 7
            // Expression root value: 7
            // Column: A7v3_1_3_0_1_3, Op: =, Value: 7, Result: True
            // Disable this rule
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID))
            {
                // Only FA and QA assessments continue past this point.
                return null;
            }
            // This is unconditional for FA and QA assessments.
            return new cStateResult("FK201148", 1, eFieldEnabled.Disable, eFieldStatus.None, false);
        }
        #endregion

        #region Rule: FK201149
        public override IStateResult CCRS_RangeMotion_G4eA(eModuleID AppID)
        {
            // XSL Expression: /node()/node()/node()[@FieldName = 'G4eA']
            // XSL Group ref: FK201149
            // Rule root value: 7
            // Expression root value: 7
            // Column: A7v3_1_3_0_0_4, Op: =, Value: 7, Result: True
            // Disable this rule
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID))
            {
                return null;
            }
            // This is unconditional for FA and QA assessments.
            return new cStateResult("FK201149", 1, eFieldEnabled.Disable, eFieldStatus.None, false);
        }
        #endregion

        #region Rule: FK201150
        public override IStateResult CCRS_RangeMotion_G4eB(eModuleID AppID)
        {
            // XSL Expression: /node()/node()/node()[@FieldName = 'G4eA']
            // XSL Group ref: FK201150
            // Rule root value: 7
            // Expression root value: 7
            // Column: A7v3_1_3_0_1_4, Op: =, Value: 7, Result: True
            // Disable this rule
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID))
            {
                return null;
            }
            // This is unconditional for FA and QA assessments.
            return new cStateResult("FK201150", 1, eFieldEnabled.Disable, eFieldStatus.None, false);
        }
        #endregion

        #region Rule: FK201151
        public override IStateResult CCRS_RangeMotion_G4fA(eModuleID AppID)
        {
            // XSL Expression: /node()/node()/node()[@FieldName = 'G4fA']
            // XSL Group ref: FK201151
            // Rule root value: 7
            // Expression root value: 7
            // Column: A7v3_1_3_0_0_5, Op: =, Value: 7, Result: True
            // Disable this rule
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID))
            {
                return null;
            }
            // This is unconditional for FA and QA assessments.
            return new cStateResult("FK201151", 1, eFieldEnabled.Disable, eFieldStatus.None, false);
        }
        #endregion

        #region Rule: FK201152
        public override IStateResult CCRS_RangeMotion_G4fB(eModuleID AppID)
        {
            // XSL Expression: /node()/node()/node()[@FieldName = 'G4fA']
            // XSL Group ref: FK201152
            // Rule root value: 7
            // Expression root value: 7
            // Column: A7v3_1_3_0_1_5, Op: =, Value: 7, Result: True
            // Disable this rule
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID))
            {
                return null;
            }
            // This is unconditional for FA and QA assessments.
            return new cStateResult("FK201152", 1, eFieldEnabled.Disable, eFieldStatus.None, false);
        }
        #endregion

        #region Rule: FK201162
        /// <summary>
        /// This is the group-level rule for G5, and it applies to FA assessments only. QA
        /// assessments get null here, unlike G6all, which also covers QA.
        /// </summary>
        public override IStateResult CCRS_ModeLocomotion_G5all(eModuleID AppID, IFieldEdit B1)
        {
            // XSL Expression: B1[@ValidateValue='1']|B1[@ValidateValue='4']|B1[@ValidateValue='5']|B1[@ValidateValue='6']
            // XSL Group ref: FK201162
            // Rule root value: 7
            // Expression root value: 7
            // Column: A7v3_1_4_-999_-999_-999, Op: =, Value: 7, Result: True
            // Disable this rule
            if (!IsFAAssessment(AppID))
            {
                return null;
            }
            // For FA assessments, the G5all field is always disabled with status Blank rather than
            // NotEditable. B1 is not consulted, despite the listed B1 values.
            return new cStateResult("FK201162", 1, eFieldEnabled.Disable, eFieldStatus.None, false);
        }
        #endregion

        #region Rule: FK201163
        /// <summary>
        /// The checks run in order. The B1 test comes first, so a B1 answer of "1" hides the item
        /// regardless of G5all. Only otherwise does G5all decide.
        /// </summary>
        public override IStateResult CCRS_ModeLocomotion_G5a(eModuleID AppID, IFieldEdit B1, IFieldEdit G5all)
        {
            // XSL Expression: B1[@ValidateValue='1']|B1[@ValidateValue='4']|B1[@ValidateValue='5']|B1[@ValidateValue='6']
            // XSL Group ref: FK201163
            // Rule root value: 7
            // Expression root value: 7
            // Column: A7v3_1_4_0_0_0, Op: =, Value: 7, Result: True
            // Disable this rule
            if (!IsFAAssessment(AppID))
            {
                return null;
            }
            // B1 is dereferenced directly, so for FA assessments B1 must be non-null or this
            // throws. The comparison is an exact ordinal string match, so "01" or " 1" does not
            // count as "1".
            if (B1.ValidateValue == "1")
            {
                // When B1 is "1", the item is hidden with status Bypass rather than just disabled.
                return new cStateResult("FK201163", 1, eFieldEnabled.Disable, eFieldStatus.None, false);
            }
            // When B1 is anything other than "1", the outcome falls to G5all compared with "Y".
            return DisableFieldByValue("FK201163", G5all, "Y", eFieldStatus.None);
        }
        #endregion

        #region Rule: FK201164
        /// <summary>
        /// This has the same two-step order as G5a: hide on B1 "1", otherwise defer to G5all.
        /// </summary>
        public override IStateResult CCRS_ModeLocomotion_G5b(eModuleID AppID, IFieldEdit B1, IFieldEdit G5all)
        {
            // XSL Expression: B1[@ValidateValue='1']|B1[@ValidateValue='4']|B1[@ValidateValue='5']|B1[@ValidateValue='6']
            // XSL Group ref: FK201164
            // Rule root value: 7
            // Expression root value: 7
            // Column: A7v3_1_4_0_0_1, Op: =, Value: 7, Result: True
            // Disable this rule
            if (!IsFAAssessment(AppID))
            {
                return null;
            }
            // B1 must be non-null for FA assessments, because ValidateValue is read without a
            // check.
            if (B1.ValidateValue == "1")
            {
                // Hidden and Bypass, the same as for G5a.
                return new cStateResult("FK201164", 1, eFieldEnabled.Disable, eFieldStatus.None, false);
            }
            // The G5all "Y" check applies only when B1 is not "1".
            return DisableFieldByValue("FK201164", G5all, "Y", eFieldStatus.None);
        }
        #endregion

        #region Rule: FK201165
        /// <summary>
        /// Unlike G5a and G5b, this takes no B1, so it depends only on G5all.
        /// </summary>
        public override IStateResult CCRS_ModeLocomotion_G5c(eModuleID AppID, IFieldEdit G5all)
        {
            // XSL Expression: G5all[@ValidateValue='Y']
            // XSL Group ref: FK201165
            // Rule root value: Y
            // Expression root value: Y
            // Column: AYv3_1_4_0_0_2, Op: =, Value: Y, Result: True
            // Disable this rule
            if (!IsFAAssessment(AppID))
            {
                return null;
            }
            // The trigger is G5all matching "Y", with the status NotEditable.
            return DisableFieldByValue("FK201165", G5all, "Y", eFieldStatus.None);
        }
        #endregion

        #region Rule: FK201166
        public override IStateResult CCRS_ModeLocomotion_G5d(eModuleID AppID, IFieldEdit G5all)
        {
            // XSL Expression: /node()/node()/node()[@FieldName = 'G5all'][@ValidateValue='Y']
            // XSL Group ref: FK201166
            // Rule root value: Y
            // Expression root value: Y
            // Column: AYv3_1_4_1_1_0, Op: =, Value: Y, Result: True
            // Disable this rule
            if (!IsFAAssessment(AppID))
            {
                return null;
            }
            // This is the same G5all "Y" check as G5c.
            return DisableFieldByValue("FK201166", G5all, "Y", eFieldStatus.None);
        }
        #endregion

        #region Rule: FK201172
        /// <summary>
        /// This is the group-level rule for G6. It covers FA and QA, while the G6c–G6e items below
        /// are FA only.
        /// </summary>
        public override IStateResult CCRS_ModeTransfer_G6all(eModuleID AppID)
        {
            // XSL Expression: /node()/node()/node()[@FieldName = 'G6all']
            // XSL Group ref: FK201172
            // Rule root value: 7
            // Expression root value: 7
            // Column: A7v3_1_5_-999_-999_-999, Op: =, Value: 7, Result: True
            // Disable this rule
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID))
            {
                return null;
            }
            // For FA and QA assessments, the G6all field is always disabled with status Blank.
            return new cStateResult("FK201172", 1, eFieldEnabled.Disable, eFieldStatus.None, false);
        }
        #endregion

        #region Rule: FK201173
        public override IStateResult CCRS_ModeTransfer_G6a(eModuleID AppID, IFieldEdit G6all)
        {
            // XSL Expression: G6all[@ValidateValue='Y']
            // XSL Group ref: FK201173
            // Rule root value: Y
            // Expression root value: Y
            // Column: AYv3_1_5_0_0_0, Op: =, Value: Y, Result: True
            // Disable this rule
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID))
            {
                // FA and QA assessments reach the G6all check.
                return null;
            }
            // The trigger is G6all matching "Y".
            return DisableFieldByValue("FK201173", G6all, "Y", eFieldStatus.None);
        }
        #endregion

        #region Rule: FK201174
        public override IStateResult CCRS_ModeTransfer_G6b(eModuleID AppID, IFieldEdit G6all)
        {
            // XSL Expression: G6all[@ValidateValue='Y']
            // XSL Group ref: FK201174
            // Rule root value: Y
            // Expression root value: Y
            // Column: AYv3_1_5_0_0_1, Op: =, Value: Y, Result: True
            // Disable this rule
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID))
            {
                return null;
            }
            // The trigger is G6all matching "Y", the same as for G6a.
            return DisableFieldByValue("FK201174", G6all, "Y", eFieldStatus.None);
        }
        #endregion

        #region Rule: FK201175
        /// <summary>
        /// From here on the G6 items are FA only. QA assessments get null for G6c, G6d and G6e.
        /// </summary>
        public override IStateResult CCRS_ModeTransfer_G6c(eModuleID AppID, IFieldEdit G6all)
        {
            // XSL Expression: /node()/node()/node()[@FieldName = 'G6all'][@ValidateValue='Y']
            // XSL Group ref: FK201175
            // Rule root value: Y
            // Expression root value: Y
            // Column: AYv3_1_5_0_1_0, Op: =, Value: Y, Result: True
            // Disable this rule
            if (!IsFAAssessment(AppID))
            {
                return null;
            }
            // The trigger is G6all matching "Y".
            return DisableFieldByValue("FK201175", G6all, "Y", eFieldStatus.None);
        }
        #endregion

        #region Rule: FK201176
        public override IStateResult CCRS_ModeTransfer_G6d(eModuleID AppID, IFieldEdit G6all)
        {
            // XSL Expression: /node()/node()/node()[@FieldName = 'G6all'][@ValidateValue='Y']
            // XSL Group ref: FK201176
            // Rule root value: Y
            // Expression root value: Y
            // Column: AYv3_1_5_0_1_1, Op: =, Value: Y, Result: True
            // Disable this rule
            if (!IsFAAssessment(AppID))
            {
                return null;
            }
            // The trigger is G6all matching "Y".
            return DisableFieldByValue("FK201176", G6all, "Y", eFieldStatus.None);
        }
        #endregion

        #region Rule: FK201177
        public override IStateResult CCRS_ModeTransfer_G6e(eModuleID AppID, IFieldEdit G6all)
        {
            // XSL Expression: /node()/node()/node()[@FieldName = 'G6all'][@ValidateValue='Y']
            // XSL Group ref: FK201177
            // Rule root value: Y
            // Expression root value: Y
            // Column: AYv3_1_5_0_1_2, Op: =, Value: Y, Result: True
            // Disable this rule
            if (!IsFAAssessment(AppID))
            {
                return null;
            }
            // The trigger is G6all matching "Y".
            return DisableFieldByValue("FK201177", G6all, "Y", eFieldStatus.None);
        }
        #endregion

        #region Rule: FK201182
        /// <summary>
        /// B1 decides the state through DisableFieldByB1, the same as for the G3 balance items.
        /// </summary>
        public override IStateResult CCRS_TaskSegmentation_G7(eModuleID AppID, IFieldEdit B1)
        {
            // XSL Expression: B1
            // XSL Group ref: FK201182
            // Rule root value: 7
            // Expression root value: 7
            // Column: A7v3_1_6_0, Op: =, Value: 7, Result: True
            // Disable this rule
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID))
            {
                return null;
            }
            // The argument pattern is the same as for G3a and G3b.
            return DisableFieldByB1("FK201182", B1, eFieldStatus.None, eFieldStatus.None, false);
        }
        #endregion

        #region Rule: FK201186
        /// <summary>
        /// This is the group-level rule for G8, and it applies to FA assessments only.
        /// </summary>
        public override IStateResult CCRS_ADLRehabilitation_G8all(eModuleID AppID, IFieldEdit B1)
        {
            // XSL Expression: B1[@ValidateValue='1']|B1[@ValidateValue='2']|B1[@ValidateValue='3']|B1[@ValidateValue='4']|B1[@ValidateValue='5']|B1[@ValidateValue='6']
            // XSL Group ref: FK201186
            // Rule root value: 7
            // Expression root value: 7
            // Column: A7v3_1_7_-999_-999_-999, Op: =, Value: 7, Result: True
            // Disable this rule
            if (!IsFAAssessment(AppID))
            {
                return null;
            }
            // For FA assessments, G8all is always disabled with status Blank. B1 is not read.
            return new cStateResult("FK201186", 1, eFieldEnabled.Disable, eFieldStatus.None, false);
        }
        #endregion

        #region Rule: FK201187
        /// <summary>
        /// When B1 is "1", the B1-driven helper takes over. Otherwise G8all decides.
        /// </summary>
        public override IStateResult CCRS_ADLRehabilitation_G8a(eModuleID AppID, IFieldEdit B1, IFieldEdit G8all)
        {
            // XSL Expression: B1[@ValidateValue='1']|B1[@ValidateValue='2']|B1[@ValidateValue='3']|B1[@ValidateValue='4']|B1[@ValidateValue='5']|B1[@ValidateValue='6']
            // XSL Group ref: FK201187
            // Rule root value: 7
            // Expression root value: 7
            // Column: A7v3_1_7_0_0_0, Op: =, Value: 7, Result: True
            // Disable this rule
            if (!IsFAAssessment(AppID))
            {
                return null;
            }
            // B1 must be non-null for FA assessments. The match is an exact "1".
            if (B1.ValidateValue == "1")
            {
                // When B1 is "1", the result comes from DisableFieldByB1, not from hiding it as
                // the G5 items do.
                return DisableFieldByB1("FK201187", B1, eFieldStatus.None, eFieldStatus.None, false);
            }
            // This is reached only when B1 is not "1". The trigger is G8all matching "Y".
            return DisableFieldByValue("FK201187", G8all, "Y", eFieldStatus.None);
        }
        #endregion

        #region Rule: FK201188
        /// <summary>
        /// B1 is accepted but not read, so only G8all matters for G8b.
        /// </summary>
        public override IStateResult CCRS_ADLRehabilitation_G8b(eModuleID AppID, IFieldEdit B1, IFieldEdit G8all)
        {
            // XSL Expression: B1[@ValidateValue='1']|B1[@ValidateValue='2']|B1[@ValidateValue='3']|B1[@ValidateValue='4']|B1[@ValidateValue='5']|B1[@ValidateValue='6']
            // XSL Group ref: FK201188
            // Rule root value: 7
            // Expression root value: 7
            // Column: A7v3_1_7_0_0_1, Op: =, Value: 7, Result: True
            // Disable this rule
            if (!IsFAAssessment(AppID))
            {
                return null;
            }
            // The trigger is G8all matching "Y".
            return DisableFieldByValue("FK201188", G8all, "Y", eFieldStatus.None);
        }
        #endregion

        #region Rule: FK201189
        /// <summary>
        /// This has the same order as G8a: B1 "1" first, then G8all.
        /// </summary>
        public override IStateResult CCRS_ADLRehabilitation_G8c(eModuleID AppID, IFieldEdit B1, IFieldEdit G8all)
        {
            // XSL Expression: B1[@ValidateValue='1']|B1[@ValidateValue='2']|B1[@ValidateValue='3']|B1[@ValidateValue='4']|B1[@ValidateValue='5']|B1[@ValidateValue='6']
            // XSL Group ref: FK201189
            // Rule root value: 7
            // Expression root value: 7
            // Column: A7v3_1_7_0_0_2, Op: =, Value: 7, Result: True
            // Disable this rule
            if (!IsFAAssessment(AppID))
            {
                return null;
            }
            // B1 must be non-null here for FA assessments.
            if (B1.ValidateValue == "1")
            {
                // This uses the same B1-driven call as G8a, with the arguments unchanged.
                return DisableFieldByB1("FK201189", B1, eFieldStatus.None, eFieldStatus.None, false);
            }
            // The trigger is G8all matching "Y".
            return DisableFieldByValue("FK201189", G8all, "Y", eFieldStatus.None);
        }
        #endregion

        #region Rule: FK201190
        /// <summary>
        /// B1 is unused, matching G8b.
        /// </summary>
        public override IStateResult CCRS_ADLRehabilitation_G8d(eModuleID AppID, IFieldEdit B1, IFieldEdit G8all)
        {
            // XSL Expression: B1[@ValidateValue='1']|B1[@ValidateValue='2']|B1[@ValidateValue='3']|B1[@ValidateValue='4']|B1[@ValidateValue='5']|B1[@ValidateValue='6']
            // XSL Group ref: FK201190
            // Rule root value: 7
            // Expression root value: 7
            // Column: A7v3_1_7_0_0_3, Op: =, Value: 7, Result: True
            // Disable this rule
            if (!IsFAAssessment(AppID))
            {
                return null;
            }
            // The trigger is G8all matching "Y".
            return DisableFieldByValue("FK201190", G8all, "Y", eFieldStatus.None);
        }
        #endregion

        #region Rule: FK201196
        /// <summary>
        /// The expression lists B1 values, but the method takes no B1, so the result depends only
        /// on the assessment type.
        /// </summary>
        public override IStateResult CCRS_ChangeADLFunction_G9(eModuleID AppID)
        {
            // XSL Expression: B1[@ValidateValue='1']|B1[@ValidateValue='2']|B1[@ValidateValue='3']|B1[@ValidateValue='4']|B1[@ValidateValue='5']|B1[@ValidateValue='6']
            // XSL Group ref: FK201196
            // Rule root value: 7
            // Expression root value: 7
            // Column: A7v3_1_8_0, Op: =, Value: 7, Result: True
            // Disable this rule
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID))
            {
                return null;
            }
            // This always disables G9 for FA and QA assessments.
            return new cStateResult("FK201196", 1, eFieldEnabled.Disable, eFieldStatus.None, false);
        }
        #endregion

        #region Rule: FK201202
        public override IStateResult CCRS_BowelContinence_H1a(eModuleID AppID)
        {
            // XSL Expression: /node()/node()/node()[@FieldName = 'H1a']
            // XSL Group ref: FK201202
            // Rule root value: 7
            // Expression root value: 7
            // Column: A7v3_1_9_0, Op: =, Value: 7, Result: True
            // Disable this rule
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID))
            {
                return null;
            }
            // This is unconditional for FA and QA assessments.
            return new cStateResult("FK201202", 1, eFieldEnabled.Disable, eFieldStatus.None, false);
        }
        #endregion

        #region Rule: FK201203
        public override IStateResult CCRS_BladderContinence_H1b(eModuleID AppID)
        {
            // XSL Expression: /node()/node()/node()[@FieldName = 'H1b']
            // XSL Group ref: FK201203
            // Rule root value: 7
            // Expression root value: 7
            // Column: A7v3_1_9_1, Op: =, Value: 7, Result: True
            // Disable this rule
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID))
            {
                return null;
            }
            // This is unconditional for FA and QA assessments.
            return new cStateResult("FK201203", 1, eFieldEnabled.Disable, eFieldStatus.None, false);
        }
        #endregion

        #region Rule: FK201212
        public override IStateResult CCRS_BowelEliminationPattern_H2all(eModuleID AppID)
        {
            // XSL Expression: /node()/node()/node()[@FieldName = 'H2all']
            // XSL Group ref: FK201212
            // Rule root value: 7
            // Expression root value: 7
            // Column: A7v3_2_0_-999_-999_-999, Op: =, Value: 7, Result: True
            // Disable this rule
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID))
            {
                return null;
            }
            // For FA and QA assessments, H2all is always disabled with status Blank.
            return new cStateResult("FK201212", 1, eFieldEnabled.Disable, eFieldStatus.None, false);
        }
        #endregion

        #region Rule: FK201213
        /// <summary>
        /// H2a and H2b are FA only, while H2c and H2d also cover QA.
        /// </summary>
        public override IStateResult CCRS_BowelEliminationPattern_H2a(eModuleID AppID, IFieldEdit H2all)
        {
            // XSL Expression: H2all[@ValidateValue='Y']
            // XSL Group ref: FK201213
            // Rule root value: Y
            // Expression root value: Y
            // Column: AYv3_2_0_0_0_0, Op: =, Value: Y, Result: True
            // Disable this rule
            if (!IsFAAssessment(AppID))
            {
                return null;
            }
            // The trigger is H2all matching "Y".
            return DisableFieldByValue("FK201213", H2all, "Y", eFieldStatus.None);
        }
        #endregion

        #region Rule: FK201214
        public override IStateResult CCRS_BowelEliminationPattern_H2b(eModuleID AppID, IFieldEdit H2all)
        {
            // XSL Expression: H2all[@ValidateValue='Y']
            // XSL Group ref: FK201214
            // Rule root value: Y
            // Expression root value: Y
            // Column: AYv3_2_0_0_0_1, Op: =, Value: Y, Result: True
            // Disable this rule
            if (!IsFAAssessment(AppID))
            {
                return null;
            }
            // The trigger is H2all matching "Y".
            return DisableFieldByValue("FK201214", H2all, "Y", eFieldStatus.None);
        }
        #endregion

        #region Rule: FK201215
        /// <summary>
        /// This item also applies to QA assessments, unlike H2a and H2b.
        /// </summary>
        public override IStateResult CCRS_BowelEliminationPattern_H2c(eModuleID AppID, IFieldEdit H2all)
        {
            // XSL Expression: H2all[@ValidateValue='Y']
            // XSL Group ref: FK201215
            // Rule root value: Y
            // Expression root value: Y
            // Column: AYv3_2_0_0_0_2, Op: =, Value: Y, Result: True
            // Disable this rule
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID))
            {
                return null;
            }
            // The trigger is H2all matching "Y".
            return DisableFieldByValue("FK201215", H2all, "Y", eFieldStatus.None);
        }
        #endregion

        #region Rule: FK201216
        public override IStateResult CCRS_BowelEliminationPattern_H2d(eModuleID AppID, IFieldEdit H2all)
        {
            // XSL Expression: H2all[@ValidateValue='Y']
            // XSL Group ref: FK201216
            // Rule root value: Y
            // Expression root value: Y
            // Column: AYv3_2_0_0_0_3, Op: =, Value: Y, Result: True
            // Disable this rule
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID))
            {
                return null;
            }
            // The trigger is H2all matching "Y".
            return DisableFieldByValue("FK201216", H2all, "Y", eFieldStatus.None);
        }
        #endregion

        #region Rule: FK201222
        public override IStateResult CCRS_AppliancesPrograms_H3all(eModuleID AppID)
        {
            // XSL Expression: /node()/node()/node()[@FieldName = 'H3all']
            // XSL Group ref: FK201222
            // Rule root value: 7
            // Expression root value: 7
            // Column: A7v3_3_0_-999_-999_-999, Op: =, Value: 7, Result: True
            // Disable this rule
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID))
            {
                return null;
            }
            // For FA and QA assessments, H3all is always disabled with status Blank.
            return new cStateResult("FK201222", 1, eFieldEnabled.Disable, eFieldStatus.None, false);
        }
        #endregion

        #region Rule: FK201223
        public override IStateResult CCRS_AppliancesPrograms_H3a(eModuleID AppID, IFieldEdit H3all)
        {
            // XSL Expression: H3all[@ValidateValue='Y']
            // XSL Group ref: FK201223
            // Rule root value: Y
            // Expression root value: Y
            // Column: AYv3_3_0_0_0_0, Op: =, Value: Y, Result: True
            // Disable this rule
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID))
            {
                return null;
            }
            // The trigger is H3all matching "Y". H3a through H3d and H3i cover FA and QA, while
            // H3e through H3h are FA only.
            return DisableFieldByValue("FK201223", H3all, "Y", eFieldStatus.None);
        }
        #endregion

        #region Rule: FK201224
        public override IStateResult CCRS_AppliancesPrograms_H3b(eModuleID AppID, IFieldEdit H3all)
        {
            // XSL Expression: H3all[@ValidateValue='Y']
            // XSL Group ref: FK201224
            // Rule root value: Y
            // Expression root value: Y
            // Column: AYv3_3_0_0_0_1, Op: =, Value: Y, Result: True
            // Disable this rule
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID))
            {
                return null;
            }
            return DisableFieldByValue("FK201224", H3all, "Y", eFieldStatus.None);
        }
        #endregion

        #region Rule: FK201225
        public override IStateResult CCRS_AppliancesPrograms_H3c(eModuleID AppID, IFieldEdit H3all)
        {
            // XSL Expression: H3all[@ValidateValue='Y']
            // XSL Group ref: FK201225
            // Rule root value: Y
            // Expression root value: Y
            // Column: AYv3_3_0_0_0_2, Op: =, Value: Y, Result: True
            // Disable this rule
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID))
            {
                return null;
            }
            return DisableFieldByValue("FK201225", H3all, "Y", eFieldStatus.None);
        }
        #endregion

        #region Rule: FK201226
        public override IStateResult CCRS_AppliancesPrograms_H3d(eModuleID AppID, IFieldEdit H3all)
        {
            // XSL Expression: H3all[@ValidateValue='Y']
            // XSL Group ref: FK201226
            // Rule root value: Y
            // Expression root value: Y
            // Column: AYv3_3_0_0_0_3, Op: =, Value: Y, Result: True
            // Disable this rule
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID))
            {
                return null;
            }
            return DisableFieldByValue("FK201226", H3all, "Y", eFieldStatus.None);
        }
        #endregion

        #region Rule: FK201227
        /// <summary>
        /// This item is FA only. QA assessments get null.
        /// </summary>
        public override IStateResult CCRS_AppliancesPrograms_H3e(eModuleID AppID, IFieldEdit H3all)
        {
            // XSL Expression: H3all[@ValidateValue='Y']
            // XSL Group ref: FK201227
            // Rule root value: Y
            // Expression root value: Y
            // Column: AYv3_3_0_0_0_4, Op: =, Value: Y, Result: True
            // Disable this rule
            if (!IsFAAssessment(AppID))
            {
                return null;
            }
            // The trigger is H3all matching "Y".
            return DisableFieldByValue("FK201227", H3all, "Y", eFieldStatus.None);
        }
        #endregion

        #region Rule: FK201228
        /// <summary>
        /// FA only, like H3e.
        /// </summary>
        public override IStateResult CCRS_AppliancesPrograms_H3f(eModuleID AppID, IFieldEdit H3all)
        {
            // XSL Expression: H3all[@ValidateValue='Y']
            // XSL Group ref: FK201228
            // Rule root value: Y
            // Expression root value: Y
            // Column: AYv3_3_0_0_0_5, Op: =, Value: Y, Result: True
            // Disable this rule
            if (!IsFAAssessment(AppID))
            {
                return null;
            }
            return DisableFieldByValue("FK201228", H3all, "Y", eFieldStatus.None);
        }
        #endregion

        #region Rule: FK201229
        /// <summary>
        /// FA only, like H3e.
        /// </summary>
        public override IStateResult CCRS_AppliancesPrograms_H3g(eModuleID AppID, IFieldEdit H3all)
        {
            // XSL Expression: H3all[@ValidateValue='Y']
            // XSL Group ref: FK201229
            // Rule root value: Y
            // Expression root value: Y
            // Column: AYv3_3_0_0_0_6, Op: =, Value: Y, Result: True
            // Disable this rule
            if (!IsFAAssessment(AppID))
            {
                return null;
            }
            return DisableFieldByValue("FK201229", H3all, "Y", eFieldStatus.None);
        }
        #endregion

        #region Rule: FK201230
        /// <summary>
        /// FA only, like H3e.
        /// </summary>
        public override IStateResult CCRS_AppliancesPrograms_H3h(eModuleID AppID, IFieldEdit H3all)
        {
            // XSL Expression: H3all[@ValidateValue='Y']
            // XSL Group ref: FK201230
            // Rule root value: Y
            // Expression root value: Y
            // Column: AYv3_3_0_0_0_7, Op: =, Value: Y, Result: True
            // Disable this rule
            if (!IsFAAssessment(AppID))
            {
                return null;
            }
            return DisableFieldByValue("FK201230", H3all, "Y", eFieldStatus.None);
        }
        #endregion

        #region Rule: FK201231
        /// <summary>
        /// This covers FA and QA again, like H3a through H3d.
        /// </summary>
        public override IStateResult CCRS_AppliancesPrograms_H3i(eModuleID AppID, IFieldEdit H3all)
        {
            // XSL Expression: H3all[@ValidateValue='Y']
            // XSL Group ref: FK201231
            // Rule root value: Y
            // Expression root value: Y
            // Column: AYv3_3_0_0_0_8, Op: =, Value: Y, Result: True
            // Disable this rule
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID))
            {
                return null;
            }
            // The trigger is H3all matching "Y".
            return DisableFieldByValue("FK201231", H3all, "Y", eFieldStatus.None);
        }
        #endregion

        #region Rule: FK201242
        public override IStateResult CCRS_ChangeUrinaryContinence_H4(eModuleID AppID)
        {
            // XSL Expression: /node()/node()/node()[@FieldName = 'H4']
            // XSL Group ref: FK201242
            // Rule root value: 7
            // Expression root value: 7
            // Column: A7v3_4, Op: =, Value: 7, Result: True
            // Disable this rule
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID))
            {
                return null;
            }
            // This always disables H4 for FA and QA assessments.
            return new cStateResult("FK201242", 1, eFieldEnabled.Disable, eFieldStatus.None, false);
        }
        #endregion

        #region Rule: FK201302
        public override IStateResult CCRS_Diseases_I1all(eModuleID AppID)
        {
            // XSL Expression: /node()/node()/node()[@FieldName = 'I1all']
            // XSL Group ref: FK201302
            // Rule root value: 7
            // Expression root value: 7
            // Column: A7v3_9_-999_-999_-999, Op: =, Value: 7, Result: True
            // Disable this rule
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID))
            {
                return null;
            }
            // For FA and QA assessments, I1all is always disabled with status Blank.
            return new cStateResult("FK201302", 1, eFieldEnabled.Disable, eFieldStatus.None, false);
        }
        #endregion

        #region Rule: FK201303
        /// <summary>
        /// Of the I1 items, only I1a and I1m also apply to QA. I1b through I1l are FA only.
        /// </summary>
        public override IStateResult CCRS_Diseases_I1a(eModuleID AppID, IFieldEdit I1all)
        {
            // XSL Expression: I1all[@ValidateValue='Y']
            // XSL Group ref: FK201303
            // Rule root value: Y
            // Expression root value: Y
            // Column: AYv3_9_0_0_0_0, Op: =, Value: Y, Result: True
            // Disable this rule
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID))
            {
                return null;
            }
            // The trigger is I1all matching "Y".
            return DisableFieldByValue("FK201303", I1all, "Y", eFieldStatus.None);
        }
        #endregion

        #region Rule: FK201304
        /// <summary>
        /// FA only. QA assessments get null for I1b through I1l.
        /// </summary>
        public override IStateResult CCRS_Diseases_I1b(eModuleID AppID, IFieldEdit I1all)
        {
            // XSL Expression: I1all[@ValidateValue='Y']
            // XSL Group ref: FK201304
            // Rule root value: Y
            // Expression root value: Y
            // Column: AYv3_9_0_0_0_1, Op: =, Value: Y, Result: True
            // Disable this rule
            if (!IsFAAssessment(AppID))
            {
                return null;
            }
            // The trigger is I1all matching "Y".
            return DisableFieldByValue("FK201304", I1all, "Y", eFieldStatus.None);
        }
        #endregion

        #region Rule: FK201305
        public override IStateResult CCRS_Diseases_I1c(eModuleID AppID, IFieldEdit I1all)
        {
            // XSL Expression: I1all[@ValidateValue='Y']
            // XSL Group ref: FK201305
            // Rule root value: Y
            // Expression root value: Y
            // Column: AYv3_9_0_0_0_2, Op: =, Value: Y, Result: True
            // Disable this rule
            if (!IsFAAssessment(AppID))
            {
                return null;
            }
            return DisableFieldByValue("FK201305", I1all, "Y", eFieldStatus.None);
        }
        #endregion

        #region Rule: FK201306
        public override IStateResult CCRS_Diseases_I1d(eModuleID AppID, IFieldEdit I1all)
        {
            // XSL Expression: I1all[@ValidateValue='Y']
            // XSL Group ref: FK201306
            // Rule root value: Y
            // Expression root value: Y
            // Column: AYv3_9_0_0_0_3, Op: =, Value: Y, Result: True
            // Disable this rule
            if (!IsFAAssessment(AppID))
            {
                return null;
            }
            return DisableFieldByValue("FK201306", I1all, "Y", eFieldStatus.None);
        }
        #endregion

        #region Rule: FK201307
        public override IStateResult CCRS_Diseases_I1e(eModuleID AppID, IFieldEdit I1all)
        {
            // XSL Expression: I1all[@ValidateValue='Y']
            // XSL Group ref: FK201307
            // Rule root value: Y
            // Expression root value: Y
            // Column: AYv3_9_0_0_0_4, Op: =, Value: Y, Result: True
            // Disable this rule
            if (!IsFAAssessment(AppID))
            {
                return null;
            }
            return DisableFieldByValue("FK201307", I1all, "Y", eFieldStatus.None);
        }
        #endregion

        #region Rule: FK201308
        public override IStateResult CCRS_Diseases_I1f(eModuleID AppID, IFieldEdit I1all)
        {
            // XSL Expression: I1all[@ValidateValue='Y']
            // XSL Group ref: FK201308
            // Rule root value: Y
            // Expression root value: Y
            // Column: AYv3_9_0_0_0_5, Op: =, Value: Y, Result: True
            // Disable this rule
            if (!IsFAAssessment(AppID))
            {
                return null;
            }
            return DisableFieldByValue("FK201308", I1all, "Y", eFieldStatus.None);
        }
        #endregion

        #region Rule: FK201309
        public override IStateResult CCRS_Diseases_I1g(eModuleID AppID, IFieldEdit I1all)
        {
            // XSL Expression: I1all[@ValidateValue='Y']
            // XSL Group ref: FK201309
            // Rule root value: Y
            // Expression root value: Y
            // Column: AYv3_9_0_0_0_6, Op: =, Value: Y, Result: True
            // Disable this rule
            if (!IsFAAssessment(AppID))
            {
                return null;
            }
            return DisableFieldByValue("FK201309", I1all, "Y", eFieldStatus.None);
        }
        #endregion

        #region Rule: FK201310
        public override IStateResult CCRS_Diseases_I1h(eModuleID AppID, IFieldEdit I1all)
        {
            // XSL Expression: I1all[@ValidateValue='Y']
            // XSL Group ref: FK201310
            // Rule root value: Y
            // Expression root value: Y
            // Column: AYv3_9_0_0_0_7, Op: =, Value: Y, Result: True
            // Disable this rule
            if (!IsFAAssessment(AppID))
            {
                return null;
            }
            return DisableFieldByValue("FK201310", I1all, "Y", eFieldStatus.None);
        }
        #endregion

        #region Rule: FK201311
        public override IStateResult CCRS_Diseases_I1i(eModuleID AppID, IFieldEdit I1all)
        {
            // XSL Expression: I1all[@ValidateValue='Y']
            // XSL Group ref: FK201311
            // Rule root value: Y
            // Expression root value: Y
            // Column: AYv3_9_0_0_0_8, Op: =, Value: Y, Result: True
            // Disable this rule
            if (!IsFAAssessment(AppID))
            {
                return null;
            }
            return DisableFieldByValue("FK201311", I1all, "Y", eFieldStatus.None);
        }
        #endregion

        #region Rule: FK201312
        public override IStateResult CCRS_Diseases_I1j(eModuleID AppID, IFieldEdit I1all)
        {
            // XSL Expression: I1all[@ValidateValue='Y']
            // XSL Group ref: FK201312
            // Rule root value: Y
            // Expression root value: Y
            // Column: AYv3_9_0_0_0_9, Op: =, Value: Y, Result: True
            // Disable this rule
            if (!IsFAAssessment(AppID))
            {
                return null;
            }
            return DisableFieldByValue("FK201312", I1all, "Y", eFieldStatus.None);
        }
        #endregion

        #region Rule: FK201313
        public override IStateResult CCRS_Diseases_I1k(eModuleID AppID, IFieldEdit I1all)
        {
            // XSL Expression: I1all[@ValidateValue='Y']
            // XSL Group ref: FK201313
            // Rule root value: Y
            // Expression root value: Y
            // Column: AYv3_9_0_0_0_10, Op: =, Value: Y, Result: True
            // Disable this rule
            if (!IsFAAssessment(AppID))
            {
                return null;
            }
            return DisableFieldByValue("FK201313", I1all, "Y", eFieldStatus.None);
        }
        #endregion

        #region Rule: FK201314
        public override IStateResult CCRS_Diseases_I1l(eModuleID AppID, IFieldEdit I1all)
        {
            // XSL Expression: I1all[@ValidateValue='Y']
            // XSL Group ref: FK201314
            // Rule root value: Y
            // Expression root value: Y
            // Column: AYv3_9_0_0_0_11, Op: =, Value: Y, Result: True
            // Disable this rule
            if (!IsFAAssessment(AppID))
            {
                return null;
            }
            return DisableFieldByValue("FK201314", I1all, "Y", eFieldStatus.None);
        }
        #endregion

        #region Rule: FK201315
        /// <summary>
        /// This covers FA and QA, like I1a.
        /// </summary>
        public override IStateResult CCRS_Diseases_I1m(eModuleID AppID, IFieldEdit I1all)
        {
            // XSL Expression: I1all[@ValidateValue='Y']
            // XSL Group ref: FK201315
            // Rule root value: Y
            // Expression root value: Y
            // Column: AYv3_9_0_0_0_12, Op: =, Value: Y, Result: True
            // Disable this rule
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID))
            {
                return null;
            }
            // The trigger is I1all matching "Y".
            return DisableFieldByValue("FK201315", I1all, "Y", eFieldStatus.None);
        }
        #endregion

    }
}
