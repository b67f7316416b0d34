/*
 * Applies the 2018 edit rules for mental health legal status and restraint fields and for numbered
 * project data fields, overriding the DAD_EditMethods2016 versions. Each public rule method either
 * checks its field directly or forwards to a private helper, passing a message key that often
 * carries an occurrence suffix. The mental health checks and the 16 04 04, 16 12 05B and 16 13 04
 * checks each end in one of two calls: messages.Create under the rule's key, or
 * messages.AddNotApplicableMessageKey with it. The mental health rules apply only when
 * institutionType is "1" or "5", and most also need at least one patient service for which
 * CheckPatientServices_64_65 returns true. The project rules take the fields of one occurrence by
 * a 1-based occurrence number, or with zero walk every occurrence and stop at the first that
 * reports.
 */
using System;
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.Utils.Logging;

namespace LORLANIX.EditsRules;

public partial class DAD_EditMethods2018 : DAD_EditMethods2016
{

    /// <summary>
    /// Creates 15 15 05A only when five things hold: the arrival legal status is filled in, the
    /// institution type is "1" or "5", some patient service passes CheckPatientServices_64_65, the
    /// entry code is "E", and the parsed status lies outside 10 to 99. Every other path falls
    /// through to the not-applicable call. Example: with entry code "E", a status that parses to 5
    /// is below 10, so the message is created.
    /// </summary>
    public override void MentalHealthLegalStatusUponArrivalToEd_15_15_05a(IMessages messages, string institutionType, List<IFieldEdit> patientServices, IFieldEdit entryCode, IFieldEdit mentalHealthLegalStatusUponArrivalToED)
    {
        // An empty value skips every other test and goes straight to the not-applicable key.
        if (mentalHealthLegalStatusUponArrivalToED.ValidateValue.Length > 0)
        {
            if (institutionType == "1" || institutionType == "5")
            {
                var check = false;
                // Stops at the first service that passes, since one match is enough to turn on the
                // range test.
                foreach (var patientService in patientServices)
                {
                    if (CheckPatientServices_64_65(patientService))
                    {
                        check = true;
                        break;
                    }
                }
                // The entry code must be exactly "E"; with any other code the field is treated as
                // not applicable.
                if (check && entryCode.ValidateValue == "E" &&
                    mentalHealthLegalStatusUponArrivalToED.ValidateValue.Length > 0)
                {
                    // The bounds are inclusive on the accepted side: 10 and 99 pass, while 9 and
                    // 100 create the message.
                    if (cCommonMethods.ParseInteger(mentalHealthLegalStatusUponArrivalToED.ValidateValue) < 10 || cCommonMethods.ParseInteger(mentalHealthLegalStatusUponArrivalToED.ValidateValue) > 99)
                    {
                        // Returning here keeps the not-applicable call below from also running for
                        // this key.
                        messages.Create("15 15 05A", mentalHealthLegalStatusUponArrivalToED);
                        return;
                    }
                }

            }
        }
        messages.AddNotApplicableMessageKey("15 15 05A");
    }

    /// <summary>
    /// This rule has no empty-value guard and no entry code test, unlike 15 15 05A. With a
    /// qualifying institution type and patient service, the value is range-checked whatever it
    /// holds.
    /// </summary>
    public override void MentalHealthLegalStatusAtAdmission_15_16_05(IMessages messages, string institutionType, List<IFieldEdit> patientServices, IFieldEdit mentalHealthLegalStatusAtAdmission)
    {
        var check = false;
        if (institutionType == "1" || institutionType == "5")
        {
            foreach (var patientService in patientServices)
            {
                if (CheckPatientServices_64_65(patientService))
                {
                    check = true;
                    break;
                }
            }
            if (check)
            {
                // A value outside 10 to 99 inclusive creates 15 16 05 and returns; a value that
                // parses to 10 or 99 is accepted.
                if (cCommonMethods.ParseInteger(mentalHealthLegalStatusAtAdmission.ValidateValue) < 10 || cCommonMethods.ParseInteger(mentalHealthLegalStatusAtAdmission.ValidateValue) > 99)
                {
                    messages.Create("15 16 05", mentalHealthLegalStatusAtAdmission);
                    return;
                }
            }
        }
        // Reached when the institution type or patient services do not qualify, or when the value
        // lies within 10 to 99.
        messages.AddNotApplicableMessageKey("15 16 05");
    }

