/*
 * Runs edit rules over a record's repeating project blocks, its blood transfusion fields and a
 * group of reproductive fields, and reports results through IMessages. Each rule test either calls
 * messages.Create with its rule key and the fields involved and then returns, or records that key
 * with AddNotApplicableMessageKey. For repeating project fields, a public method picks the
 * occurrences to test from occurrenceNumber. A private Check method then tests one occurrence and
 * returns true when it raised the error, so a loop can stop. Values are read from ValidateValue,
 * and institution tests use only the first character from Left(1).
 */
using System;
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public partial class DAD_EditMethods2013 : DAD_EditMethodsBase
    {
        // Edits methods

        public override void ProjectField17_16_17_74(IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField17s, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectField16s, List<IFieldEdit> projectField18s, List<IFieldEdit> projectField19s, List<IFieldEdit> projectField20s, List<IFieldEdit> projectField21s, List<IFieldEdit> projectField22s, List<IFieldEdit> projectField23s, List<IFieldEdit> projectField24s)
        {
            // occurrenceNumber is 1-based. A positive value tests the single occurrence at list
            // position occurrenceNumber - 1, zero tests every occurrence, and a negative value
            // does nothing at all, not even adding a not-applicable key. For example,
            // occurrenceNumber 2 tests the second entry of each list.
            if (occurrenceNumber > 0)
            {
                // All ten lists must line up by position and hold at least occurrenceNumber
                // entries, or the indexer throws ArgumentOutOfRangeException. The Check result is
                // ignored because only one occurrence is tested.
                CheckProjectField17_16_17_74(messages, projectField17s[occurrenceNumber - 1], projectNumbers[occurrenceNumber - 1], projectField16s[occurrenceNumber - 1], projectField18s[occurrenceNumber - 1], projectField19s[occurrenceNumber - 1], projectField20s[occurrenceNumber - 1], projectField21s[occurrenceNumber - 1], projectField22s[occurrenceNumber - 1], projectField23s[occurrenceNumber - 1], projectField24s[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                // In all-occurrences mode the loop is driven by projectField17s and stops at the
                // first occurrence that raises the error, so a call creates at most one 16 17 74
                // message. Each passing occurrence before that one adds the not-applicable key
                // again.
                foreach (IFieldEdit f in projectField17s)
                {
                    // The partner fields are found through f.OccurrenceNumber - 1 rather than the
                    // loop position, so each entry's OccurrenceNumber must be 1-based and must
                    // match its position in the other lists.
                    if (CheckProjectField17_16_17_74(messages, f, projectNumbers[f.OccurrenceNumber - 1], projectField16s[f.OccurrenceNumber - 1], projectField18s[f.OccurrenceNumber - 1], projectField19s[f.OccurrenceNumber - 1], projectField20s[f.OccurrenceNumber - 1], projectField21s[f.OccurrenceNumber - 1], projectField22s[f.OccurrenceNumber - 1], projectField23s[f.OccurrenceNumber - 1], projectField24s[f.OccurrenceNumber - 1])) { break; }
                }
            }
        }

        /// <summary>
        /// Tests one occurrence and returns true only when it created the 16 17 74 message; every
        /// other path records the key as not applicable and returns false.
        /// </summary>
        private bool CheckProjectField17_16_17_74(IMessages messages, IFieldEdit projectField17, IFieldEdit projectNumber, IFieldEdit projectField16, IFieldEdit projectField18, IFieldEdit projectField19, IFieldEdit projectField20, IFieldEdit projectField21, IFieldEdit projectField22, IFieldEdit projectField23, IFieldEdit projectField24)
        {
            // The rule applies only when the project number is exactly the string 150; this is a
            // string comparison, so values such as 0150 do not match.
            if (projectNumber.ValidateValue == "150")
            {
                // Project field 16 must also hold exactly 1, 2 or 3; any other value, including
                // blank, leaves the rule not applicable.
                if (projectField16.ValidateValue == "1" || projectField16.ValidateValue == "2" || projectField16.ValidateValue == "3")
                {
                    // A single blank among fields 17 through 24 raises the error. Example: project
                    // number 150, field 16 = 2, field 19 blank and the rest filled gives the
                    // message, while filling field 19 makes the occurrence pass.
                    if ((projectField17.ValidateValue.Length == 0) || (projectField18.ValidateValue.Length == 0) || (projectField19.ValidateValue.Length == 0) || (projectField20.ValidateValue.Length == 0) || (projectField21.ValidateValue.Length == 0) || (projectField22.ValidateValue.Length == 0) || (projectField23.ValidateValue.Length == 0) || (projectField24.ValidateValue.Length == 0))
                    {
                        messages.Create("16 17 74", projectNumber, projectField16, projectField17, projectField18, projectField19, projectField20, projectField21, projectField22, projectField23, projectField24);
                        // Returning here skips the not-applicable call, so a raised rule is never
                        // also marked not applicable.
                        return true;
                    }
                }
            }
            messages.AddNotApplicableMessageKey("16 17 74");
            return false;
        }

        public override void ProjectField17_16_17_05(IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField17s)
        {
            // Same dispatch as the 16 17 74 rule: a positive occurrenceNumber tests one entry by
            // position, zero tests all entries until the first error, and a negative value does
            // nothing.
            if (occurrenceNumber > 0)
            {
                CheckProjectField17_16_17_05(messages, projectField17s[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit f in projectField17s)
                {
                    if (CheckProjectField17_16_17_05(messages, f)) { break; }
                }
            }
        }

        private bool CheckProjectField17_16_17_05(IMessages messages, IFieldEdit projectField17)
        {
            // Raises the error for a non-blank value that passes neither
            // cCommonMethods.IsAlphaUpper nor IsNumber, and also for Z in either case. Example: z
            // becomes Z after ToUpper and raises the error. A blank value fails the length test
            // and is not Z, so it is not applicable.
            if ((projectField17.ValidateValue.Length > 0 && !cCommonMethods.IsAlphaUpper(projectField17.ValidateValue) && !cCommonMethods.IsNumber(projectField17.ValidateValue)) || projectField17.ValidateValue.ToUpper() == "Z")
            {
                messages.Create("16 17 05", projectField17);
                return true;
            }
            messages.AddNotApplicableMessageKey("16 17 05");
            return false;
        }

        public override void ProjectNumber_16_99_50(IMessages messages, int occurrenceNumber, List<IFieldEdit> projectNumbers, IFieldEdit institutionNumber)
        {
            if (occurrenceNumber > 0)
            {
                // institutionNumber is one field shared by all occurrences, so every project
                // number is judged against the same institution.
                CheckProjectNumber_16_99_50(messages, projectNumbers[occurrenceNumber - 1], institutionNumber);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit f in projectNumbers)
                {
                    // Loop mode stops at the first project number that is not allowed, so at most
                    // one 16 99 50 message is created per call.
                    if (CheckProjectNumber_16_99_50(messages, f, institutionNumber)) { break; }
                }
            }
        }

        private bool CheckProjectNumber_16_99_50(IMessages messages, IFieldEdit projectNumber, IFieldEdit institutionNumber)
        {
            // Starts false so that any value skipped by the lookup below counts as allowed.
            bool projectNotAllowed = false;
            // Only non-blank, numeric project numbers below 500 reach the table. ParseInteger runs
            // only after IsNumber accepts the value, because && short-circuits. Blank values,
            // non-numeric values and values of 500 or more skip the table.
            if (projectNumber.ValidateValue.Length > 0 && cCommonMethods.IsNumber(projectNumber.ValidateValue) && cCommonMethods.ParseInteger(projectNumber.ValidateValue) < 500)
            {
                string strInstitutionFirstDigit = institutionNumber.Left(1);
                // Codes in the first group are allowed for any institution. Each later group is
                // allowed only when the institution's first digit is the one listed, and any code
                // below 500 that is not listed falls to default and is never allowed.
                switch (cCommonMethods.ParseInteger(projectNumber.ValidateValue))
                {
                    case 50:
                    case 150:
                    case 202:
                    case 224:
                    case 312:
                    case 340:
                        break;
                    case 497:
                        if (strInstitutionFirstDigit != "0") { projectNotAllowed = true; }
                        break;
                    // Example: project 306 with an institution starting 2 passes, while the same
                    // project with an institution starting 5 sets projectNotAllowed and raises 16
                    // 99 50.
                    case 303:
                    case 306:
                    case 308:
                        if (strInstitutionFirstDigit != "2") { projectNotAllowed = true; }
                        break;
                    case 360:
                    case 400:
                        if (strInstitutionFirstDigit != "3") { projectNotAllowed = true; }
                        break;
                    case 100:
                    case 260:
                    case 265:
                        if (strInstitutionFirstDigit != "5") { projectNotAllowed = true; }
                        break;
                    case 311:
                        if (strInstitutionFirstDigit != "8") { projectNotAllowed = true; }
                        break;
                    case 101:
                    case 325:
                        if (strInstitutionFirstDigit != "9") { projectNotAllowed = true; }
                        break;
                    // 225 is the only code accepted for two first digits, 7 or 9.
                    case 225:
                        if (strInstitutionFirstDigit != "7" && strInstitutionFirstDigit != "9") { projectNotAllowed = true; }
                        break;
                    // Example: project 499 is below 500 but not listed, so it is rejected for
                    // every institution.
                    default:
                        projectNotAllowed = true;
                        break;
                }
            }
            if (projectNotAllowed == true)
            {
                messages.Create("16 99 50", institutionNumber, projectNumber);
                return true;
            }
            // Blank, non-numeric and 500-plus project numbers also end here, since
            // projectNotAllowed stays false for them.
            messages.AddNotApplicableMessageKey("16 99 50");
            return false;
        }

        public override void ProjectNumber_16_99_51(IMessages messages, int occurrenceNumber, List<IFieldEdit> projectNumbers)
        {
            if (occurrenceNumber > 0)
            {
                // The whole list is passed even in single mode, so the chosen entry is compared
                // against every occurrence, not only its neighbours.
                CheckProjectNumber_16_99_51(messages, projectNumbers[occurrenceNumber - 1], projectNumbers);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit f in projectNumbers)
                {
                    // Loop mode stops at the first entry that has a duplicate, so one repeated
                    // pair yields a single message naming both entries.
                    if (CheckProjectNumber_16_99_51(messages, f, projectNumbers)) { break; }
                }
            }
        }

        /// <summary>
        /// Compares one occurrence against every other occurrence in the record. Occurrences are
        /// told apart by OccurrenceNumber, not by list position, so an entry never matches itself.
        /// Blank values are skipped, so blank occurrences never raise the error.
        /// </summary>
        private bool CheckProjectNumber_16_99_51(IMessages messages, IFieldEdit projectNumber, List<IFieldEdit> projectNumbers)
        {
            foreach (IFieldEdit f in projectNumbers)
            {
                // Example: values 150, 202, 150 with OccurrenceNumber 1, 2 and 3. Checking
                // occurrence 1 skips itself, passes 202 and matches occurrence 3, so the message
                // names occurrences 1 and 3. The comparison is exact string equality, so
                // differences in case or spacing make values count as different.
                if (projectNumber.ValidateValue.Length > 0 && projectNumber.OccurrenceNumber != f.OccurrenceNumber && projectNumber.ValidateValue == f.ValidateValue)
                {
                    messages.Create("16 99 51", projectNumber, f);
                    return true;
                }
            }

            messages.AddNotApplicableMessageKey("16 99 51");
            return false;
        }

        public override void ProjectNumber_16_99_06(IMessages messages, int occurrenceNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectField1s, List<IFieldEdit> projectField2s, List<IFieldEdit> projectField3s, List<IFieldEdit> projectField4s, List<IFieldEdit> projectField5s, List<IFieldEdit> projectField6s, List<IFieldEdit> projectField7s, List<IFieldEdit> projectField8s, List<IFieldEdit> projectField9s, List<IFieldEdit> projectField10s, List<IFieldEdit> projectField11s, List<IFieldEdit> projectField12s, List<IFieldEdit> projectField13s, List<IFieldEdit> projectField14s, List<IFieldEdit> projectField15s, List<IFieldEdit> projectField16s, List<IFieldEdit> projectField17s, List<IFieldEdit> projectField18s, List<IFieldEdit> projectField19s, List<IFieldEdit> projectField20s, List<IFieldEdit> projectField21s, List<IFieldEdit> projectField22s, List<IFieldEdit> projectField23s, List<IFieldEdit> projectField24s)
        {
            if (occurrenceNumber > 0)
            {
                // All twenty-five lists are indexed by the same position, so they must line up
                // occurrence by occurrence.
                CheckProjectNumber_16_18_06(messages, projectNumbers[occurrenceNumber - 1], projectField1s[occurrenceNumber - 1], projectField2s[occurrenceNumber - 1], projectField3s[occurrenceNumber - 1], projectField4s[occurrenceNumber - 1], projectField5s[occurrenceNumber - 1], projectField6s[occurrenceNumber - 1], projectField7s[occurrenceNumber - 1], projectField8s[occurrenceNumber - 1], projectField9s[occurrenceNumber - 1], projectField10s[occurrenceNumber - 1], projectField11s[occurrenceNumber - 1], projectField12s[occurrenceNumber - 1], projectField13s[occurrenceNumber - 1], projectField14s[occurrenceNumber - 1], projectField15s[occurrenceNumber - 1], projectField16s[occurrenceNumber - 1], projectField17s[occurrenceNumber - 1], projectField18s[occurrenceNumber - 1], projectField19s[occurrenceNumber - 1], projectField20s[occurrenceNumber - 1], projectField21s[occurrenceNumber - 1], projectField22s[occurrenceNumber - 1], projectField23s[occurrenceNumber - 1], projectField24s[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                // This loop is driven by projectNumbers, and the other twenty-four lists are
                // reached through each entry's 1-based OccurrenceNumber, which must match its list
                // position.
                foreach (IFieldEdit f in projectNumbers)
                {
                    if (CheckProjectNumber_16_18_06(messages, f, projectField1s[f.OccurrenceNumber - 1], projectField2s[f.OccurrenceNumber - 1], projectField3s[f.OccurrenceNumber - 1], projectField4s[f.OccurrenceNumber - 1], projectField5s[f.OccurrenceNumber - 1], projectField6s[f.OccurrenceNumber - 1], projectField7s[f.OccurrenceNumber - 1], projectField8s[f.OccurrenceNumber - 1], projectField9s[f.OccurrenceNumber - 1], projectField10s[f.OccurrenceNumber - 1], projectField11s[f.OccurrenceNumber - 1], projectField12s[f.OccurrenceNumber - 1], projectField13s[f.OccurrenceNumber - 1], projectField14s[f.OccurrenceNumber - 1], projectField15s[f.OccurrenceNumber - 1], projectField16s[f.OccurrenceNumber - 1], projectField17s[f.OccurrenceNumber - 1], projectField18s[f.OccurrenceNumber - 1], projectField19s[f.OccurrenceNumber - 1], projectField20s[f.OccurrenceNumber - 1], projectField21s[f.OccurrenceNumber - 1], projectField22s[f.OccurrenceNumber - 1], projectField23s[f.OccurrenceNumber - 1], projectField24s[f.OccurrenceNumber - 1])) { break; }
                }
            }
        }

        private bool CheckProjectNumber_16_18_06(IMessages messages, IFieldEdit projectNumber, IFieldEdit projectField1, IFieldEdit projectField2, IFieldEdit projectField3, IFieldEdit projectField4, IFieldEdit projectField5, IFieldEdit projectField6, IFieldEdit projectField7, IFieldEdit projectField8, IFieldEdit projectField9, IFieldEdit projectField10, IFieldEdit projectField11, IFieldEdit projectField12, IFieldEdit projectField13, IFieldEdit projectField14, IFieldEdit projectField15, IFieldEdit projectField16, IFieldEdit projectField17, IFieldEdit projectField18, IFieldEdit projectField19, IFieldEdit projectField20, IFieldEdit projectField21, IFieldEdit projectField22, IFieldEdit projectField23, IFieldEdit projectField24)
        {
            // An occurrence is examined only when its project number is blank, so any non-blank
            // project number, valid or not, passes this rule.
            if (projectNumber.ValidateValue.Length == 0)
            {
                // Any single non-blank field among the twenty-four raises the error. Example: a
                // blank project number with only field 7 filled is flagged, while an occurrence
                // with every field blank is not applicable.
                if (projectField1.ValidateValue.Length > 0 || projectField2.ValidateValue.Length > 0 || projectField3.ValidateValue.Length > 0 || projectField4.ValidateValue.Length > 0 || projectField5.ValidateValue.Length > 0 || projectField6.ValidateValue.Length > 0 || projectField7.ValidateValue.Length > 0 || projectField8.ValidateValue.Length > 0 || projectField9.ValidateValue.Length > 0 || projectField10.ValidateValue.Length > 0 || projectField11.ValidateValue.Length > 0 || projectField12.ValidateValue.Length > 0 || projectField13.ValidateValue.Length > 0 || projectField14.ValidateValue.Length > 0 || projectField15.ValidateValue.Length > 0 || projectField16.ValidateValue.Length > 0 || projectField17.ValidateValue.Length > 0 || projectField18.ValidateValue.Length > 0 || projectField19.ValidateValue.Length > 0 || projectField20.ValidateValue.Length > 0 || projectField21.ValidateValue.Length > 0 || projectField22.ValidateValue.Length > 0 || projectField23.ValidateValue.Length > 0 || projectField24.ValidateValue.Length > 0)
                {
                    messages.Create("16 99 06", projectNumber, projectField1, projectField2, projectField3, projectField4, projectField5, projectField6, projectField7, projectField8, projectField9, projectField10, projectField11, projectField12, projectField13, projectField14, projectField15, projectField16, projectField17, projectField18, projectField19, projectField20, projectField21, projectField22, projectField23, projectField24);
                    return true;
                }
            }
            messages.AddNotApplicableMessageKey("16 99 06");
            return false;
        }
        public override void BloodArea_17_00_51(IMessages messages, string institutionType, IFieldEdit transfusionIndicator, IFieldEdit redBloodCell, IFieldEdit platelets, IFieldEdit plasma, IFieldEdit albumin, IFieldEdit otherBlood, IFieldEdit autoTransfusion, IFieldEdit institutionNumber, IFieldEdit admitCategory)
        {
            // Both first-digit flags come from Left(1) of the institution number. institutionType
            // is a plain string and only exactly 1 counts as a hospital. admitCategory is
            // uppercased, so s and r count the same as S and R.
            bool isFirstDigit_4_or_9 = (institutionNumber.Left(1) == "4" || institutionNumber.Left(1) == "9");
            bool isFirstDigit_3_or_6 = (institutionNumber.Left(1) == "3" || institutionNumber.Left(1) == "6");
            bool isHospital = (institutionType == "1");
            bool notSurgicalOrRadiation = (admitCategory.ValidateValue.ToUpper() != "S" && admitCategory.ValidateValue.ToUpper() != "R");

            // A first digit of 3 or 6 is already neither 4 nor 9, so the institution part passes
            // exactly when the first digit is not 4 or 9. All three conditions must hold before
            // the transfusion fields are looked at.
            if ((!isFirstDigit_4_or_9 || isFirstDigit_3_or_6) && isHospital && notSurgicalOrRadiation)
            {
                // The error needs all seven transfusion fields blank, so one filled field, even an
                // indicator of N, satisfies the rule. Example: type 1, an institution starting 5,
                // admit category M and all seven blank raises 17 00 51, while the same record with
                // admit category s is not applicable.
                if (transfusionIndicator.ValidateValue.Length == 0 && redBloodCell.ValidateValue.Length == 0 && platelets.ValidateValue.Length == 0 &&
                    plasma.ValidateValue.Length == 0 && albumin.ValidateValue.Length == 0 && otherBlood.ValidateValue.Length == 0 &&
                    autoTransfusion.ValidateValue.Length == 0)
                {
                    messages.Create("17 00 51", transfusionIndicator, redBloodCell, platelets, plasma, albumin, otherBlood, autoTransfusion, institutionNumber, admitCategory);
                    return;
                }
            }
            messages.AddNotApplicableMessageKey("17 00 51");
        }
        public override void TransfusionIndicator_17_01_05_A(IMessages messages, IFieldEdit transfusionIndicator, IFieldEdit redBloodCell, IFieldEdit platelets, IFieldEdit plasma, IFieldEdit albumin, IFieldEdit otherBlood, IFieldEdit cryoprecipitatePlasma, IFieldEdit cryosupernatantPlasma, IFieldEdit iVIG_SCIG, IFieldEdit pCC, IFieldEdit fEIBA, IFieldEdit antithrombinIII, IFieldEdit fibrinogen, IFieldEdit c1Inhibitor, IFieldEdit proteinC_OtherFactors, IFieldEdit institutionNumber)
        {
            // The check runs only for institutions whose number does not start with 4 or 9; for
            // those that do, it is not applicable.
            if (institutionNumber.Left(1) != "4" && institutionNumber.Left(1) != "9")
            {
                // Example: red blood cell = Y with indicator n, which uppercases to N, raises 17
                // 01 05A. A blank indicator never matches N, so it does not raise this rule.
                if ((redBloodCell.ValidateValue.Length > 0 || platelets.ValidateValue.Length > 0 || plasma.ValidateValue.Length > 0 || albumin.ValidateValue.Length > 0 || otherBlood.ValidateValue.Length > 0)
                    && transfusionIndicator.ValidateValue.ToUpper() == "N")
                {
                    messages.Create("17 01 05A", transfusionIndicator, redBloodCell, platelets, plasma, albumin, otherBlood, institutionNumber);
                    return;
                }
            }
            messages.AddNotApplicableMessageKey("17 01 05A");
        }

        public override void TransfusionIndicator_17_01_05_B(IMessages messages, IFieldEdit transfusionIndicator, IFieldEdit redBloodCell, IFieldEdit platelets, IFieldEdit plasma, IFieldEdit albumin, IFieldEdit otherBlood, IFieldEdit institutionNumber)
        {
            // This mirrors 17 01 05A: the indicator is Y in either case, yet all five product
            // fields are blank. Between them, the two rules require a Y indicator to have at least
            // one product and an N indicator to have none. A blank indicator is tested by neither
            // rule.
            if (institutionNumber.Left(1) != "4" && institutionNumber.Left(1) != "9" && (redBloodCell.ValidateValue.Length == 0 && platelets.ValidateValue.Length == 0 && plasma.ValidateValue.Length == 0 && albumin.ValidateValue.Length == 0 && otherBlood.ValidateValue.Length == 0) && transfusionIndicator.ValidateValue.ToUpper() == "Y")
            {
                messages.Create("17 01 05B", transfusionIndicator, redBloodCell, platelets, plasma, albumin, otherBlood, institutionNumber);
                return;
            }
            messages.AddNotApplicableMessageKey("17 01 05B");
        }

        public override void TransfusionIndicator_17_01_05_C(IMessages messages, IFieldEdit transfusionIndicator)
        {
            // Blank is allowed. The comparison is case-sensitive, so a lowercase y or n raises 17
            // 01 05C, even though 17 01 05A and B uppercase the indicator before comparing.
            if (transfusionIndicator.ValidateValue.Length > 0)
            {
                if (transfusionIndicator.ValidateValue != "Y" && transfusionIndicator.ValidateValue != "N")
                {
                    messages.Create("17 01 05C", transfusionIndicator);
                    return;
                }
            }
            messages.AddNotApplicableMessageKey("17 01 05C");
        }

        public override void RedBloodCells_17_02_05(IMessages messages, IFieldEdit redBloodCells)
        {
            // Each product flag may be blank or exactly Y; N, a lowercase y or any other value
            // raises the error. The same pattern repeats for platelets, plasma, albumin and other
            // blood below, each under its own key.
            if (redBloodCells.ValidateValue.Length > 0)
            {
                if (redBloodCells.ValidateValue != "Y")
                {
                    messages.Create("17 02 05", redBloodCells);
                    return;
                }
            }
            messages.AddNotApplicableMessageKey("17 02 05");
        }

        public override void Platelets_17_03_05(IMessages messages, IFieldEdit platelets)
        {
            if (platelets.ValidateValue.Length > 0)
            {
                // The same blank-or-Y rule as red blood cells, so a lowercase y is also rejected
                // here.
                if (platelets.ValidateValue != "Y")
                {
                    messages.Create("17 03 05", platelets);
                    return;
                }
            }
            messages.AddNotApplicableMessageKey("17 03 05");
        }

        public override void Plasma_17_04_05(IMessages messages, IFieldEdit plasma)
        {
            if (plasma.ValidateValue.Length > 0)
            {
                // A plasma value of N is an error here, not a valid answer, because only Y or
                // blank passes.
                if (plasma.ValidateValue != "Y")
                {
                    messages.Create("17 04 05", plasma);
                    return;
                }
            }
            messages.AddNotApplicableMessageKey("17 04 05");
        }

        public override void Albumin_17_05_05(IMessages messages, IFieldEdit albumin)
        {
            if (albumin.ValidateValue.Length > 0)
            {
                // The albumin flag follows the same exact, case-sensitive Y test.
                if (albumin.ValidateValue != "Y")
                {
                    messages.Create("17 05 05", albumin);
                    return;
                }
            }
            messages.AddNotApplicableMessageKey("17 05 05");
        }

        public override void OtherBlood_17_06_05(IMessages messages, IFieldEdit otherBlood)
        {
            if (otherBlood.ValidateValue.Length > 0)
            {
                // The other-blood flag follows the same test, so any value except Y or blank
                // raises 17 06 05.
                if (otherBlood.ValidateValue != "Y")
                {
                    messages.Create("17 06 05", otherBlood);
                    return;
                }
            }
            messages.AddNotApplicableMessageKey("17 06 05");
        }

        public override void AutoTransfusion_17_07_05_A(IMessages messages, IFieldEdit autoTransfusion, IFieldEdit transfusionIndicator, IFieldEdit institutionNumber)
        {
            // Outside institutions starting 4 or 9, a Y indicator in either case requires
            // autoTransfusion to be exactly Y or N, so a blank or lowercase value raises 17 07
            // 05A.
            if (institutionNumber.Left(1) != "4" && institutionNumber.Left(1) != "9")
            {
                if ((transfusionIndicator.ValidateValue.ToUpper() == "Y") && (autoTransfusion.ValidateValue != "Y" && autoTransfusion.ValidateValue != "N"))
                {
                    messages.Create("17 07 05A", autoTransfusion, transfusionIndicator, institutionNumber);
                    return;
                }
            }
            messages.AddNotApplicableMessageKey("17 07 05A");
        }  

        public override void AutoTransfusion_17_07_05_B(IMessages messages, IFieldEdit autoTransfusion, IFieldEdit transfusionIndicator)
        {
            // When the indicator is blank or N in either case, autoTransfusion must be blank. An
            // indicator holding any other value, such as X, is caught by neither this rule nor 17
            // 07 05A. Unlike 17 07 05A, this rule has no institution test, so it also applies to
            // institutions starting 4 or 9.
            if (transfusionIndicator.ValidateValue.Length == 0 || transfusionIndicator.ValidateValue.ToUpper() == "N")
            {
                if (autoTransfusion.ValidateValue.Length > 0)
                {
                    messages.Create("17 07 05B", autoTransfusion, transfusionIndicator);
                    return;
                }
            }
            messages.AddNotApplicableMessageKey("17 07 05B");
        }

        public override void PreviousTermDeliveries_18_01_10_A(IMessages messages, string reproductiveCareLevel, IFieldEdit previousTermDeliveries)
        {
            // reproductiveCareLevel is a plain string compared exactly with 0. At that level the
            // field must be blank, and at any other level, including blank, the rule is not
            // applicable. The methods below apply the same test to other reproductive fields, each
            // under its own key.
            if (reproductiveCareLevel == "0" && previousTermDeliveries.ValidateValue.Length > 0)
            {
                messages.Create("18 01 10A", previousTermDeliveries);
                return;
            }
            messages.AddNotApplicableMessageKey("18 01 10A");
        }

        public override void PreviousPreTermDeliveries_18_02_10_A(IMessages messages, string reproductiveCareLevel, IFieldEdit previousPreTermDeliveries)
        {
            // Same level-0 rule: any non-blank value, even 0, counts as filled and raises the
            // error.
            if (reproductiveCareLevel == "0" && previousPreTermDeliveries.ValidateValue.Length > 0)
            {
                messages.Create("18 02 10A", previousPreTermDeliveries);
                return;
            }
            messages.AddNotApplicableMessageKey("18 02 10A");
        }

        public override void PreviousSpontaneousAbortions_18_03_10_A(IMessages messages, string reproductiveCareLevel, IFieldEdit previousSpontaneousAbortions)
        {
            // Only the exact level string 0 triggers the check, so a level of 00 or a padded value
            // does not.
            if (reproductiveCareLevel == "0" && previousSpontaneousAbortions.ValidateValue.Length > 0)
            {
                messages.Create("18 03 10A", previousSpontaneousAbortions);
                return;
            }
            messages.AddNotApplicableMessageKey("18 03 10A");
        }

        public override void PreviousTherapeuticAbortions_18_04_10_A(IMessages messages, string reproductiveCareLevel, IFieldEdit previousTherapeuticAbortions)
        {
            // Any content in the field raises 18 04 10A at level 0; the content itself is not
            // validated here.
            if (reproductiveCareLevel == "0" && previousTherapeuticAbortions.ValidateValue.Length > 0)
            {
                messages.Create("18 04 10A", previousTherapeuticAbortions);
                return;
            }
            messages.AddNotApplicableMessageKey("18 04 10A");
        }

        public override void PreviousLiveBirths_18_05_10_A(IMessages messages, string reproductiveCareLevel, IFieldEdit previousLiveBirths)
        {
            // Level 0 with any recorded live-birth value raises the error, and otherwise the key
            // is marked not applicable.
            if (reproductiveCareLevel == "0" && previousLiveBirths.ValidateValue.Length > 0)
            {
                messages.Create("18 05 10A", previousLiveBirths);
                return;
            }
            messages.AddNotApplicableMessageKey("18 05 10A");
        }

        public override void GestationalAge_18_06_10_A(IMessages messages, string reproductiveCareLevel, IFieldEdit gestationalAge, List<IFieldEdit> diagnosisCodes)
        {
            // Only gestationalAge is tested. Any value, even 0, counts as filled at level 0.
            if (reproductiveCareLevel == "0" && gestationalAge.ValidateValue.Length > 0)
            {
                messages.Create("18 06 10A", gestationalAge);
                return;
            }
            messages.AddNotApplicableMessageKey("18 06 10A");
        }

        public override void DeliveryTime_18_07_10_A(IMessages messages, string reproductiveCareLevel, IFieldEdit deliveryTime)
        {
            // A delivery time with any content, including zeros, counts as filled at level 0.
            if (reproductiveCareLevel == "0" && deliveryTime.ValidateValue.Length > 0)
            {
                messages.Create("18 07 10A", deliveryTime);
                return;
            }
            messages.AddNotApplicableMessageKey("18 07 10A");
        }

        public override void DateOfMenses_18_08_10_A(IMessages messages, string reproductiveCareLevel, IFieldEdit dateOfMenses)
        {
            // The date is not parsed or checked for form here; any non-blank value raises the
            // error at level 0.
            if (reproductiveCareLevel == "0" && dateOfMenses.ValidateValue.Length > 0)
            {
                messages.Create("18 08 10A", dateOfMenses);
                return;
            }
            messages.AddNotApplicableMessageKey("18 08 10A");
        }

        public override void Breastfeeding_18_09_10_A(IMessages messages, string reproductiveCareLevel, IFieldEdit breastfeeding)
        {
            // Like the other level-0 rules, this returns right after Create, so a raised 18 09 10A
            // is never also marked not applicable.
            if (reproductiveCareLevel == "0" && breastfeeding.ValidateValue.Length > 0)
            {
                messages.Create("18 09 10A", breastfeeding);
                return;
            }
            messages.AddNotApplicableMessageKey("18 09 10A");
        }

    }
}
