/*
 * Applies a group of record edits that compare diagnosis codes, their type values and other record
 * fields with each other and with the ICD-10 lookup row that GetDiagnosisRow returns for a code.
 * Most edits pair a public override, which picks the occurrences to test, with a private Check
 * method, which tests one occurrence. A Check either calls messages.Create with the edit key and
 * the fields involved and returns true, or records the key through AddNotApplicableMessageKey and
 * returns false. Parallel lists such as codes and types are indexed by OccurrenceNumber - 1, so
 * they must be aligned and numbered from one. A missing lookup row reads as empty flags and zero
 * ages, and what that means differs from edit to edit.
 */
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.DataAccess.Cache.LookUps;
using LORLANIX.ClassInterfaces;
using System.Collections.Generic;
using System.Data.Common;
using System.Diagnostics.CodeAnalysis;
using static LORLANIX.Common.cCommonMethods;

namespace LORLANIX.EditsRules
{
    public partial class DAD_EditMethods2013 : DAD_EditMethodsBase
    {

        /// <summary>
        /// Picks occurrences for edit 10 02 56. A positive occurrenceNumber checks only the pair at
        /// that one-based position, zero walks every code and stops at the first one that raises a
        /// message, and a negative value does nothing. Most dispatchers below repeat this shape.
        /// </summary>
        public override void DiagnosisCode_10_02_56(IMessages messages, int occurrenceNumber, List<IFieldEdit> diagnosisCodes, List<IFieldEdit> diagnosisTypes)
        {
            if (occurrenceNumber > 0)
            {
                CheckDiagnosisCode_10_02_56(messages, diagnosisCodes[occurrenceNumber - 1], diagnosisTypes[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit f in diagnosisCodes)
                {
                    // The type is fetched by the code's own OccurrenceNumber, not by loop
                    // position. Each occurrence that passes records the not-applicable key before
                    // the loop moves on.
                    if (CheckDiagnosisCode_10_02_56(messages, f, diagnosisTypes[f.OccurrenceNumber - 1])) { break; }
                }
            }
        }
        private bool CheckDiagnosisCode_10_02_56(IMessages messages, IFieldEdit diagnosisCode, IFieldEdit diagnosisType)
        {
            //dx type flga in icd table and type flag on record are out of sync
            LookUpICDDiagnosis10Row entry = GetDiagnosisRow(diagnosisCode);
            // Flags a mismatch in either direction: a table flag of "9" with a record type other
            // than "9", or a record type of "9" with any other table flag. No empty-code guard
            // comes before the lookup. A missing row counts as an empty flag, so it is flagged
            // only when the record type is "9". Example: table "9" with record "3" gives a
            // message, and table "2" with record "2" gives none.
            if ((entry?.DxTypeFlag ?? "") == "9" && diagnosisType.ValidateValue != "9" || (entry?.DxTypeFlag ?? "") != "9" && diagnosisType.ValidateValue == "9")
            {
                messages.Create("10 02 56", diagnosisCode, diagnosisType);
                // Returning true is what lets the zero-mode scan stop, so that scan raises at most
                // one 10 02 56 message.
                return true;
            }
            messages.AddNotApplicableMessageKey("10 02 56");
            return false;
        }

        public override void DiagnosisCode_10_02_55(IMessages messages, int occurrenceNumber, List<IFieldEdit> diagnosisCodes, List<IFieldEdit> diagnosisTypes)
        {
            if (occurrenceNumber > 0)
            {
                CheckDiagnosisCode_10_02_55(messages, diagnosisCodes[occurrenceNumber - 1], diagnosisTypes[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit f in diagnosisCodes)
                {
                    if (CheckDiagnosisCode_10_02_55(messages, f, diagnosisTypes[f.OccurrenceNumber - 1])) { break; }
                }
            }
        }
        private bool CheckDiagnosisCode_10_02_55(IMessages messages, IFieldEdit diagnosisCode, IFieldEdit diagnosisType)
        {
            //dx type flag in icd table and type flag on record are out of sync
            
            if (diagnosisCode.ValidateValue.Length > 0 && diagnosisType.ValidateValue == "6")
            {
                LookUpICDDiagnosis10Row entry = GetDiagnosisRow(diagnosisCode);
                // Only one direction is tested here: the record says type "6" and the table row
                // does not. Empty codes never reach the lookup. A missing row reads as an empty
                // flag, so a type "6" code absent from the table is flagged. Example: record "6"
                // with table "3" gives a message, while record "3" with table "6" passes this
                // edit.
                if (!((entry?.DxTypeFlag ?? "") == "6"))
                {
                    messages.Create("10 02 55", diagnosisCode, diagnosisType);
                    return true;
                }
            }
            messages.AddNotApplicableMessageKey("10 02 55");
            return false;
        }

        public override void DiagnosisCode_10_02_51(IMessages messages, int occurrenceNumber, List<IFieldEdit> diagnosisCodes, List<IFieldEdit> diagnosisTypes)
        {
            if (occurrenceNumber > 0)
            {
                CheckDiagnosisCode_10_02_51(messages, diagnosisCodes[occurrenceNumber - 1], diagnosisTypes[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit f in diagnosisCodes)
                {
                    if (CheckDiagnosisCode_10_02_51(messages, f, diagnosisTypes[f.OccurrenceNumber - 1])) { break; }
                }
            }
        }
        private bool CheckDiagnosisCode_10_02_51(IMessages messages, IFieldEdit diagnosisCode, IFieldEdit diagnosisType)
        {
            // These are the record type values that require the row's CIHIFlag to be "P". The set
            // is rebuilt on each call, and matching is exact and case-sensitive because this edit
            // does not uppercase the type.
            HashSet<string> dummy = new HashSet<string>() { "M", "1", "2", "3", "5", "6", "W", "X", "Y" };

            //cihi_flag in icd table and type flag on record are out of sync
            if (diagnosisCode.ValidateValue.Length > 0 && dummy.Contains(diagnosisType.ValidateValue))
            {
                LookUpICDDiagnosis10Row entry = GetDiagnosisRow(diagnosisCode);
                // A missing row reads as an empty flag, which is not "P". Example: type "W" with
                // CIHIFlag "P" passes, type "W" with no row is flagged, and type "4" is never
                // looked up.
                if (!((entry?.CIHIFlag ?? "") == "P"))
                {
                    messages.Create("10 02 51", diagnosisCode, diagnosisType);
                    return true;
                }
            }
            messages.AddNotApplicableMessageKey("10 02 51");
            return false;
        }


        public override void MainDiagnosisCode_10_02_67(IMessages messages, IFieldEdit mainDiagnosisCode)
        {
            // An empty main code keeps validCode true and never raises 10 02 67. A non-empty code
            // passes only when its row's MRDxFlag is exactly "Y", so a code with no row fails.
            bool validCode = true;
            if (mainDiagnosisCode.ValidateValue.Length > 0)
            {
                validCode = (GetDiagnosisRow(mainDiagnosisCode)?.MRDxFlag ?? "") == "Y";
            }
            if (!validCode)
            {
                messages.Create("10 02 67", mainDiagnosisCode);
            }
            else
            {
                messages.AddNotApplicableMessageKey("10 02 67");
            }
        }

        public override void DiagnosisCode_10_02_59(IMessages messages, int occurrenceNumber, List<IFieldEdit> diagnosisCodes, List<IFieldEdit> diagnosisTypes, IFieldEdit mainDiagnosisCode)
        {
            // Only occurrences after the first are tested. An occurrenceNumber of 1 does nothing,
            // not even recording the not-applicable key, and the scan skips occurrence 1.
            if (occurrenceNumber > 1)
            {
                CheckDiagnosisCode_10_02_59(messages, diagnosisCodes[occurrenceNumber - 1], diagnosisTypes[occurrenceNumber - 1], mainDiagnosisCode);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit f in diagnosisCodes)
                {
                    if (f.OccurrenceNumber > 1 && CheckDiagnosisCode_10_02_59(messages, f, diagnosisTypes[f.OccurrenceNumber - 1], mainDiagnosisCode)) { break; }
                }
            }
        }
        private bool CheckDiagnosisCode_10_02_59(IMessages messages, IFieldEdit diagnosisCode, IFieldEdit diagnosisType, IFieldEdit mainDiagnosisCode)
        {
            // All three conditions must hold: the main code starts with "P", this code's first
            // three characters are "Z38", and the uppercased type is in the set. Because the type
            // is uppercased, a lowercase "x" also matches.
            if (mainDiagnosisCode.Left(1) == "P")
            {
                string dxPart3 = diagnosisCode.Left(3);
                string dxType = diagnosisType.ValidateValue.ToUpper();
                HashSet<string> dummy = new HashSet<string>() { "1", "2", "W", "X", "Y" };

                if (dxPart3 == "Z38" && dummy.Contains(dxType))
                {
                    messages.Create("10 02 59C", mainDiagnosisCode, diagnosisCode, diagnosisType);
                    return true;
                }
            }
            messages.AddNotApplicableMessageKey("10 02 59C");
            return false;
        }

        public override void DiagnosisCode_10_02_86(IMessages messages, int occurrenceNumber, List<IFieldEdit> diagnosisCodes, List<IFieldEdit> diagnosisTypes)
        {
            if (occurrenceNumber > 0)
            {
                // The check receives the whole code and type lists instead of the paired type,
                // because it searches the other occurrences.
                CheckDiagnosisCode_10_02_86(messages, diagnosisCodes[occurrenceNumber - 1], diagnosisCodes, diagnosisTypes);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit f in diagnosisCodes)
                {
                    if (CheckDiagnosisCode_10_02_86(messages, f, diagnosisCodes, diagnosisTypes)) { break; }
                }
            }
        }
        private bool CheckDiagnosisCode_10_02_86(IMessages messages, IFieldEdit diagnosisCode, List<IFieldEdit> diagnosisCodes, List<IFieldEdit> diagnosisTypes)
        {
            if (diagnosisCode.Left(1) == "O")
            {
                // Tests the single character that SubString(5, 1) returns, which is the same
                // offset 10 02 57 tests.
                if (diagnosisCode.SubString(5, 1) == "1" || diagnosisCode.SubString(5, 1) == "2")
                {
                    bool Z373_found = false;
                    // Searches every code, this one included, for a Z37 code whose paired type is
                    // "3". One such pair anywhere on the record satisfies the rule for every
                    // qualifying O code, and in zero mode the search repeats for each occurrence.
                    // Example: if the Z37 code is typed "1" instead of "3", the O code is flagged.
                    foreach (IFieldEdit f in diagnosisCodes)
                    {
                        if (f.Left(3) == "Z37" && diagnosisTypes[f.OccurrenceNumber - 1].ValidateValue == "3")
                        {
                            Z373_found = true;
                            break;
                        }
                    }
                    if (!Z373_found)
                    {
                        messages.Create("10 02 86", diagnosisCode);
                        return true;
                    }
                }
            }

            messages.AddNotApplicableMessageKey("10 02 86");
            return false;
        }

        public override void DiagnosisCode_10_02_54(IMessages messages, int occurrenceNumber, List<IFieldEdit> diagnosisCodes, IFieldEdit admitCategory)
        {
            if (occurrenceNumber > 0)
            {
                CheckDiagnosisCode_10_02_54(messages, diagnosisCodes[occurrenceNumber - 1], admitCategory);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit f in diagnosisCodes)
                {
                    if (CheckDiagnosisCode_10_02_54(messages, f, admitCategory)) { break; }
                }
            }
        }
        private bool CheckDiagnosisCode_10_02_54(IMessages messages, IFieldEdit diagnosisCode, IFieldEdit admitCategory)
        {
            // Skips empty codes and records whose admit category is exactly "N". This comparison
            // is case-sensitive, unlike the uppercased one in 10 02 87. A missing row reads as an
            // empty flag, so only rows with NewbornFlag "Y" trigger the message.
            if (diagnosisCode.ValidateValue.Length > 0 && admitCategory.ValidateValue != "N")
            {
                LookUpICDDiagnosis10Row entry = GetDiagnosisRow(diagnosisCode);
                if ((entry?.NewbornFlag ?? "") == "Y")
                {
                    messages.Create("10 02 54", diagnosisCode, admitCategory);
                    return true;
                }
            }
            messages.AddNotApplicableMessageKey("10 02 54");
            return false;
        }