    /// <summary>
    /// The four restraint-type overrides differ only in the field passed and the suffix 01 to 04 on
    /// the message key, so each occurrence is reported under its own key.
    /// </summary>
    public override void MentalHealthTypeOfRestraint01_15_17_05(IMessages messages, string institutionType, List<IFieldEdit> patientServices, IFieldEdit mHRestraintType01)
    {
        CheckMentalHealthTypeOfRestraint_15_17_05(messages, institutionType, patientServices, mHRestraintType01, "15 17 05 01");
    }

    public override void MentalHealthTypeOfRestraint02_15_17_05(IMessages messages, string institutionType, List<IFieldEdit> patientServices, IFieldEdit mHRestraintType02)
    {
        CheckMentalHealthTypeOfRestraint_15_17_05(messages, institutionType, patientServices, mHRestraintType02, "15 17 05 02");
    }

    public override void MentalHealthTypeOfRestraint03_15_17_05(IMessages messages, string institutionType, List<IFieldEdit> patientServices, IFieldEdit mHRestraintType03)
    {
        CheckMentalHealthTypeOfRestraint_15_17_05(messages, institutionType, patientServices, mHRestraintType03, "15 17 05 03");
    }

    public override void MentalHealthTypeOfRestraint04_15_17_05(IMessages messages, string institutionType, List<IFieldEdit> patientServices, IFieldEdit mHRestraintType04)
    {
        CheckMentalHealthTypeOfRestraint_15_17_05(messages, institutionType, patientServices, mHRestraintType04, "15 17 05 04");
    }

    /// <summary>
    /// Accepts only the five codes M, C, P, S and N. Blank values, and institutions other than "1"
    /// or "5", are not applicable. The value is only tested when some patient service passes
    /// CheckPatientServices_64_65.
    /// </summary>
    private void CheckMentalHealthTypeOfRestraint_15_17_05(IMessages messages, string institutionType, List<IFieldEdit> patientServices, IFieldEdit mHRestraintType, string msgKey)
    {
        if (mHRestraintType.ValidateValue.Length > 0)
        {
            if (institutionType == "1" || institutionType == "5")
            {
                var check = false;
                foreach (var patientService in patientServices)
                {
                    if (CheckPatientServices_64_65(patientService))
                    {
                        check = true;
                        break;
                    }
                }
                // Contains uses the default ordinal string comparison, so lower case such as "m",
                // or a code with surrounding spaces, fails the lookup.
                var validateValues = new HashSet<string> { "M", "C", "P", "S", "N" };

                // Both conditions are needed: a code outside the set is ignored when no patient
                // service qualifies.
                if (check && !validateValues.Contains(mHRestraintType.ValidateValue))
                {
                    messages.Create(msgKey, mHRestraintType);
                    return;
                }
            }
        }
        messages.AddNotApplicableMessageKey(msgKey);
    }

    /// <summary>
    /// Each override passes the current restraint type and frequency together with the fields given
    /// as previousRestraintType and previousRestraintFrequencyUse. The message key ends in the
    /// current occurrence suffix.
    /// </summary>
    public override void MentalHealthTypeOfRestraint02_15_17_16(IMessages messages, string institutionType, IFieldEdit mhRestraintType, IFieldEdit mhFrequencyOfRestraint, IFieldEdit previousRestraintType, IFieldEdit previousRestraintFrequencyUse)
    {
        CheckMentalHealthTypeOfRestraint_15_17_16(messages, institutionType, mhRestraintType, mhFrequencyOfRestraint, previousRestraintType, previousRestraintFrequencyUse, "15 17 16 02");
    }

