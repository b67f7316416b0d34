/*
 * Runs validation edits over diagnosis type, cancer staging, intervention and nursing episode
 * fields, reporting every outcome through the shared IMessages sink. Each rule either calls
 * messages.Create with its rule key and the fields involved, or records the same key with
 * AddNotApplicableMessageKey, so every evaluation leaves a trace. Repeating fields come in a
 * public override that takes a 1-based occurrenceNumber and a private Check helper that tests one
 * occurrence and returns true only when it created a message. A positive occurrenceNumber tests
 * that one entry. Zero scans the list and stops at the first entry that raised a message. Parallel
 * lists such as types and codes are paired by the same 1-based index.
 */
using System;
using System.Collections.Generic;

using LORLANIX.Common;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public partial class DAD_EditMethods2013 : DAD_EditMethodsBase
    {
        #region DAD 10 Fields

        #region Diagnosis Type
        /// <summary>
        /// Flags a diagnosis type of "6" on any occurrence except the second. A "6" on occurrence 2
        /// falls to the not-applicable branch. Like the other Check helpers here, it returns true
        /// only when a message was created, which is what lets a scan loop stop early.
        /// </summary>
        private bool CheckDiagnosisType_10_04_62(IMessages messages, IFieldEdit diagnosisType)
        {
            if (diagnosisType.ValidateValue == "6" && diagnosisType.OccurrenceNumber != 2)
            {
                messages.Create("10 04 62", diagnosisType);
                return true;
            }
            else
            {
                messages.AddNotApplicableMessageKey("10 04 62");
                return false;
            }
        }
        /// <summary>
        /// A positive occurrenceNumber checks only diagnosisTypes[occurrenceNumber - 1], so 3
        /// checks index 2. Zero checks entries in list order and stops at the first hit, so a call
        /// creates at most one 10 04 05C message. A negative value records nothing at all.
        /// </summary>
        public override void DiagnosisType_10_04_05_C(IMessages messages, int occurrenceNumber, List<IFieldEdit> diagnosisTypes, IFieldEdit admissionCategory)
        {
            if (occurrenceNumber > 0)
            {
                CheckDiagnosisType_10_04_05_C(messages, diagnosisTypes[occurrenceNumber - 1], admissionCategory);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit field in diagnosisTypes)
                {
                    // Each entry checked before the break adds a not-applicable key. If the third
                    // of four entries matches, two keys and then one message are recorded, and the
                    // fourth entry is never examined.
                    if (CheckDiagnosisType_10_04_05_C(messages, field, admissionCategory)) break;
                }
            }
        }
        private bool CheckDiagnosisType_10_04_05_C(IMessages messages, IFieldEdit diagnosisType, IFieldEdit admissionCategory)
        {
            // The admission category is upper-cased first, so "n" and "N" both match. The
            // diagnosis type must be exactly "3".
            if (admissionCategory.ValidateValue.ToUpper() == "N" && diagnosisType.ValidateValue == "3")
            {
                messages.Create("10 04 05C", diagnosisType, admissionCategory);
                return true;
            }
            else
            {
                messages.AddNotApplicableMessageKey("10 04 05C");
                return false;
            }
        }
        /// <summary>
        /// This rule starts at the second occurrence. An occurrenceNumber of 1 falls through both
        /// branches and records neither a message nor a not-applicable key. In the zero scan,
        /// entries whose OccurrenceNumber is 1 or less are skipped by the &amp;&amp; short-circuit
        /// before the helper runs, so they add no key either.
        /// </summary>
        public override void DiagnosisType_10_02_59(IMessages messages, int occurrenceNumber, List<IFieldEdit> diagnosisTypes, IFieldEdit mainDiagnosisCode, IFieldEdit admissionCategory)
        {
            if (occurrenceNumber > 1)
            {
                CheckDiagnosisType_10_02_59(messages, diagnosisTypes[occurrenceNumber - 1], mainDiagnosisCode, admissionCategory);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit field in diagnosisTypes)
                {
                    if (field.OccurrenceNumber > 1 && CheckDiagnosisType_10_02_59(messages, field, mainDiagnosisCode, admissionCategory)) break;
                }
            }
        }
        private bool CheckDiagnosisType_10_02_59(IMessages messages, IFieldEdit diagnosisType, IFieldEdit mainDiagnosisCode, IFieldEdit admissionCategory)
        {
            // Type membership is an exact string match, so a lower-case "x" does not count. Only
            // the admission category is compared case-insensitively, and only the first three
            // characters of the main diagnosis code are tested.
            var list = new HashSet<string>() { "1", "2", "X", "Y" };
            // dx type = "1" or "2" or "X" or "Y"
            if (diagnosisType.OccurrenceNumber > 1 && admissionCategory.ValidateValue.ToUpper() == "N" &&
                mainDiagnosisCode.Left(3) == "Z38" && list.Contains(diagnosisType.ValidateValue))
            {
                // Example: category "n", a main code beginning "Z38", and occurrence 2 with type
                // "X" produce a message naming all three fields. The same values on occurrence 1
                // never get here, because the helper repeats the OccurrenceNumber > 1 test.
                messages.Create("10 02 59T", diagnosisType, mainDiagnosisCode, admissionCategory);
                return true;
            }
            else
            {
                messages.AddNotApplicableMessageKey("10 02 59T");
                return false;
            }
        }
        /// <summary>
        /// Uses the same second-occurrence-onward selection as 10 02 59, so occurrence 1 is never
        /// evaluated, whether selected directly or reached during a scan.
        /// </summary>
        public override void DiagnosisType_10_04_05_D(IMessages messages, int occurrenceNumber, List<IFieldEdit> diagnosisTypes, IFieldEdit admissionCategory)
        {
            if (occurrenceNumber > 1)
            {//If a value is already selected
                CheckDiagnosisType_10_04_05_D(messages, diagnosisTypes[occurrenceNumber - 1], admissionCategory);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit field in diagnosisTypes)
                {
                    if (field.OccurrenceNumber > 1 && CheckDiagnosisType_10_04_05_D(messages, field, admissionCategory)) break;
                }
            }
        }
        private bool CheckDiagnosisType_10_04_05_D(IMessages messages, IFieldEdit diagnosisType, IFieldEdit admissionCategory)
        {
            // The category test is the inverse of 10 04 05C. Any category other than N after
            // upper-casing, an empty one included, combined with type "0" raises the message.
            if (admissionCategory.ValidateValue.ToUpper() != "N" && diagnosisType.ValidateValue == "0")
            {
                messages.Create("10 04 05D", diagnosisType, admissionCategory);
                return true;
            }
            else
            {
                messages.AddNotApplicableMessageKey("10 04 05D");
                return false;
            }
        }
        /// <summary>
        /// Types and codes are parallel lists. The scan looks up each code by
        /// field.OccurrenceNumber - 1, so each type's OccurrenceNumber must match its position, and
        /// diagnosisCodes must reach at least that index.
        /// </summary>
        public override void DiagnosisType_10_04_51_A(IMessages messages, int occurrenceNumber, List<IFieldEdit> diagnosisTypes, List<IFieldEdit> diagnosisCodes)
        {
            if (occurrenceNumber > 1)
            {
                CheckDiagnosisType_10_04_51_A(messages, diagnosisTypes[occurrenceNumber - 1], diagnosisCodes[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit field in diagnosisTypes)
                {
                    if (field.OccurrenceNumber > 1 && CheckDiagnosisType_10_04_51_A(messages, field, diagnosisCodes[field.OccurrenceNumber - 1])) break;
                }
            }
        }
        /// <summary>
        /// Only the three-character prefix "B24" is compared, so longer codes that start with it
        /// also match when the type is "2".
        /// </summary>
        private bool CheckDiagnosisType_10_04_51_A(IMessages messages, IFieldEdit diagnosisType, IFieldEdit diagnosisCode)
        {
            // diag code = "B24" && dx type = "2"
            if (diagnosisCode.Left(3) == "B24" && diagnosisType.ValidateValue == "2")
            {
                messages.Create("10 04 51A", diagnosisType, diagnosisCode);
                return true;
            }
            else
            {
                messages.AddNotApplicableMessageKey("10 04 51A");
                return false;
            }
        }
        public override void DiagnosisType_10_04_51_B(IMessages messages, int occurrenceNumber, List<IFieldEdit> diagnosisTypes, List<IFieldEdit> diagnosisCodes)
        {
            if (occurrenceNumber > 1)
            {
                CheckDiagnosisType_10_04_51_B(messages, diagnosisTypes[occurrenceNumber - 1], diagnosisCodes[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit field in diagnosisTypes)
                {
                    if (field.OccurrenceNumber > 1 && CheckDiagnosisType_10_04_51_B(messages, field, diagnosisCodes[field.OccurrenceNumber - 1])) break;
                }
            }
        }
        private bool CheckDiagnosisType_10_04_51_B(IMessages messages, IFieldEdit diagnosisType, IFieldEdit diagnosisCode)
        {
            string DiagnosisCode_10_04_51_B = "";
            DiagnosisCode_10_04_51_B = diagnosisCode.Left(1);
            // The first character decides the branch. The part returned by SubString(1, 2) is
            // parsed to an integer for the D range. With a first letter "D", a parsed value of 48
            // is in range and 49 is not. A first letter "C" matches whatever follows.
            int intDiagnosisCodeRange_10_04_51_B = cCommonMethods.ParseInteger(diagnosisCode.SubString(1, 2));
            if ((DiagnosisCode_10_04_51_B == "C") || (DiagnosisCode_10_04_51_B == "D" && intDiagnosisCodeRange_10_04_51_B <= 48))
            {
                // Because the checks are nested, both a matching code with a type other than "2"
                // and a non-matching code reach the single not-applicable path below.
                if (diagnosisType.ValidateValue == "2")
                {
                    messages.Create("10 04 51B", diagnosisType, diagnosisCode);
                    return true;
                }
            }
            messages.AddNotApplicableMessageKey("10 04 51B");
            return false;
        }
        /// <summary>
        /// Same selection as the other 10 04 51 rules: second occurrence onward, with codes paired
        /// by OccurrenceNumber - 1.
        /// </summary>
        public override void DiagnosisType_10_04_51_C(IMessages messages, int occurrenceNumber, List<IFieldEdit> diagnosisTypes, List<IFieldEdit> diagnosisCodes)
        {
            if (occurrenceNumber > 1)
            {
                CheckDiagnosisType_10_04_51_C(messages, diagnosisTypes[occurrenceNumber - 1], diagnosisCodes[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit field in diagnosisTypes)
                {
                    if (field.OccurrenceNumber > 1 && CheckDiagnosisType_10_04_51_C(messages, field, diagnosisCodes[field.OccurrenceNumber - 1])) break;
                }
            }
        }
        private bool CheckDiagnosisType_10_04_51_C(IMessages messages, IFieldEdit diagnosisType, IFieldEdit diagnosisCode)
        {
            // Only the first three characters are compared, so codes of any length under the I10
            // through I13 prefixes match. I14 does not.
            var dx = diagnosisCode.Left(3);
            if (dx == "I10" || dx == "I11" || dx == "I12" || dx == "I13")
            {
                // dx type = "2"
                if (diagnosisType.ValidateValue == "2")
                {
                    messages.Create("10 04 51C", diagnosisType, diagnosisCode);
                    return true;
                }
            }
            messages.AddNotApplicableMessageKey("10 04 51C");
            return false;
        }
        public override void DiagnosisType_10_04_51_D(IMessages messages, int occurrenceNumber, List<IFieldEdit> diagnosisTypes, List<IFieldEdit> diagnosisCodes)
        {
            if (occurrenceNumber > 1)
            {
                CheckDiagnosisType_10_04_51_D(messages, diagnosisTypes[occurrenceNumber - 1], diagnosisCodes[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit field in diagnosisTypes)
                {
                    if (field.OccurrenceNumber > 1 && CheckDiagnosisType_10_04_51_D(messages, field, diagnosisCodes[field.OccurrenceNumber - 1])) break;
                }
            }
        }
        private bool CheckDiagnosisType_10_04_51_D(IMessages messages, IFieldEdit diagnosisType, IFieldEdit diagnosisCode)
        {
            // Covers the J41 through J45 prefixes. J40 and J46 fall outside the list and are
            // recorded as not applicable.
            var dx = diagnosisCode.Left(3);
            if (dx == "J41" || dx == "J42" || dx == "J43" || dx == "J44" || dx == "J45")
            {
                // dx type = "2"
                if (diagnosisType.ValidateValue == "2")
                {
                    messages.Create("10 04 51D", diagnosisType, diagnosisCode);
                    return true;
                }
            }
            messages.AddNotApplicableMessageKey("10 04 51D");
            return false;
        }
        public override void DiagnosisType_10_04_51_E(IMessages messages, int occurrenceNumber, List<IFieldEdit> diagnosisTypes, List<IFieldEdit> diagnosisCodes)
        {
            if (occurrenceNumber > 1)
            {
                CheckDiagnosisType_10_04_51_E(messages, diagnosisTypes[occurrenceNumber - 1], diagnosisCodes[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit field in diagnosisTypes)
                {
                    if (field.OccurrenceNumber > 1 && CheckDiagnosisType_10_04_51_E(messages, field, diagnosisCodes[field.OccurrenceNumber - 1])) break;
                }
            }
        }
        private bool CheckDiagnosisType_10_04_51_E(IMessages messages, IFieldEdit diagnosisType, IFieldEdit diagnosisCode)
        {
            //     diag code = "E10*", "E11*", "E14*" && not (diag code = "E1063" || diag code = "E1163" || diag code = "E1463" || diag code = "E1011" || diag code = "E1111" || diag code = "E1411")
            //             && dx type = "2"
            var dx3 = diagnosisCode.Left(5);
            string dx = cCommonMethods.SubStringUpper(dx3, 0, 3);
            if (dx == "E10" || dx == "E11" || dx == "E14")
            {
                // Example: "E1165" with type "2" raises the message. "E1163" is excluded and
                // recorded as not applicable. "E1263" never passes the prefix test.
                if (!(dx3 == "E1063" || dx3 == "E1163" || dx3 == "E1463" || dx3 == "E1011" || dx3 == "E1111" || dx3 == "E1411") && diagnosisType.ValidateValue == "2")
                {
                    messages.Create("10 04 51E", diagnosisType, diagnosisCode);
                    return true;
                }
            }
            messages.AddNotApplicableMessageKey("10 04 51E");
            return false;
        }
        public override void DiagnosisType_10_04_51_F(IMessages messages, int occurrenceNumber, List<IFieldEdit> diagnosisTypes, List<IFieldEdit> diagnosisCodes)
        {
            if (occurrenceNumber > 1)
            {
                CheckDiagnosisType_10_04_51_F(messages, diagnosisTypes[occurrenceNumber - 1], diagnosisCodes[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit field in diagnosisTypes)
                {
                    if (field.OccurrenceNumber > 1 && CheckDiagnosisType_10_04_51_F(messages, field, diagnosisCodes[field.OccurrenceNumber - 1])) break;
                }
            }
        }
        private bool CheckDiagnosisType_10_04_51_F(IMessages messages, IFieldEdit diagnosisType, IFieldEdit diagnosisCode)
        {
            // diag code = "Z75" && dx type = "2"
            if (diagnosisCode.Left(3) == "Z75" && diagnosisType.ValidateValue == "2")
            {
                messages.Create("10 04 51F", diagnosisType, diagnosisCode);
                return true;
            }
            else
            {
                messages.AddNotApplicableMessageKey("10 04 51F");
                return false;
            }
        }
        /// <summary>
        /// Unlike the 10 04 51 rules, this one covers the first occurrence too, and the zero scan
        /// checks every entry without an OccurrenceNumber filter.
        /// </summary>
        public override void DiagnosisType_10_04_53_B(IMessages messages, int occurrenceNumber, List<IFieldEdit> diagnosisTypes, List<IFieldEdit> diagnosisCodes)
        {
            if (occurrenceNumber > 0)
            {
                CheckDiagnosisType_10_04_53_B(messages, diagnosisTypes[occurrenceNumber - 1], diagnosisCodes[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit field in diagnosisTypes)
                {
                    if (CheckDiagnosisType_10_04_53_B(messages, field, diagnosisCodes[field.OccurrenceNumber - 1])) break;
                }
            }
        }
        /// <summary>
        /// Trim makes whitespace-only values count as blank. A code of spaces with type "1" raises
        /// the message. A blank type with a blank code does not. A non-blank code never raises this
        /// rule, whatever the type.
        /// </summary>
        private bool CheckDiagnosisType_10_04_53_B(IMessages messages, IFieldEdit diagnosisType, IFieldEdit diagnosisCode)
        {
            // dx type -- must be blank if dx code is blank
            if (diagnosisCode.ValidateValue.Trim().Length == 0 && diagnosisType.ValidateValue.Trim().Length > 0)
            {
                messages.Create("10 04 53B", diagnosisType, diagnosisCode);
                return true;
            }
            else
            {
                messages.AddNotApplicableMessageKey("10 04 53B");
                return false;
            }
        }
        #endregion
        #region Summary Stage
        public override void CancerStagingClinicalTumour_10_05_05(IMessages messages, IFieldEdit clinicalTumour)
        {
            // An empty value is recorded as not applicable. A non-empty value must start with a
            // character IsNumber accepts and end with one IsAlpha accepts.
            if (clinicalTumour.ValidateValue.Length > 0)
            {
                // Example: "2A" passes, while "A2" is flagged. A single character such as "2" is
                // both first and last, so it is flagged because it is not alphabetic.
                if (!(cCommonMethods.IsNumber(clinicalTumour.Left(1)) && cCommonMethods.IsAlpha(clinicalTumour.Right(1))))
                {
                    messages.Create("10 05 05", clinicalTumour);
                    return;
                }
            }
            messages.AddNotApplicableMessageKey("10 05 05");
        }
        /// <summary>
        /// Same start-digit, end-letter rule as the clinical tumour edit, under its own key.
        /// </summary>
        public override void CancerStagingClinicalNode_10_06_05(IMessages messages, IFieldEdit clinicalNode)
        {
            if (clinicalNode.ValidateValue.Length > 0)
            {
                if (!(cCommonMethods.IsNumber(clinicalNode.Left(1)) && cCommonMethods.IsAlpha(clinicalNode.Right(1))))
                {
                    messages.Create("10 06 05", clinicalNode);
                    return;
                }
            }
            messages.AddNotApplicableMessageKey("10 06 05");
        }
        public override void CancerStagingClinicalMetastasis_10_07_06(IMessages messages, IFieldEdit clinicalMetastasis)
        {
            // IsNumber is applied to the whole value, not a single character. An empty value is
            // not applicable, and any non-empty value IsNumber rejects is flagged.
            if (clinicalMetastasis.ValidateValue.Length > 0 && !cCommonMethods.IsNumber(clinicalMetastasis.ValidateValue))
            {
                messages.Create("10 07 06", clinicalMetastasis);
            }
            else
            {
                messages.AddNotApplicableMessageKey("10 07 06");
            }
        }
        public override void CancerStagingPathologicalTumour_10_08_05(IMessages messages, IFieldEdit pathologicalTumour)
        {
            // Same rule as the clinical tumour edit, but written as a single OR of negations
            // instead of a negated AND. Both forms flag the same values.
            if (pathologicalTumour.ValidateValue.Length > 0 &&
                (!cCommonMethods.IsNumber(pathologicalTumour.Left(1)) ||
                !cCommonMethods.IsAlpha(pathologicalTumour.Right(1))))
            {
                messages.Create("10 08 05", pathologicalTumour);
            }
            else
            {
                messages.AddNotApplicableMessageKey("10 08 05");
            }
        }
        public override void CancerStagingPathologicalNode_10_09_05(IMessages messages, IFieldEdit pathologicalNode)
        {
            // Same start-digit, end-letter rule, applied to the pathological node value.
            if (pathologicalNode.ValidateValue.Length > 0)
            {
                if (!(cCommonMethods.IsNumber(pathologicalNode.Left(1)) && cCommonMethods.IsAlpha(pathologicalNode.Right(1))))
                {
                    messages.Create("10 09 05", pathologicalNode);
                    return;
                }
            }
            messages.AddNotApplicableMessageKey("10 09 05");
        }
        public override void CancerStagingPathologicalMetastasis_10_10_06(IMessages messages, IFieldEdit pathologicalMetastasis)
        {
            // Whole-value numeric check, matching the clinical metastasis edit.
            if (pathologicalMetastasis.ValidateValue.Length > 0 && !cCommonMethods.IsNumber(pathologicalMetastasis.ValidateValue))
            {
                messages.Create("10 10 06", pathologicalMetastasis);
            }
            else
            {
                messages.AddNotApplicableMessageKey("10 10 06");
            }
        }
        public override void CancerStagingSummaryStage_10_11_05(IMessages messages, IFieldEdit summaryStage)
        {
            // A non-empty value passes if either IsNumber or IsAlpha accepts the whole string. It
            // is flagged only when both reject it.
            if (summaryStage.ValidateValue.Length > 0 && !cCommonMethods.IsNumber(summaryStage.ValidateValue) && !cCommonMethods.IsAlpha(summaryStage.ValidateValue))
            {
                messages.Create("10 11 05", summaryStage);
            }
            else
            {
                messages.AddNotApplicableMessageKey("10 11 05");
            }
        }
        #endregion
        #endregion

        #region DAD 11 Fields
        #region Intervention
        public override void InterventionLine_11_00_51(IMessages messages, IFieldEdit interventionLine1, IFieldEdit interventionLine2)
        {
        }
        #region 11003 Repro level 3
        public override void InterventionCode_11_00_53(IMessages messages, string reproductiveCareLevel, List<IFieldEdit> interventionCodes)
        {
            // The care level is a plain string compared exactly with "3". Any other level records
            // not applicable without looking at the codes.
            if (reproductiveCareLevel == "3")
            {
                // The flag turns true once any matching code is seen. The message below is raised
                // only when it stays false after the scan.
                bool noVasectomyOrTubalLigationCode = false;
                foreach (IFieldEdit f in interventionCodes)
                {
                    // Left(5) keeps up to five characters, and the first four are upper-cased for
                    // the "5MD5" test, which is therefore case-insensitive. "5MD60" is compared
                    // against the five characters as returned. The loop does not stop at a match
                    // and still visits every code.
                    var codex = f.Left(5);
                    string code = cCommonMethods.SubStringUpper(codex, 0, 4);

                    if (code == "5MD5" || codex == "5MD60")
                    {
                        noVasectomyOrTubalLigationCode = true;
                    }
                }
                if (!noVasectomyOrTubalLigationCode)
                {
                    // The message is attached to the first code. An empty list keeps the flag
                    // false and reaches interventionCodes[0], which throws
                    // ArgumentOutOfRangeException, so callers need to pass at least one entry.
                    messages.Create("11 00 53", interventionCodes[0]);
                    return;
                }
            }
            messages.AddNotApplicableMessageKey("11 00 53");
        }
        #endregion
        #endregion

        #region Nursing Level of Care
        /// <summary>
        /// A positive occurrenceNumber checks one start date. Zero scans all start dates and stops
        /// at the first invalid one.
        /// </summary>
        public override void EpisodeStartDate_11_01_01(IMessages messages, int occurrenceNumber, List<IFieldEdit> episodeStartDates)
        {
            if (occurrenceNumber > 0)
            {
                CheckEpisodeStartDate_11_01_01(messages, episodeStartDates[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit field in episodeStartDates)
                {
                    if (CheckEpisodeStartDate_11_01_01(messages, field))
                        break;
                }
            }
        }
        private bool CheckEpisodeStartDate_11_01_01(IMessages messages, IFieldEdit episodeStartDate)
        {
            // episode start date, when given, should be a valid date
            if ((episodeStartDate.ValidateValue.Length > 0 && !cCommonMethods.IsDate(episodeStartDate.ValidateValue)))
            {
                messages.Create("11 01 01", episodeStartDate);
                return true;
            }
            else
            {
                messages.AddNotApplicableMessageKey("11 01 01");
                return false;
            }
        }
        public override void EpisodeStartDate_11_01_19_A(IMessages messages, int occurrenceNumber, List<IFieldEdit> episodeStartDates, IFieldEdit birthDate)
        {
            if (occurrenceNumber > 0)
            {
                CheckEpisodeStartDate_11_01_19_A(messages, episodeStartDates[occurrenceNumber - 1], birthDate);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit field in episodeStartDates)
                {
                    if (CheckEpisodeStartDate_11_01_19_A(messages, field, birthDate))
                        break;
                }
            }
        }
        /// <summary>
        /// If either value fails IsDate, the rule is not applicable, so a missing birth date never
        /// raises it.
        /// </summary>
        private bool CheckEpisodeStartDate_11_01_19_A(IMessages messages, IFieldEdit episodeStartDate, IFieldEdit birthDate)
        {
            // episode start date >= birth date
            if (cCommonMethods.IsDate(episodeStartDate.ValidateValue) && cCommonMethods.IsDate(birthDate.ValidateValue) &&
                DateTime.Compare(cCommonMethods.ParseDateTime(episodeStartDate.ValidateValue), cCommonMethods.ParseDateTime(birthDate.ValidateValue)) < 0)
            {
                // Example: an episode starting one day before birth gives Compare < 0 and raises
                // the message. The same day gives 0 and is recorded as not applicable.
                messages.Create("11 01 19A", episodeStartDate, birthDate);
                return true;
            }
            else
            {
                messages.AddNotApplicableMessageKey("11 01 19A");
                return false;
            }
        }
        public override void EpisodeStartDate_11_01_19_B(IMessages messages, int occurrenceNumber, List<IFieldEdit> episodeStartDates, IFieldEdit admissionDate, IFieldEdit dischargeDate)
        {
            if (occurrenceNumber > 0)
            {
                CheckEpisodeStartDate_11_01_19_B(messages, episodeStartDates[occurrenceNumber - 1], admissionDate, dischargeDate);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit field in episodeStartDates)
                {
                    if (CheckEpisodeStartDate_11_01_19_B(messages, field, admissionDate, dischargeDate))
                        break;
                }
            }
        }
        /// <summary>
        /// All three dates must be valid before any comparison. The episode must fall inside the
        /// inclusive span from admission to discharge, so a start equal to either bound passes, and
        /// a start one day past discharge is flagged.
        /// </summary>
        private bool CheckEpisodeStartDate_11_01_19_B(IMessages messages, IFieldEdit episodeStartDate, IFieldEdit admissionDate, IFieldEdit dischargeDate)
        {
            // episode start date >= admission date and episode start date <= discharge date
            if (cCommonMethods.IsDate(episodeStartDate.ValidateValue) &&
                cCommonMethods.IsDate(admissionDate.ValidateValue) &&
                cCommonMethods.IsDate(dischargeDate.ValidateValue) &&
                (DateTime.Compare(cCommonMethods.ParseDateTime(episodeStartDate.ValidateValue), cCommonMethods.ParseDateTime(admissionDate.ValidateValue)) < 0 ||
                DateTime.Compare(cCommonMethods.ParseDateTime(episodeStartDate.ValidateValue), cCommonMethods.ParseDateTime(dischargeDate.ValidateValue)) > 0))
            {
                messages.Create("11 01 19B", episodeStartDate, admissionDate, dischargeDate);
                return true;
            }
            else
            {
                messages.AddNotApplicableMessageKey("11 01 19B");
                return false;
            }
        }
        #endregion

        #region Nursing Episode
        /// <summary>
        /// Start dates and start times are parallel lists. In the scan, each time is looked up by
        /// the date field's OccurrenceNumber - 1, so both lists must share that 1-based numbering.
        /// </summary>
        public override void EpisodeStartDate_11_01_17_A(IMessages messages, int occurrenceNumber, List<IFieldEdit> episodeStartDates, List<IFieldEdit> episodeStartTimes, IFieldEdit admissionDate, IFieldEdit admissionTime)
        {
            if (occurrenceNumber > 0)
            {
                CheckEpisodeStartDate_11_01_17_A(messages, episodeStartDates[occurrenceNumber - 1], episodeStartTimes[occurrenceNumber - 1], admissionDate, admissionTime);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit field in episodeStartDates)
                {
                    if (CheckEpisodeStartDate_11_01_17_A(messages, field, episodeStartTimes[field.OccurrenceNumber - 1], admissionDate, admissionTime))
                        break;
                }
            }
        }
        /// <summary>
        /// Date and time strings are joined with a single space and parsed together, so the
        /// comparison works at time-of-day precision. Example: on the admission date, an episode
        /// time earlier than the admission time is flagged. Any part failing its check is recorded
        /// as not applicable without parsing.
        /// </summary>
        private bool CheckEpisodeStartDate_11_01_17_A(IMessages messages, IFieldEdit episodeStartDate, IFieldEdit episodeStartTime, IFieldEdit admissionDate, IFieldEdit admissionTime)
        {
            // admission date + admission time <= episode start date + episode start time
            if (cCommonMethods.IsDate(episodeStartDate.ValidateValue) &&
                cCommonMethods.IsTime(episodeStartTime.ValidateValue) &&
                cCommonMethods.IsDate(admissionDate.ValidateValue) &&
                cCommonMethods.IsDate(admissionTime.ValidateValue) &&
                DateTime.Compare(cCommonMethods.ParseDateTime(episodeStartDate.ValidateValue + " " + episodeStartTime.ValidateValue), cCommonMethods.ParseDateTime(admissionDate.ValidateValue + " " + admissionTime.ValidateValue)) < 0)
            {
                messages.Create("11 01 17A", episodeStartDate, episodeStartTime, admissionDate, admissionTime);
                return true;
            }
            else
            {
                messages.AddNotApplicableMessageKey("11 01 17A");
                return false;
            }
        }
        public override void EpisodeStartDate_11_01_17_B(IMessages messages, int occurrenceNumber, List<IFieldEdit> episodeStartDates, List<IFieldEdit> episodeStartTimes, IFieldEdit dischargeDate, IFieldEdit dischargeTime)
        {
            if (occurrenceNumber > 0)
            {
                CheckEpisodeStartDate_11_01_17_B(messages, episodeStartDates[occurrenceNumber - 1], episodeStartTimes[occurrenceNumber - 1], dischargeDate, dischargeTime);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit field in episodeStartDates)
                {
                    if (CheckEpisodeStartDate_11_01_17_B(messages, field, episodeStartTimes[field.OccurrenceNumber - 1], dischargeDate, dischargeTime))
                        break;
                }
            }
        }
        /// <summary>
        /// Mirrors 11 01 17A against discharge. A start instant after the combined discharge date
        /// and time is flagged, and an exactly equal instant passes.
        /// </summary>
        private bool CheckEpisodeStartDate_11_01_17_B(IMessages messages, IFieldEdit episodeStartDate, IFieldEdit episodeStartTime, IFieldEdit dischargeDate, IFieldEdit dischargeTime)
        {
            // episode start date + episode start time <= discharge date + discharge time
            if (cCommonMethods.IsDate(episodeStartDate.ValidateValue) &&
                cCommonMethods.IsTime(episodeStartTime.ValidateValue) &&
                cCommonMethods.IsDate(dischargeDate.ValidateValue) &&
                cCommonMethods.IsDate(dischargeTime.ValidateValue) &&
                DateTime.Compare(cCommonMethods.ParseDateTime(episodeStartDate.ValidateValue + " " + episodeStartTime.ValidateValue), cCommonMethods.ParseDateTime(dischargeDate.ValidateValue + " " + dischargeTime.ValidateValue)) > 0)
            {
                messages.Create("11 01 17B", episodeStartDate, episodeStartTime, dischargeDate, dischargeTime);
                return true;
            }
            else
            {
                messages.AddNotApplicableMessageKey("11 01 17B");
                return false;
            }
        }
        #endregion
        #endregion
    }
}