        public override void DiagnosisCode_10_02_53(IMessages messages, int occurrenceNumber, int ageYears, List<IFieldEdit> diagnosisCodes, IFieldEdit entryCode)
        {
            if (occurrenceNumber > 0)
            {
                // ageYears is passed by value, so the increment inside the check never carries
                // over to the next occurrence in zero mode.
                CheckDiagnosisCode_10_02_53(messages, ageYears, diagnosisCodes[occurrenceNumber - 1], entryCode);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit f in diagnosisCodes)
                {
                    if (CheckDiagnosisCode_10_02_53(messages, ageYears, f, entryCode)) { break; }
                }
            }
        }
        private bool CheckDiagnosisCode_10_02_53(IMessages messages, int ageYears, IFieldEdit diagnosisCode, IFieldEdit entryCode)
        {
            bool validCode = true;
            if (diagnosisCode.ValidateValue.Length > 0)
            {
                LookUpICDDiagnosis10Row entry = GetDiagnosisRow(diagnosisCode);
                // An age of zero is raised to one unless the uppercased entry code is "N" or "S".
                // Example: age 0 with entry code "s" stays 0, and age 0 with any other entry code
                // becomes 1 before the range test.
                if (ageYears == 0 && entryCode.ValidateValue.ToUpper() != "N" && entryCode.ValidateValue.ToUpper() != "S") { ageYears++; }
                // The range is inclusive at both ends, AgeLow <= age <= AgeHigh. A missing row
                // gives 0 to 0, so only age 0 passes. Example: a range of 0 to 0 with age 0 and
                // entry "N" passes, but another entry code makes the age 1, which is flagged. An
                // empty code skips this test and stays valid.
                validCode = ((entry?.AgeLow ?? 0) <= ageYears && !((entry?.AgeHigh ?? 0) < ageYears));
            }
            if (!validCode)
            {
                messages.Create("10 02 53", diagnosisCode);
                return true;
            }
            messages.AddNotApplicableMessageKey("10 02 53");
            return false;
        }