    public override void MentalHealthTypeOfRestraint03_15_17_16(IMessages messages, string institutionType, IFieldEdit mhRestraintType, IFieldEdit mhFrequencyOfRestraint, IFieldEdit previousRestraintType, IFieldEdit previousRestraintFrequencyUse)
    {
        CheckMentalHealthTypeOfRestraint_15_17_16(messages, institutionType, mhRestraintType, mhFrequencyOfRestraint, previousRestraintType, previousRestraintFrequencyUse, "15 17 16 03");
    }

    public override void MentalHealthTypeOfRestraint04_15_17_16(IMessages messages, string institutionType, IFieldEdit mhRestraintType, IFieldEdit mhFrequencyOfRestraint, IFieldEdit previousRestraintType, IFieldEdit previousRestraintFrequencyUse)
    {
        CheckMentalHealthTypeOfRestraint_15_17_16(messages, institutionType, mhRestraintType, mhFrequencyOfRestraint, previousRestraintType, previousRestraintFrequencyUse, "15 17 16 04");
    }

    /// <summary>
    /// Flags a restraint entry whose preceding pair is wholly empty, meaning both previous fields
    /// are blank while the current type or frequency holds anything. Example: previous type "" and
    /// previous frequency "" with current type "M" creates 15 17 16 under the given field key. If
    /// the previous type were "C", the rule would be not applicable. No patient service test is
    /// made here.
    /// </summary>
    private void CheckMentalHealthTypeOfRestraint_15_17_16(IMessages messages, string institutionType, IFieldEdit mhRestraintType, IFieldEdit mhFrequencyOfRestraint, IFieldEdit previousRestraintType, IFieldEdit previousRestraintFrequencyUse, string msgFieldKey)
    {
        if (institutionType == "1" || institutionType == "5")
        {
            if (previousRestraintType.ValidateValue.Length == 0 && previousRestraintFrequencyUse.ValidateValue.Length == 0)
            {
                if (mhRestraintType.ValidateValue.Length > 0 || mhFrequencyOfRestraint.ValidateValue.Length > 0)
                {
                    // This Create call takes the rule key and the per-occurrence field key
                    // separately, then an empty string and zero, then all four fields involved.
                    messages.Create("15 17 16", msgFieldKey, "", 0, mhRestraintType, mhFrequencyOfRestraint, previousRestraintType, previousRestraintFrequencyUse);
                    return;
                }
            }
        }
        messages.AddNotApplicableMessageKey(msgFieldKey);
    }


    /// <summary>
    /// All four overrides share one helper, which builds the per-occurrence key from the field's
    /// FieldKey rather than receiving it.
    /// </summary>
    public override void MentalHealthFrequencyOfRestraintUse01_15_18_05_A(IMessages messages, string institutionType, List<IFieldEdit> patientServices, IFieldEdit mhFrequencyOfRestraint01)
    {
        CheckMentalHealthFrequencyOfRestraintUse_15_18_05_A(messages, institutionType, patientServices, mhFrequencyOfRestraint01);
    }

    public override void MentalHealthFrequencyOfRestraintUse02_15_18_05_A(IMessages messages, string institutionType, List<IFieldEdit> patientServices, IFieldEdit mhFrequencyOfRestraint02)
    {
        CheckMentalHealthFrequencyOfRestraintUse_15_18_05_A(messages, institutionType, patientServices, mhFrequencyOfRestraint02);
    }

    public override void MentalHealthFrequencyOfRestraintUse03_15_18_05_A(IMessages messages, string institutionType, List<IFieldEdit> patientServices, IFieldEdit mhFrequencyOfRestraint03)
    {
        CheckMentalHealthFrequencyOfRestraintUse_15_18_05_A(messages, institutionType, patientServices, mhFrequencyOfRestraint03);
    }

    public override void MentalHealthFrequencyOfRestraintUse04_15_18_05_A(IMessages messages, string institutionType, List<IFieldEdit> patientServices, IFieldEdit mhFrequencyOfRestraint04)
    {
        CheckMentalHealthFrequencyOfRestraintUse_15_18_05_A(messages, institutionType, patientServices, mhFrequencyOfRestraint04);
    }

    private void CheckMentalHealthFrequencyOfRestraintUse_15_18_05_A(IMessages messages, string institutionType, List<IFieldEdit> patientServices, IFieldEdit mhFrequencyOfRestraint)
    {
        // The field's FieldKey is appended to the rule key with no separator, so each occurrence
        // reports under its own key as long as the FieldKey values differ.
        var msgFieldKey = ("15 18 05A" + mhFrequencyOfRestraint.FieldKey);
        var validateValues = new List<string> { "C", "D", "I", "U", "N" };
        // Counts every qualifying patient service instead of stopping at the first; only whether
        // the count reaches 1 matters below.
        var check = 0;
        // For other institution types the count stays 0, which rules out the message and leads to
        // the not-applicable branch.
        if (institutionType == "1" || institutionType == "5")
        {
            foreach (var patientService in patientServices)
            {
                if (CheckPatientServices_64_65(patientService))
                {
                    check += 1;
                }
            }
        }
        // Fires only for a non-blank frequency outside C, D, I, U and N; blank frequencies are not
        // applicable here.
        if (mhFrequencyOfRestraint.ValidateValue.Length > 0 && check >= 1 && !validateValues.Contains(mhFrequencyOfRestraint.ValidateValue))
        {
            // Create receives the plain rule key and the built field key separately, while the
            // not-applicable call below uses only the built key.
            messages.Create("15 18 05A", msgFieldKey, "", 0, mhFrequencyOfRestraint);

        }
        else
        {
            messages.AddNotApplicableMessageKey(msgFieldKey);
        }
    }

    /// <summary>
    /// These overrides compare each occurrence's restraint type with the frequency of the same
    /// occurrence, under keys 15 18 05B 01 to 04.
    /// </summary>
    public override void MentalHealthFrequencyOfRestraintUse01_15_18_05_B(IMessages messages, string institutionType, List<IFieldEdit> patientServices, IFieldEdit mhRestraintType01, IFieldEdit mhFrequencyOfRestraint01)
    {
        CheckMentalHealthFrequencyOfRestraintUse_15_18_05_B(messages, institutionType, patientServices, mhRestraintType01, mhFrequencyOfRestraint01, "15 18 05B 01");
    }

    public override void MentalHealthFrequencyOfRestraintUse02_15_18_05_B(IMessages messages, string institutionType, List<IFieldEdit> patientServices, IFieldEdit mhRestraintType02, IFieldEdit mhFrequencyOfRestraint02)
    {
        CheckMentalHealthFrequencyOfRestraintUse_15_18_05_B(messages, institutionType, patientServices, mhRestraintType02, mhFrequencyOfRestraint02, "15 18 05B 02");
    }

    public override void MentalHealthFrequencyOfRestraintUse03_15_18_05_B(IMessages messages, string institutionType, List<IFieldEdit> patientServices, IFieldEdit mhRestraintType03, IFieldEdit mhFrequencyOfRestraint03)
    {
        CheckMentalHealthFrequencyOfRestraintUse_15_18_05_B(messages, institutionType, patientServices, mhRestraintType03, mhFrequencyOfRestraint03, "15 18 05B 03");
    }

    public override void MentalHealthFrequencyOfRestraintUse04_15_18_05_B(IMessages messages, string institutionType, List<IFieldEdit> patientServices, IFieldEdit mhRestraintType04, IFieldEdit mhFrequencyOfRestraint04)
    {
        CheckMentalHealthFrequencyOfRestraintUse_15_18_05_B(messages, institutionType, patientServices, mhRestraintType04, mhFrequencyOfRestraint04, "15 18 05B 04");
    }