        public override void MainDiagnosisCode_10_02_53(IMessages messages, int ageDays, IFieldEdit mainDiagnosisCode, IFieldEdit admissionCategory)
        {
            string mainPart4 = mainDiagnosisCode.Left(4);
            // Flags when the first four characters are Z381, Z384 or Z387 and either the
            // uppercased admission category is not "N" or ageDays exceeds 1. Example: category "N"
            // with ageDays 1 passes, and category "N" with ageDays 2 raises "10 02 53M".
            if (mainPart4 == "Z381" || mainPart4 == "Z384" || mainPart4 == "Z387")
            {
                if (admissionCategory.ValidateValue.ToUpper() != "N" || ageDays > 1)
                {
                    messages.Create("10 02 53M", mainDiagnosisCode, admissionCategory);
                    return;
                }
            }
            messages.AddNotApplicableMessageKey("10 02 53M");
        }

        public override void DiagnosisCode_10_02_70(IMessages messages, int occurrenceNumber, List<IFieldEdit> diagnosisCodes, IFieldEdit entryCode)
        {
            if (occurrenceNumber > 0)
            {
                CheckDiagnosisCode_10_02_70(messages, diagnosisCodes[occurrenceNumber - 1], entryCode);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit f in diagnosisCodes)
                {
                    if (CheckDiagnosisCode_10_02_70(messages, f, entryCode)) { break; }
                }
            }
        }
        private bool CheckDiagnosisCode_10_02_70(IMessages messages, IFieldEdit diagnosisCode, IFieldEdit entryCode)
        {
            string part4 = diagnosisCode.Left(4);
            // Uses the same three code prefixes as MainDiagnosisCode_10_02_53, but applies them to
            // each occurrence. It flags only when the uppercased entry code is "N".
            if (entryCode.ValidateValue.ToUpper() == "N")
            {
                if (part4 == "Z381" || part4 == "Z384" || part4 == "Z387")
                {
                    messages.Create("10 02 70", diagnosisCode, entryCode);
                    return true;
                }
            }
            messages.AddNotApplicableMessageKey("10 02 70");
            return false;
        }

        public override void DiagnosisCode_10_02_57(IMessages messages, int occurrenceNumber, IFieldEdit mainDiagnosisCode, List<IFieldEdit> diagnosisCodes)
        {
            // As in 10 02 59, occurrence 1 is skipped in both modes. The check repeats the
            // OccurrenceNumber guard, so the guard holds even when the check is called directly.
            if (occurrenceNumber > 1)
            {
                CheckDiagnosisCode_10_02_57(messages, mainDiagnosisCode, diagnosisCodes[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit f in diagnosisCodes)
                {
                    if (f.OccurrenceNumber > 1 && CheckDiagnosisCode_10_02_57(messages, mainDiagnosisCode, f)) { break; }
                }
            }
        }
        private bool CheckDiagnosisCode_10_02_57(IMessages messages, IFieldEdit mainDiagnosisCode, IFieldEdit diagnosisCode)
        {
            // Flags a later O code whose offset-5 character is "1" or "2" when the main code
            // starts with Z37. The O-code test is the same one 10 02 86 uses.
            if (diagnosisCode.OccurrenceNumber > 1 && mainDiagnosisCode.Left(3) == "Z37" && diagnosisCode.Left(1) == "O")
            {
                if (diagnosisCode.SubString(5, 1) == "1" || diagnosisCode.SubString(5, 1) == "2")
                {
                    messages.Create("10 02 57", mainDiagnosisCode, diagnosisCode);
                    return true;
                }
            }

            messages.AddNotApplicableMessageKey("10 02 57");
            return false;
        }

        public override void DiagnosisCode_10_02_74(IMessages messages, int occurrenceNumber, List<IFieldEdit> diagnosisCodes, List<IFieldEdit> diagnosisTypes)
        {
            if (occurrenceNumber > 0)
            {
                CheckDiagnosisCode_10_02_74(messages, diagnosisCodes[occurrenceNumber - 1], diagnosisTypes[occurrenceNumber - 1], diagnosisCodes);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit f in diagnosisCodes)
                {
                    if (CheckDiagnosisCode_10_02_74(messages, f, diagnosisTypes[f.OccurrenceNumber - 1], diagnosisCodes)) { break; }
                }
            }
        }
        private bool CheckDiagnosisCode_10_02_74(IMessages messages, IFieldEdit diagnosisCode, IFieldEdit diagnosisType, List<IFieldEdit> diagnosisCodes)
        {
            string part3 = diagnosisCode.Left(3);
            string dxType = diagnosisType.ValidateValue.ToUpper();
            bool malignantCharFound = false;
            // When a C77, C78 or C79 code carries one of these uppercased types, it needs a
            // companion code somewhere on the record.
            HashSet<string> dummyDx = new HashSet<string>() { "M", "1", "2", "3", "W", "X", "Y" };

            if ((part3 == "C77" || part3 == "C78" || part3 == "C79"))
            {
                if (dummyDx.Contains(dxType))
                {
                    malignantCharFound = true;

                    bool IsC00_C76_orC80_orD00_orZ85Found = false;

                    // Scans every code, this one included. The number of a C77 to C79 code falls
                    // outside every accepted range, so the code cannot satisfy itself. The scan
                    // does not stop at the first match.
                    foreach (IFieldEdit f in diagnosisCodes)
                    {
                        string checkDx = f.Left(3);
                        string checkPre = cCommonMethods.SubString(checkDx, 0, 1);
                        int checkNum = cCommonMethods.ParseInteger(f.SubString(1, 2));
                        // checkNum is the two characters after the first letter, read through
                        // ParseInteger. Accepted companions are C00 to C76, C80 to C99, a D code
                        // numbered at most 9, or Z85. Example: C78 typed "1" with C50 elsewhere
                        // passes because 50 lies in 0 to 76, while with only D10 elsewhere it is
                        // flagged because 10 exceeds 9.
                        if (((checkPre == "C" && ((checkNum >= 0 && checkNum <= 76) || (checkNum >= 80 && checkNum <= 99))) || (checkPre == "D" && checkNum <= 9) || (checkDx == "Z85")))
                        {
                            IsC00_C76_orC80_orD00_orZ85Found = true;
                        }
                    }
                    if (malignantCharFound && !IsC00_C76_orC80_orD00_orZ85Found)
                    {
                        messages.Create("10 02 74", diagnosisCode);
                        return true;
                    }
                }
            }
            messages.AddNotApplicableMessageKey("10 02 74");
            return false;
        }

        public override void SecondDiagnosisCode_10_02_60(IMessages messages, string reproductiveCareLevel, IFieldEdit secondDiagnosisCode, IFieldEdit dischargeDisposition)
        {
            // Only care levels "3" and "4" are tested. Within them, a discharge disposition of
            // exactly "07" with an empty second diagnosis raises the message, and every other path
            // records the not-applicable key.
            if (reproductiveCareLevel == "4" || reproductiveCareLevel == "3")
            {
                if (dischargeDisposition.ValidateValue == "07" && secondDiagnosisCode.ValidateValue.Length == 0)
                {
                    messages.Create("10 02 60", secondDiagnosisCode, dischargeDisposition);
                }
                else
                {
                    messages.AddNotApplicableMessageKey("10 02 60");
                }
            }
            else
            {
                messages.AddNotApplicableMessageKey("10 02 60");
            }
        }

        public override void DiagnosisCode_10_02_61_A(IMessages messages, int occurrenceNumber, IFieldEdit mainDiagnosisCode, List<IFieldEdit> diagnosisCodes, List<IFieldEdit> diagnosisTypes)
        {
            // A positive occurrenceNumber here checks any position, including 1, while the
            // zero-mode scan skips occurrence 1.
            if (occurrenceNumber > 0)
            {
                CheckDiagnosisCode_10_02_61_A(messages, mainDiagnosisCode, diagnosisCodes[occurrenceNumber - 1], diagnosisTypes[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit f in diagnosisCodes)
                {
                    if (f.OccurrenceNumber > 1 && CheckDiagnosisCode_10_02_61_A(messages, mainDiagnosisCode, f, diagnosisTypes[f.OccurrenceNumber - 1])) { break; }
                }
            }
        }
        private bool CheckDiagnosisCode_10_02_61_A(IMessages messages, IFieldEdit mainDiagnosisCode, IFieldEdit diagnosisCode, IFieldEdit diagnosisType)
        {
            // Flags a code that starts with S06 and has an uppercased type in dummyFF when the
            // main code starts with S02. The message carries the main code, the code and its type.
            if (mainDiagnosisCode.Left(3) == "S02")
            {
                HashSet<string> dummyFF = new HashSet<string>() { "1", "2", "3", "W", "X", "Y" };
                string dxType = diagnosisType.ValidateValue.ToUpper();

                if (diagnosisCode.Left(3) == "S06" && dummyFF.Contains(dxType))
                {
                    messages.Create("10 02 61A", mainDiagnosisCode, diagnosisCode, diagnosisType);
                    return true;
                }
            }
            messages.AddNotApplicableMessageKey("10 02 61A");
            return false;
        }

        public override void MainDiagnosisCode_10_02_85(IMessages messages, IFieldEdit mainDiagnosisCode, IFieldEdit admissionCategory)
        {
            // Flags when the uppercased admission category is "R" and the main code does not start
            // with Z52. Any other category passes.
            if (admissionCategory.ValidateValue.ToUpper() == "R" && mainDiagnosisCode.Left(3) != "Z52")
            {
                messages.Create("10 02 85", mainDiagnosisCode, admissionCategory);
            }
            else
            {
                messages.AddNotApplicableMessageKey("10 02 85");
            }
        }

        public override void DiagnosisCode_10_02_52_A(IMessages messages, int occurrenceNumber, List<IFieldEdit> diagnosisCodes, IFieldEdit gender)
        {
            if (occurrenceNumber > 0)
            {
                CheckDiagnosisCode_10_02_52_A(messages, diagnosisCodes[occurrenceNumber - 1], gender);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit f in diagnosisCodes)
                {
                    if (CheckDiagnosisCode_10_02_52_A(messages, f, gender)) { break; }
                }
            }
        }
        private bool CheckDiagnosisCode_10_02_52_A(IMessages messages, IFieldEdit diagnosisCode, IFieldEdit gender)
        {
            bool validCode = false;
            if (diagnosisCode.ValidateValue.Length > 0)
            {
                // Only a non-empty code whose row has Gender "G" qualifies, and a missing row
                // reads as empty and passes. A qualifying code is flagged unless the record gender
                // is exactly "F" or "O", compared case-sensitively.
                validCode = (GetDiagnosisRow(diagnosisCode)?.Gender ?? "") == "G";
            }
            if (validCode && gender.ValidateValue != "F" && gender.ValidateValue != "O")
            {
                messages.Create("10 02 52A", diagnosisCode, gender);
                return true;
            }
            messages.AddNotApplicableMessageKey("10 02 52A");
            return false;
        }


        public override void DiagnosisCode_10_02_52_B(IMessages messages, int occurrenceNumber, List<IFieldEdit> diagnosisCodes, IFieldEdit gender)
        {
            if (occurrenceNumber > 0)
            {
                CheckDiagnosisCode_10_02_52_B(messages, diagnosisCodes[occurrenceNumber - 1], gender);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit f in diagnosisCodes)
                {
                    if (CheckDiagnosisCode_10_02_52_B(messages, f, gender)) { break; }
                }
            }
        }
        private bool CheckDiagnosisCode_10_02_52_B(IMessages messages, IFieldEdit diagnosisCode, IFieldEdit gender)
        {
            bool validCode = false;
            if (diagnosisCode.ValidateValue.Length > 0)
            {
                // Works like 10 02 52A with the values reversed: a row Gender of "N" requires the
                // record gender to be "M" or "O".
                validCode = (GetDiagnosisRow(diagnosisCode)?.Gender ?? "") == "N";
            }
            if (validCode && gender.ValidateValue != "M" && gender.ValidateValue != "O")
            {
                messages.Create("10 02 52B", diagnosisCode, gender);
                return true;
            }
            messages.AddNotApplicableMessageKey("10 02 52B");
            return false;
        }

        public override void DiagnosisCode_10_02_84(IMessages messages, int occurrenceNumber, List<IFieldEdit> diagnosisCodes, List<IFieldEdit> diagnosisTypes)
        {
            if (occurrenceNumber > 0)
            {
                CheckDiagnosisCode_10_02_84(messages, diagnosisCodes[occurrenceNumber - 1], diagnosisTypes[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit f in diagnosisCodes)
                {
                    if (CheckDiagnosisCode_10_02_84(messages, f, diagnosisTypes[f.OccurrenceNumber - 1])) { break; }
                }
            }
        }
        private bool CheckDiagnosisCode_10_02_84(IMessages messages, IFieldEdit diagnosisCode, IFieldEdit diagnosisType)
        {
            LookUpICDDiagnosis10Row entry = GetDiagnosisRow(diagnosisCode);
            // Only one direction is tested: a row DxTypeFlag of "4" requires record type "4",
            // while a record typed "4" with another table flag passes. No empty-code guard comes
            // first, and a missing row reads as empty and passes.
            if ((entry?.DxTypeFlag ?? "") == "4" && diagnosisType.ValidateValue != "4")
            {
                messages.Create("10 02 84", diagnosisCode, diagnosisType);
                return true;
            }
            messages.AddNotApplicableMessageKey("10 02 84");
            return false;
        }

        public override void DiagnosisCode_10_02_61_B(IMessages messages, int occurrenceNumber, List<IFieldEdit> diagnosisCodes, List<IFieldEdit> diagnosisTypes, List<IFieldEdit> patientServices, List<IFieldEdit> transferTypes)
        {
            if (occurrenceNumber > 0)
            {
                CheckDiagnosisCode_10_02_61_B(messages, diagnosisCodes[occurrenceNumber - 1], diagnosisTypes[occurrenceNumber - 1], patientServices, transferTypes);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit f in diagnosisCodes)
                {
                    if (CheckDiagnosisCode_10_02_61_B(messages, f, diagnosisTypes[f.OccurrenceNumber - 1], patientServices, transferTypes)) { break; }
                }
            }
        }
        private bool CheckDiagnosisCode_10_02_61_B(IMessages messages, IFieldEdit diagnosisCode, IFieldEdit diagnosisType, List<IFieldEdit> patientServices, List<IFieldEdit> transferTypes)
        {
            string dxType = diagnosisType.ValidateValue.ToUpper();
            // Walks every patient service. A service that starts with "99" and whose uppercased
            // paired transfer type equals this code's uppercased type makes the code's first four
            // characters subject to the list. The first such service whose code is outside the
            // list raises the message and ends the check.
            foreach (IFieldEdit f in patientServices)
            {
                if (f.Left(2) == "99" && transferTypes[f.OccurrenceNumber - 1].ValidateValue.ToUpper() == dxType)
                {
                    string svPart = diagnosisCode.Left(4);
                    HashSet<string> dxTypeValidList = new HashSet<string>() { "Z590", "Z591", "Z593", "Z598", "Z599", "Z650", "Z651", "Z653",
                                                                                "Z742", "Z750", "Z751", "Z752", "Z753", "Z754", "Z755", "Z758", "Z759",
                                                                                "Z763", "Z602", "Z515", "Z540", "Z541", "Z542", "Z543", "Z544", "Z545",
                                                                                "Z546", "Z547", "Z548", "Z549", "Z762", "Z501", "Z764", "Z632", "Z633",
                                                                                "Z637", "Z740", "Z741", "Z743", "Z748" };

                    // Example: type "W", a "99" service with transfer type "w", and a code
                    // starting Z515 pass, while the same service with a code starting Z520 is
                    // flagged.
                    if (!dxTypeValidList.Contains(svPart))
                    {
                        messages.Create("10 02 61B", diagnosisCode, diagnosisType, f, transferTypes[f.OccurrenceNumber - 1]);
                        return true;
                    }
                }
            }
            messages.AddNotApplicableMessageKey("10 02 61B");
            return false;
        }

        public override void TransferServices_10_02_78(IMessages messages, int occurrenceNumber, string institutionType, IFieldEdit acuteLOS, List<IFieldEdit> transferServices)
        {
            // Occurrence 1 is skipped in both modes. Zero mode does not stop at a message: every
            // later occurrence is checked and the return value is discarded.
            if (occurrenceNumber > 1)
            {
                CheckTransferServices_10_02_78(messages, institutionType, acuteLOS, transferServices[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit f in transferServices)
                {
                    if (f.OccurrenceNumber > 1)
                    {
                        CheckTransferServices_10_02_78(messages, institutionType, acuteLOS, f);
                    }
                }
            }
        }
        private bool CheckTransferServices_10_02_78(IMessages messages, string institutionType, IFieldEdit acuteLOS, IFieldEdit transferService)
        {
            // acuteLOS must be exactly the string "0", the institution type must be "1", and the
            // service must start with "99".
            if (institutionType == "1" && transferService.Left(2) == "99" && acuteLOS.ValidateValue == "0")
            {
                messages.Create("10 02 78", transferService, acuteLOS);
                return true;
            }
            messages.AddNotApplicableMessageKey("10 02 78");
            return false;
        }

        public override void DiagnosisCode_10_02_87(IMessages messages, List<IFieldEdit> diagnosisCodes, List<IFieldEdit> diagnosisTypes, IFieldEdit admissionCategory)
        {
            // Runs once per record. When the uppercased admission category is "N", at least one
            // code starting with Z38 must have an uppercased type of "M" or "0"; otherwise the
            // message is raised against the category alone. Example: Z38 typed only "1" raises the
            // message, and adding Z38 typed "m" lets the record pass.
            if (admissionCategory.ValidateValue.ToUpper() == "N")
            {
                bool dxExclusionFound = false;
                foreach (IFieldEdit f in diagnosisCodes)
                {
                    string checkDx = f.Left(3);
                    string checkType = diagnosisTypes[f.OccurrenceNumber - 1].ValidateValue.ToUpper();
                    if (checkDx == "Z38")
                    {
                        if (checkType == "M" || checkType == "0")
                        {
                            dxExclusionFound = true;
                        }
                    }
                }
                if (!dxExclusionFound)
                {
                    messages.Create("10 02 87", admissionCategory);
                    return;
                }
            }
            messages.AddNotApplicableMessageKey("10 02 87");
        }
    }
}