    /// <summary>
    /// Requires a restraint type of "N" to be matched by a frequency of "N". Example: type "N" with
    /// frequency "C", or with a blank frequency, creates 15 18 05B. Type "N" with frequency "N", or
    /// any type other than "N", is not applicable. The gate on institution type and patient
    /// services matches the other restraint rules.
    /// </summary>
    private void CheckMentalHealthFrequencyOfRestraintUse_15_18_05_B(IMessages messages, string institutionType, List<IFieldEdit> patientServices, IFieldEdit mhRestraintType, IFieldEdit mhFrequencyOfRestraint, string msgKey)
    {
        var validateValues = new HashSet<string>();
        validateValues.Add("C");
        validateValues.Add("D");
        validateValues.Add("I");
        validateValues.Add("U");
        validateValues.Add("N");
        if (institutionType == "1" || institutionType == "5")
        {
            var check = false;
            foreach (var patientService in patientServices)
            {
                if (CheckPatientServices_64_65(patientService))
                {
                    check = true;
                    break;
                }
            }
            // The restraint type is already known to be "N" when the second comparison runs, so
            // comparing the frequency to it is the same as comparing it to "N".
            if (check && mhRestraintType.ValidateValue == "N" && mhFrequencyOfRestraint.ValidateValue != mhRestraintType.ValidateValue)
            {
                messages.Create("15 18 05B", msgKey, "", 0, mhRestraintType, mhFrequencyOfRestraint);
                return;
            }
        }
        messages.AddNotApplicableMessageKey(msgKey);
    }


    /// <summary>
    /// Each override reports under 15 18 16 with the occurrence suffix it passes to the helper.
    /// </summary>
    public override void MentalHealthFrequencyOfRestraintUse01_15_18_16(IMessages messages, string institutionType, IFieldEdit mhRestraintType01, IFieldEdit mhFrequencyOfRestraint01)
    {
        CheckMentalHealthFrequencyOfRestraintUse_15_18_16(messages, institutionType, mhRestraintType01, mhFrequencyOfRestraint01, "15 18 16 01");
    }

    public override void MentalHealthFrequencyOfRestraintUse02_15_18_16(IMessages messages, string institutionType, IFieldEdit mhRestraintType02, IFieldEdit mhFrequencyOfRestraint02)
    {
        CheckMentalHealthFrequencyOfRestraintUse_15_18_16(messages, institutionType, mhRestraintType02, mhFrequencyOfRestraint02, "15 18 16 02");
    }

    public override void MentalHealthFrequencyOfRestraintUse03_15_18_16(IMessages messages, string institutionType, IFieldEdit mhRestraintType03, IFieldEdit mhFrequencyOfRestraint03)
    {
        CheckMentalHealthFrequencyOfRestraintUse_15_18_16(messages, institutionType, mhRestraintType03, mhFrequencyOfRestraint03, "15 18 16 03");
    }

    public override void MentalHealthFrequencyOfRestraintUse04_15_18_16(IMessages messages, string institutionType, IFieldEdit mhRestraintType04, IFieldEdit mhFrequencyOfRestraint04)
    {
        CheckMentalHealthFrequencyOfRestraintUse_15_18_16(messages, institutionType, mhRestraintType04, mhFrequencyOfRestraint04, "15 18 16 04");
    }

    /// <summary>
    /// Flags a frequency given without a restraint type in the same occurrence, meaning the type is
    /// blank and the frequency is not. A type with no frequency, or both blank, is not applicable.
    /// Only the institution type gates this rule.
    /// </summary>
    private void CheckMentalHealthFrequencyOfRestraintUse_15_18_16(IMessages messages, string institutionType, IFieldEdit mhRestraintType, IFieldEdit mhFrequencyOfRestraint, string msgFieldKey)
    {
        if (institutionType == "1" || institutionType == "5")
        {
            if (mhRestraintType.ValidateValue.Length == 0 && mhFrequencyOfRestraint.ValidateValue.Length > 0)
            {
                messages.Create("15 18 16", msgFieldKey, "", 0, mhRestraintType, mhFrequencyOfRestraint);
                return;
            }
        }
        messages.AddNotApplicableMessageKey(msgFieldKey);
    }


    /// <summary>
    /// Runs the 16 04 04 check for one occurrence or for all of them. A positive occurrenceNumber
    /// is 1-based, so 3 reads index 2 of every list, and each list must hold at least that many
    /// items. Zero scans all entries, and a negative number makes no call at all.
    /// </summary>
    public override void ProjectFields_16_04_04(IMessages messages, int occurrenceNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectField3s, List<IFieldEdit> projectField4s, List<IFieldEdit> projectField5s, List<IFieldEdit> projectField6s, List<IFieldEdit> projectField7s, List<IFieldEdit> projectField8s, List<IFieldEdit> projectField9s, List<IFieldEdit> projectField10s, List<IFieldEdit> projectField11s)
    {
        if (occurrenceNumber > 0)
        {
            CheckProjectFields_16_04_04(messages, projectNumbers[occurrenceNumber - 1], projectField3s[occurrenceNumber-1], projectField4s[occurrenceNumber-1], projectField5s[occurrenceNumber-1], projectField6s[occurrenceNumber-1], projectField7s[occurrenceNumber-1], projectField8s[occurrenceNumber-1], projectField9s[occurrenceNumber-1], projectField10s[occurrenceNumber-1], projectField11s[occurrenceNumber-1]);
            return;
        }
        if (occurrenceNumber == 0)
        {
            // Sibling fields are chosen by each project number's own OccurrenceNumber, not by its
            // position in projectNumbers.
            foreach (var item in projectNumbers)
            {
                // The loop stops at the first occurrence that creates a message. Each occurrence
                // checked before it has already added the not-applicable key, and later
                // occurrences are not checked.
                if (CheckProjectFields_16_04_04(messages, item, projectField3s[item.OccurrenceNumber-1], projectField4s[item.OccurrenceNumber-1], projectField5s[item.OccurrenceNumber-1], projectField6s[item.OccurrenceNumber-1], projectField7s[item.OccurrenceNumber-1], projectField8s[item.OccurrenceNumber-1], projectField9s[item.OccurrenceNumber-1], projectField10s[item.OccurrenceNumber-1], projectField11s[item.OccurrenceNumber-1]))
                {
                    return;
                }
            }
        }
    }

    /// <summary>
    /// Returns true when it created the message, which lets the scanning caller stop early.
    /// </summary>
    private bool CheckProjectFields_16_04_04(IMessages messages, IFieldEdit projectNumber, IFieldEdit projectField3, IFieldEdit projectField4, IFieldEdit projectField5, IFieldEdit projectField6, IFieldEdit projectField7, IFieldEdit projectField8, IFieldEdit projectField9, IFieldEdit projectField10, IFieldEdit projectField11)
    {
        // Fires for project 340 with field 3 equal to "Y" or "P" when fields 4 to 11, joined in
        // order, read exactly "99999999". Example: fields 4 to 11 each "9" join to "99999999" and
        // create the message. If field 7 were "8" instead, the joined text would differ and the
        // key would be not applicable.
        if (projectNumber.ValidateValue == "340" && (projectField3.ValidateValue == "Y" || projectField3.ValidateValue == "P") && (projectField4.ValidateValue + projectField5.ValidateValue + projectField6.ValidateValue + projectField7.ValidateValue + projectField8.ValidateValue + projectField9.ValidateValue + projectField10.ValidateValue + projectField11.ValidateValue == "99999999")){
            messages.Create("16 04 04", projectNumber, projectField3, projectField4, projectField5, projectField6, projectField7, projectField8, projectField9, projectField10, projectField11);
            return true;
        }
        // In a scan this runs for each non-matching occurrence, so the key can be added several
        // times before a match or the end of the list.
        messages.AddNotApplicableMessageKey("16 04 04");
        return false;
    }

    /// <summary>
    /// Uses the same single-occurrence or scan-all dispatch as 16 04 04, but the scan walks
    /// projectField12s and uses their OccurrenceNumber to find the matching project number.
    /// dischargeDisposition is one field shared by all occurrences.
    /// </summary>
    public override void ProjectField12_16_12_05_B(IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField12s, List<IFieldEdit> projectNumbers, IFieldEdit dischargeDisposition)
    {
        if (occurrenceNumber > 0)
        {
            CheckProjectField12_16_12_05_B(messages, projectField12s[occurrenceNumber-1], projectNumbers[occurrenceNumber-1], dischargeDisposition);
            return;
        }
        if (occurrenceNumber == 0)
        {
            foreach (var item in projectField12s)
            {
                if (CheckProjectField12_16_12_05_B(messages, item, projectNumbers[item.OccurrenceNumber - 1], dischargeDisposition))
                {
                    return;
                }
            }
        }
    }

    /// <summary>
    /// For project 340, a discharge disposition of 72, 73 or 74 requires field 12 to be "8", and
    /// any other field 12 value creates 16 12 05B_2018. Example: disposition "73" with field 12 "1"
    /// creates it, while disposition "70" never does.
    /// </summary>
    private bool CheckProjectField12_16_12_05_B(IMessages messages, IFieldEdit projectField12, IFieldEdit projectNumber, IFieldEdit dischargeDisposition)
    {
        var dischargeDispositions = new HashSet<string> { "72", "73", "74" };
        if (projectNumber.ValidateValue == "340" && dischargeDispositions.Contains(dischargeDisposition.ValidateValue) && projectField12.ValidateValue != "8")
        {
            messages.Create("16 12 05B_2018", projectNumber, projectField12, dischargeDisposition);
            return true;
        }
        messages.AddNotApplicableMessageKey("16 12 05B_2018");
        return false;
    }

    /// <summary>
    /// Uses the same dispatch as 16 04 04, over fields 13 to 20 and with no field 3 condition.
    /// </summary>
    public override void ProjectFields_16_13_04(IMessages messages, int occurrenceNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectField13s, List<IFieldEdit> projectField14s, List<IFieldEdit> projectField15s, List<IFieldEdit> projectField16s, List<IFieldEdit> projectField17s, List<IFieldEdit> projectField18s, List<IFieldEdit> projectField19s, List<IFieldEdit> projectField20s)
    {
        if (occurrenceNumber > 0)
        {
            CheckProjectFields_16_13_04(messages, projectNumbers[occurrenceNumber-1], projectField13s[occurrenceNumber-1], projectField14s[occurrenceNumber-1], projectField15s[occurrenceNumber-1], projectField16s[occurrenceNumber-1], projectField17s[occurrenceNumber-1], projectField18s[occurrenceNumber-1], projectField19s[occurrenceNumber-1], projectField20s[occurrenceNumber-1]);
            return;
        }
        if (occurrenceNumber == 0)
        {
            foreach (var projectNumber in projectNumbers)
            {
                if (CheckProjectFields_16_13_04(messages, projectNumber, projectField13s[projectNumber.OccurrenceNumber-1], projectField14s[projectNumber.OccurrenceNumber-1], projectField15s[projectNumber.OccurrenceNumber-1], projectField16s[projectNumber.OccurrenceNumber-1], projectField17s[projectNumber.OccurrenceNumber-1], projectField18s[projectNumber.OccurrenceNumber-1], projectField19s[projectNumber.OccurrenceNumber-1], projectField20s[projectNumber.OccurrenceNumber-1]))
                {
                    return;
                }
            }
        }
    }

    /// <summary>
    /// Fires for project 340 when fields 13 to 20, concatenated in order, equal "99999999". It
    /// returns true so that a scan stops.
    /// </summary>
    private bool CheckProjectFields_16_13_04(IMessages messages, IFieldEdit projectNumber, IFieldEdit projectField13, IFieldEdit projectField14, IFieldEdit projectField15, IFieldEdit projectField16, IFieldEdit projectField17, IFieldEdit projectField18, IFieldEdit projectField19, IFieldEdit projectField20)
    {
        if (projectNumber.ValidateValue == "340" && (projectField13.ValidateValue + projectField14.ValidateValue + projectField15.ValidateValue + projectField16.ValidateValue + projectField17.ValidateValue + projectField18.ValidateValue + projectField19.ValidateValue + projectField20.ValidateValue == "99999999"))
        {
            messages.Create("16 13 04", projectNumber, projectField13, projectField14, projectField15, projectField16, projectField17, projectField18, projectField19, projectField20);
            return true;
        }

        messages.AddNotApplicableMessageKey("16 13 04");
        return false;
    }

    public override void ProjectFields_16_13_05_A(IMessages messages, int occurrenceNumber, List<IFieldEdit> projectNumbers, IFieldEdit admissionDate, IFieldEdit admissionTime, List<IFieldEdit> projectField13s, List<IFieldEdit> projectField14s, List<IFieldEdit> projectField15s, List<IFieldEdit> projectField16s, List<IFieldEdit> projectField17s, List<IFieldEdit> projectField18s, List<IFieldEdit> projectField19s, List<IFieldEdit> projectField20s, List<IFieldEdit> projectField21s, List<IFieldEdit> projectField22s, List<IFieldEdit> projectField23s, List<IFieldEdit> projectField24s)
    {
    }

    public override void ProjectFields_16_13_05_B(IMessages messages, int occurrenceNumber, List<IFieldEdit> projectNumbers, IFieldEdit admissionDate, IFieldEdit admissionTime, List<IFieldEdit> projectField13s, List<IFieldEdit> projectField14s,
        List<IFieldEdit> projectField15s, List<IFieldEdit> projectField16s, List<IFieldEdit> projectField17s, List<IFieldEdit> projectField18s, List<IFieldEdit> projectField19s, List<IFieldEdit> projectField20s,
        List<IFieldEdit> projectField21s, List<IFieldEdit> projectField22s, List<IFieldEdit> projectField23s, List<IFieldEdit> projectField24s)
    {

    }

    /// <summary>
    /// Uses the same dispatch pattern for the 16 21 rule. Institution number and type are passed
    /// unchanged to CheckBC_ProjectField16_16_21 for every occurrence.
    /// </summary>
    public override void BC_ProjectField16_16_21(IMessages messages, int occurrenceNumber, IFieldEdit institutionNumber, string institutionType, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField16,
        List<IFieldEdit> projectDataField17, List<IFieldEdit> projectDataField18, List<IFieldEdit> projectDataField19, List<IFieldEdit> projectDataField20)
    {
        if (occurrenceNumber > 0)
        {
            CheckBC_ProjectField16_16_21(messages, institutionNumber, institutionType, projectNumbers[occurrenceNumber-1], projectDataField16[occurrenceNumber-1], projectDataField17[occurrenceNumber-1], projectDataField18[occurrenceNumber-1], projectDataField19[occurrenceNumber-1], projectDataField20[occurrenceNumber-1]);
            return;
        }
        if (occurrenceNumber == 0)
        {
            // Here the scan is driven by projectDataField16. Each item's OccurrenceNumber picks
            // the matching project number and fields 17 to 20, and a true result from the check
            // ends the scan.
            foreach (var item in projectDataField16)
            {
                if (CheckBC_ProjectField16_16_21(messages, institutionNumber, institutionType, projectNumbers[item.OccurrenceNumber-1], item, projectDataField17[item.OccurrenceNumber-1], projectDataField18[item.OccurrenceNumber-1], projectDataField19[item.OccurrenceNumber-1], projectDataField20[item.OccurrenceNumber-1]))
                {
                    return;
                }
            }
        }
    }
}
