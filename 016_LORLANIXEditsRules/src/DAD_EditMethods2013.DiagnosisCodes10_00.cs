/*
 * Runs a family of cross-code edits over one record's diagnosis codes, each raising a message
 * keyed "10 00 NN" when one code appears together with, or without, certain other codes. Most
 * public overrides read an occurrence number: a positive value picks one 1-based entry to test,
 * zero tests every entry in list order and stops at the first that raises a message, and a
 * negative value does nothing. Each private Check method tests a single code against the whole
 * list, creates one message for the first offending partner it meets and returns true, and
 * otherwise records the rule's not-applicable key and returns false. Diagnosis types are a
 * parallel list read at OccurrenceNumber - 1, so both lists must line up with 1-based occurrence
 * numbers.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public partial class DAD_EditMethods2013 : DAD_EditMethodsBase
{
    #region _Diagnosis Code

    /// <summary>
    /// Raises 10 00 60A when a code starting A09 sits with a code whose first four characters are
    /// K920, K921 or K922 and whose type is in the accepted set; the first such partner in list
    /// order is the one cited.
    /// </summary>
    private bool CheckDiagnosisCode_10_00_60_A(IMessages messages, IFieldEdit diagnosisCode, List<IFieldEdit> diagnosisCodes, List<IFieldEdit> diagnosisTypes)
    {
        // Accepted type codes; types are upper-cased before lookup, so "m" counts as "M".
        var desiredType = new HashSet<string> { "M", "1", "2", "3", "W", "X", "Y" };
        if (diagnosisCode.Left(3) == "A09")
        {
            // The code's own entry is not skipped here, but it cannot match itself because an A09
            // prefix never equals a K92 prefix.
            foreach (var otherDiagnosisCode in diagnosisCodes)
            {
                var key = otherDiagnosisCode.Left(4);
                // The partner's type is found by its 1-based occurrence number, so every
                // OccurrenceNumber must be at least 1 and no larger than the types list.
                var type = diagnosisTypes[otherDiagnosisCode.OccurrenceNumber - 1].ValidateValue.ToUpper();
                if (key == "K920" || key == "K921" || key == "K922")
                {
                    if (desiredType.Contains(type))
                    {
                        // Cites the A09 code, the partner and the partner's type field, then
                        // returns at once so one call raises at most one message.
                        messages.Create("10 00 60A", [diagnosisCode, otherDiagnosisCode, diagnosisTypes[otherDiagnosisCode.OccurrenceNumber - 1]]);
                        return true;
                    }
                }
            }
        }
        // Reached when the code does not start A09 or no partner qualifies.
        messages.AddNotApplicableMessageKey("10 00 60A");
        return false;
    }

    /// <summary>
    /// Same partner test as 60A but with a wider trigger: the first four characters must be in
    /// prefixesOfInterest or the first five in codePrefixOfInterest. Example: "K31800" gives
    /// prefix5 "K3180" and starts the scan, while "K3181" matches neither set.
    /// </summary>
    private bool CheckDiagnosisCode_10_00_60_B(IMessages messages, IFieldEdit diagnosisCode, List<IFieldEdit> diagnosisCodes, List<IFieldEdit> diagnosisTypes)
    {
        var prefix4 = diagnosisCode.Left(4);
        var prefix5 = diagnosisCode.Left(5);

        var prefixesOfInterest = new HashSet<string>
        {
            "I983",
            "A090",
            "A099",
            "K226",
            "K250",
            "K252",
            "K254",
            "K256",
            "K260",
            "K262",
            "K264",
            "K266",
            "K270",
            "K272",
            "K274",
            "K276",
            "K280",
            "K282",
            "K284",
            "K286",
            "K290",
        };
        var codePrefixOfInterest = new HashSet<string> { "K3180", "K5520", "K6380" };
        var desiredType = new HashSet<string> { "M", "1", "2", "3", "W", "X", "Y" };
        if (prefixesOfInterest.Contains(prefix4) || codePrefixOfInterest.Contains(prefix5))
        {
            foreach (var otherDiagnosisCode in diagnosisCodes)
            {
                // The code's own entry is skipped by comparing occurrence numbers.
                if (diagnosisCode.OccurrenceNumber != otherDiagnosisCode.OccurrenceNumber)
                {
                    var key = otherDiagnosisCode.Left(4);
                    var type = diagnosisTypes[otherDiagnosisCode.OccurrenceNumber - 1].ValidateValue.ToUpper();
                    // The partner must start K920, K921 or K922 and carry an accepted type; the
                    // trigger's own type is never read.
                    if (key == "K920" || key == "K921" || key == "K922")
                    {
                        if (desiredType.Contains(type))
                        {
                            messages.Create("10 00 60B", [diagnosisCode, otherDiagnosisCode, diagnosisTypes[otherDiagnosisCode.OccurrenceNumber - 1]]);
                            return true;
                        }
                    }
                }
            }
        }
        messages.AddNotApplicableMessageKey("10 00 60B");
        return false;
    }

    public override void DiagnosisCode_10_00_60_B(IMessages messages, int occurrenceNumber, List<IFieldEdit> diagnosisCodes, List<IFieldEdit> diagnosisTypes)
    {
        // A positive value is a 1-based index into diagnosisCodes, and only that entry is tested
        // as the trigger.
        if (occurrenceNumber > 0)
        {
            CheckDiagnosisCode_10_00_60_B(messages, diagnosisCodes[occurrenceNumber - 1], diagnosisCodes, diagnosisTypes);
        }
        else if (occurrenceNumber == 0)
        {
            // Zero tests every code as trigger and stops at the first true, so at most one 60B
            // message is raised, while codes tested before it may already have recorded the
            // not-applicable key.
            foreach (var diagnosisCode in diagnosisCodes)
            {
                if (CheckDiagnosisCode_10_00_60_B(messages, diagnosisCode, diagnosisCodes, diagnosisTypes))
                    break;
            }
        }
    }

    /// <summary>
    /// Raises 10 00 61 when a code starting A40 or A41 with an accepted type sits with another code
    /// starting J13, J14, J15 or J18 that also has an accepted type.
    /// </summary>
    private bool CheckDiagnosisCode_10_00_61(IMessages messages, IFieldEdit diagnosisCode, IFieldEdit diagnosisType, List<IFieldEdit> diagnosisCodes, List<IFieldEdit> diagnosisTypes)
    {
        var prefix3 = diagnosisCode.Left(3);
        var type = diagnosisType.ValidateValue.ToUpper();
        var desiredType = new HashSet<string> { "M", "1", "2", "3", "W", "X", "Y" };
        if ( (prefix3 == "A41") || (prefix3 == "A40") )
        {
            // The trigger's own type gates the whole scan; an unaccepted type goes straight to not
            // applicable.
            if (desiredType.Contains(type))
            {
                foreach (var otherDiagnosisCode in diagnosisCodes)
                {
                    if (diagnosisCode.OccurrenceNumber != otherDiagnosisCode.OccurrenceNumber)
                    {
                        var key = otherDiagnosisCode.Left(3);
                        var otherType = diagnosisTypes[otherDiagnosisCode.OccurrenceNumber - 1].ValidateValue.ToUpper();
                        if (key == "J13" || key == "J14" || key == "J15" || key == "J18")
                        {
                            if (desiredType.Contains(otherType))
                            {
                                // Cites both codes and both type fields.
                                messages.Create("10 00 61", [diagnosisCode, diagnosisType, otherDiagnosisCode, diagnosisTypes[otherDiagnosisCode.OccurrenceNumber - 1]]);
                                return true;
                            }
                        }
                    }
                }
            }
        }
        messages.AddNotApplicableMessageKey("10 00 61");
        return false;
    }

    public override void DiagnosisCode_10_00_61(IMessages messages, int occurrenceNumber, List<IFieldEdit> diagnosisCodes, List<IFieldEdit> diagnosisTypes)
    {
        if (occurrenceNumber > 0)
        {
            // The type field is taken at the same 1-based index as the code, so both lists must
            // hold at least occurrenceNumber entries.
            CheckDiagnosisCode_10_00_61(messages, diagnosisCodes[occurrenceNumber - 1], diagnosisTypes[occurrenceNumber - 1], diagnosisCodes, diagnosisTypes);
        }
        else if (occurrenceNumber == 0)
        {
            foreach (var diagnosisCode in diagnosisCodes)
            {
                // In the loop each code's type is looked up by its own OccurrenceNumber rather
                // than by loop position.
                if (CheckDiagnosisCode_10_00_61(messages, diagnosisCode, diagnosisTypes[diagnosisCode.OccurrenceNumber - 1], diagnosisCodes, diagnosisTypes))
                    break;
            }
        }
    }

    /// <summary>
    /// Raises 10 00 62 when the main diagnosis code starts E860 and some other entry either starts
    /// K52 or A09 with any type, or has its first four characters in prefix4AnyTYpe together with a
    /// type in desiredType.
    /// </summary>
    private bool CheckDiagnosisCode_10_00_62(IMessages messages, IFieldEdit mainDiagnosisCode, List<IFieldEdit> diagnosisCodes, List<IFieldEdit> diagnosisTypes)
    {
        var prefix3AnyTYpe = new HashSet<string> { "K52", "A09" };
        var prefix4AnyTYpe = new HashSet<string> { "A080", "A081", "A082", "A083", "A084", "A085", "A020", "A059", "A072", "J108", "J118" };
        // This set leaves out "M", unlike the type sets used by 60A, 60B, 61, 65, 67 and 71.
        var desiredType = new HashSet<string> { "1", "2", "3", "W", "X", "Y" };
        if (mainDiagnosisCode.Left(4) == "E860")
        {
            foreach (var otherDiagnosisCode in diagnosisCodes)
            {
                // The main code is skipped in the list by occurrence number, so it must carry the
                // same OccurrenceNumber as its list entry for this to work.
                if (otherDiagnosisCode.OccurrenceNumber != mainDiagnosisCode.OccurrenceNumber)
                {
                    var otherPrefix4 = otherDiagnosisCode.Left(4);
                    var otherPrefix3 = otherDiagnosisCode.Left(3);
                    var otherType = diagnosisTypes[otherDiagnosisCode.OccurrenceNumber - 1].ValidateValue.ToUpper();
                    // The && sits inside its own parentheses, so the type test applies only to the
                    // four-character list. Example: "A0851" with type "M" fails because "M" is not
                    // accepted, while "K521" with type "M" passes on its K52 prefix alone.
                    if (prefix3AnyTYpe.Contains(otherPrefix3) || (prefix4AnyTYpe.Contains(otherPrefix4) && desiredType.Contains(otherType)))
                    {
                        messages.Create("10 00 62", [mainDiagnosisCode, otherDiagnosisCode, diagnosisTypes[otherDiagnosisCode.OccurrenceNumber - 1]]);
                        return true;
                    }
                }
            }
        }
        messages.AddNotApplicableMessageKey("10 00 62");
        return false;
    }

    /// <summary>
    /// Both branches test mainDiagnosisCode, passed in separately, rather than an entry picked from
    /// the list by occurrenceNumber.
    /// </summary>
    public override void DiagnosisCode_10_00_62(IMessages messages, int occurrenceNumber, IFieldEdit mainDiagnosisCode, List<IFieldEdit> diagnosisCodes, List<IFieldEdit> diagnosisTypes)
    {
        if (occurrenceNumber > 0)
        {
            CheckDiagnosisCode_10_00_62(messages, mainDiagnosisCode, diagnosisCodes, diagnosisTypes);
        }
        else if (occurrenceNumber == 0)
        {
            foreach (var diagnosisCode in diagnosisCodes)
            {
                // Each pass repeats the same call with the same arguments; the loop ends after the
                // first pass that returns true.
                if (CheckDiagnosisCode_10_00_62(messages, mainDiagnosisCode, diagnosisCodes, diagnosisTypes))
                    break;
            }
        }
    }

    /// <summary>
    /// Raises 10 00 63 when two codes starting "O" on different occurrences hold different
    /// one-character values at SubString(5, 1), except that a "1" paired with a "2" is allowed.
    /// </summary>
    private bool CheckDiagnosisCode_10_00_63(IMessages messages, IFieldEdit diagnosisCode, List<IFieldEdit> diagnosisCodes)
    {
        bool edit = false;

        if (diagnosisCode.Left(1) == "O")
        {
            var substring = diagnosisCode.SubString(5, 1);
            // An empty substring leaves nothing to compare, so the code goes straight to not
            // applicable; partners with an empty substring are passed over the same way.
            if (substring.Length > 0)
            {
                foreach (var otherDiagnosisCode in diagnosisCodes)
                {
                    if (otherDiagnosisCode.OccurrenceNumber != diagnosisCode.OccurrenceNumber)
                    {
                        if (otherDiagnosisCode.Left(1) == "O")
                        {
                            var otherSubstring = otherDiagnosisCode.SubString(5, 1);
                            // Equal characters never fire. Example: "1" against "3" sets edit and
                            // raises the message, while "1" against "2" or "2" against "1" clears
                            // edit and the scan moves on to the next partner.
                            if (otherSubstring.Length > 0 && otherSubstring != substring)
                            {
                                edit = true;
                                if ((otherSubstring == "1" && substring == "2") || (otherSubstring == "2" && substring == "1"))
                                {
                                    edit = false;
                                }

                                if (edit)
                                {
                                    messages.Create("10 00 63", [diagnosisCode, otherDiagnosisCode]);
                                    return true;
                                }
                            }
                        }
                    }
                }
            }
        }
        messages.AddNotApplicableMessageKey("10 00 63");
        return false;
    }

    public override void DiagnosisCode_10_00_63(IMessages messages, int occurrenceNumber, List<IFieldEdit> diagnosisCodes)
    {
        if (occurrenceNumber > 0)
        {
            // Tests only the chosen entry against all others.
            CheckDiagnosisCode_10_00_63(messages, diagnosisCodes[occurrenceNumber - 1], diagnosisCodes);
        }
        else if (occurrenceNumber == 0)
        {
            foreach (var diagnosisCode in diagnosisCodes)
            {
                // Stops at the first code that raises the message.
                if (CheckDiagnosisCode_10_00_63(messages, diagnosisCode, diagnosisCodes))
                    break;
            }
        }
    }

    /// <summary>
    /// Raises 10 00 64 when a code starts T20 to T25 or T29 and no entry in the list starts T31 or
    /// T32.
    /// </summary>
    private bool CheckDiagnosisCode_10_00_64(IMessages messages, IFieldEdit diagnosisCode, List<IFieldEdit> diagnosisCodes)
    {
        var desiredPrefixes = new HashSet<string> { "T20", "T21", "T22", "T23", "T24", "T25", "T29" };
        var prefix3 = diagnosisCode.Left(3);
        if (desiredPrefixes.Contains(prefix3))
        {
            bool check = false;
            // The scan includes the code's own entry, which cannot match because its prefix is one
            // of the desired ones, and it runs to the end of the list with no early break.
            foreach (var otherDiagnosisCode in diagnosisCodes)
            {
                if (otherDiagnosisCode.Left(3) == "T31" || otherDiagnosisCode.Left(3) == "T32")
                {
                    check = true;
                }
            }
            // Fires on absence: when no T31 or T32 entry was found the message cites only the
            // triggering code.
            if (!check)
            {
                messages.Create("10 00 64", [diagnosisCode]);
                return true;
            }
        }
        messages.AddNotApplicableMessageKey("10 00 64");
        return false;
    }

    public override void DiagnosisCode_10_00_64(IMessages messages, int occurrenceNumber, List<IFieldEdit> diagnosisCodes)
    {
        if (occurrenceNumber > 0)
        {
            CheckDiagnosisCode_10_00_64(messages, diagnosisCodes[occurrenceNumber - 1], diagnosisCodes);
        }
        else if (occurrenceNumber == 0)
        {
            foreach (var diagnosisCode in diagnosisCodes)
            {
                if (CheckDiagnosisCode_10_00_64(messages, diagnosisCode, diagnosisCodes))
                    break;
            }
        }
    }

    /// <summary>
    /// Raises 10 00 65 when a code starting E10 to E14 sits with another entry whose first five
    /// characters are R4029 and whose type is accepted; the trigger's own type is never read.
    /// </summary>
    private bool CheckDiagnosisCode_10_00_65(IMessages messages, IFieldEdit diagnosisCode, List<IFieldEdit> diagnosisCodes, List<IFieldEdit> diagnosisTypes)
    {
        var desiredPrefix = new HashSet<string> { "E10", "E11", "E12", "E13", "E14" };
        var desiredType = new HashSet<string> { "M", "1", "2", "3", "W", "X", "Y" };
        var prefix3 = diagnosisCode.Left(3);
        if (desiredPrefix.Contains(prefix3))
        {
            foreach (var otherDiagnosisCode in diagnosisCodes)
            {
                if (otherDiagnosisCode.OccurrenceNumber != diagnosisCode.OccurrenceNumber)
                {
                    var key = otherDiagnosisCode.Left(5);
                    var type = diagnosisTypes[otherDiagnosisCode.OccurrenceNumber - 1].ValidateValue.ToUpper();
                    // Both conditions must hold on the same partner; an R4029 entry with an
                    // unaccepted type does not count.
                    if (key == "R4029" && desiredType.Contains(type))
                    {
                        messages.Create("10 00 65", [diagnosisCode, otherDiagnosisCode, diagnosisTypes[otherDiagnosisCode.OccurrenceNumber - 1]]);
                        return true;
                    }
                }
            }
        }
        messages.AddNotApplicableMessageKey("10 00 65");
        return false;
    }

    public override void DiagnosisCode_10_00_65(IMessages messages, int occurrenceNumber, List<IFieldEdit> diagnosisCodes, List<IFieldEdit> diagnosisTypes)
    {
        if (occurrenceNumber > 0)
        {
            CheckDiagnosisCode_10_00_65(messages, diagnosisCodes[occurrenceNumber - 1], diagnosisCodes, diagnosisTypes);
        }
        else if (occurrenceNumber == 0)
        {
            foreach (var diagnosisCode in diagnosisCodes)
            {
                if (CheckDiagnosisCode_10_00_65(messages, diagnosisCode, diagnosisCodes, diagnosisTypes))
                    break;
            }
        }
    }

    /// <summary>
    /// Raises 10 00 66 when two separate occurrences both start with one of the three six-character
    /// keys; the same key on two entries also fires.
    /// </summary>
    private bool CheckDiagnosisCode_10_00_66(IMessages messages, IFieldEdit diagnosisCode, List<IFieldEdit> diagnosisCodes)
    {
        var key = diagnosisCode.Left(6);
        if (key == "O75701" || key == "O66401" || key == "O34201")
        {
            foreach (var otherDiagnosisCode in diagnosisCodes)
            {
                var otherKey = otherDiagnosisCode.Left(6);
                // Only the own-occurrence test stops a code from pairing with itself here, since
                // its key is always in the set.
                if (diagnosisCode.OccurrenceNumber != otherDiagnosisCode.OccurrenceNumber)
                {
                    if (otherKey == "O75701" || otherKey == "O66401" || otherKey == "O34201")
                    {
                        messages.Create("10 00 66", [diagnosisCode, otherDiagnosisCode]);
                        return true;
                    }
                }
            }
        }
        messages.AddNotApplicableMessageKey("10 00 66");
        return false;
    }

    public override void DiagnosisCode_10_00_66(IMessages messages, int occurrenceNumber, List<IFieldEdit> diagnosisCodes)
    {
        if (occurrenceNumber > 0)
        {
            CheckDiagnosisCode_10_00_66(messages, diagnosisCodes[occurrenceNumber - 1], diagnosisCodes);
        }
        else if (occurrenceNumber == 0)
        {
            foreach (var diagnosisCode in diagnosisCodes)
            {
                if (CheckDiagnosisCode_10_00_66(messages, diagnosisCode, diagnosisCodes))
                    break;
            }
        }
    }

    /// <summary>
    /// Works on the whole list at once with no Check helper, and occurrenceNumber is never read. It
    /// raises 10 00 67 when at least two different J440, J441, J448 or J449 keys appear and at
    /// least one J44 entry has an accepted type.
    /// </summary>
    public override void DiagnosisCode_10_00_67(IMessages messages, int occurrenceNumber, List<IFieldEdit> diagnosisCodes, List<IFieldEdit> diagnosisTypes)
    {
        // Distinct four-character keys seen; duplicates collapse, so two J440 entries count as one
        // key and cannot raise the message alone.
        var diagnosisCodeSet = new HashSet<string>();
        bool hasDesiredType = false;
        // Index of the first J44 entry with an accepted type; it stays -1 when none has one, and
        // is then not read because hasDesiredType stays false.
        int flagIndex = -1;
        var desiredDiagnosisCodes = new HashSet<string> { "J440", "J441", "J448", "J449" };
        var desiredType = new HashSet<string> { "M", "1", "2", "3", "W", "X", "Y" };
        // Walks by list position i and pairs codes with types by position rather than by
        // OccurrenceNumber, so diagnosisTypes must be at least as long as diagnosisCodes.
        for (int i = 0; i < diagnosisCodes.Count; i++)
        {
            var diagnosisCode = diagnosisCodes[i].Left(4);
            // The type is compared as stored, without ToUpper, so only the exact values in
            // desiredType match.
            var type = diagnosisTypes[i].ValidateValue;
            if (desiredDiagnosisCodes.Contains(diagnosisCode))
            {
                diagnosisCodeSet.Add(diagnosisCode);
                if (!string.IsNullOrEmpty(type) && desiredType.Contains(type))
                {
                    // Only the first qualifying entry sets flagIndex; later ones leave it as is.
                    if (!hasDesiredType)
                        flagIndex = i;
                    hasDesiredType = true;
                }
            }
        }
        // The non-short-circuit & evaluates both sides and gives the same result as && here.
        // Example: J449 with an empty type at index 0 and J440 with type "1" at index 2 give two
        // keys, hasDesiredType true and flagIndex 2, so the message cites entry 2 and its type.
        if (diagnosisCodeSet.Count > 1 & hasDesiredType)
        {
            messages.Create("10 00 67", [diagnosisCodes[flagIndex], diagnosisTypes[flagIndex]]);
        }
        else
        {
            messages.AddNotApplicableMessageKey("10 00 67");
        }

    }


    /// <summary>
    /// Raises 10 00 68 when two separate occurrences both start S026 but differ in their first six
    /// characters. Example: "S02600" and "S02610" fire, while two entries both starting "S02600" do
    /// not.
    /// </summary>
    private bool CheckDiagnosisCode_10_00_68(IMessages messages, IFieldEdit diagnosisCode, List<IFieldEdit> diagnosisCodes)
    {
        var key6 = diagnosisCode.Left(6);
        var key4 = diagnosisCode.Left(4);
        if ( key4 == "S026")
        {
            foreach (var otherDiagnosisCode in diagnosisCodes)
            {
                var otherKey6 = otherDiagnosisCode.Left(6);
                var otherKey4 = otherDiagnosisCode.Left(4);
                if (diagnosisCode.OccurrenceNumber != otherDiagnosisCode.OccurrenceNumber)
                {
                    // The partner must share the S026 start and differ in key6; the trigger's key6
                    // is used only for this comparison.
                    if (otherKey4 == "S026" && otherKey6 != key6)
                    {
                        messages.Create("10 00 68", [diagnosisCode, otherDiagnosisCode]);
                        return true;
                    }
                }
            }
        }
        messages.AddNotApplicableMessageKey("10 00 68");
        return false;
    }

    public override void DiagnosisCode_10_00_68(IMessages messages, int occurrenceNumber, List<IFieldEdit> diagnosisCodes)
    {
        if (occurrenceNumber > 0)
        {
            CheckDiagnosisCode_10_00_68(messages, diagnosisCodes[occurrenceNumber - 1], diagnosisCodes);
        }
        else if (occurrenceNumber == 0)
        {
            foreach (var diagnosisCode in diagnosisCodes)
            {
                if (CheckDiagnosisCode_10_00_68(messages, diagnosisCode, diagnosisCodes))
                    break;
            }
        }
    }

    /// <summary>
    /// Raises 10 00 69 when codes starting T31 appear on two separate occurrences; the first
    /// partner found is cited.
    /// </summary>
    private bool CheckDiagnosisCode_10_00_69(IMessages messages, IFieldEdit diagnosisCode, List<IFieldEdit> diagnosisCodes)
    {
        var key = diagnosisCode.Left(3);
        if (key == "T31")
        {
            foreach (var otherDiagnosisCode in diagnosisCodes)
            {
                var otherKey = otherDiagnosisCode.Left(3);
                if (diagnosisCode.OccurrenceNumber != otherDiagnosisCode.OccurrenceNumber)
                {
                    if (otherKey == "T31")
                    {
                        messages.Create("10 00 69", [diagnosisCode, otherDiagnosisCode]);
                        return true;
                    }
                }
            }
        }
        messages.AddNotApplicableMessageKey("10 00 69");
        return false;
    }

    public override void DiagnosisCode_10_00_69(IMessages messages, int occurrenceNumber, List<IFieldEdit> diagnosisCodes)
    {
        if (occurrenceNumber > 0)
        {
            CheckDiagnosisCode_10_00_69(messages, diagnosisCodes[occurrenceNumber - 1], diagnosisCodes);
        }
        else if (occurrenceNumber == 0)
        {
            foreach (var diagnosisCode in diagnosisCodes)
            {
                if (CheckDiagnosisCode_10_00_69(messages, diagnosisCode, diagnosisCodes))
                    break;
            }
        }
    }

    /// <summary>
    /// Same pattern as 10 00 69 but for codes starting T32, raising 10 00 70.
    /// </summary>
    private bool CheckDiagnosisCode_10_00_70(IMessages messages, IFieldEdit diagnosisCode, List<IFieldEdit> diagnosisCodes)
    {
        var key = diagnosisCode.Left(3);
        if (key == "T32")
        {
            foreach (var otherDiagnosisCode in diagnosisCodes)
            {
                var otherKey = otherDiagnosisCode.Left(3);
                if (diagnosisCode.OccurrenceNumber != otherDiagnosisCode.OccurrenceNumber)
                {
                    if (otherKey == "T32")
                    {
                        messages.Create("10 00 70", [diagnosisCode, otherDiagnosisCode]);
                        return true;
                    }
                }
            }
        }
        messages.AddNotApplicableMessageKey("10 00 70");
        return false;
    }

    public override void DiagnosisCode_10_00_70(IMessages messages, int occurrenceNumber, List<IFieldEdit> diagnosisCodes)
    {
        if (occurrenceNumber > 0)
        {
            CheckDiagnosisCode_10_00_70(messages, diagnosisCodes[occurrenceNumber - 1], diagnosisCodes);
        }
        else if (occurrenceNumber == 0)
        {
            foreach (var diagnosisCode in diagnosisCodes)
            {
                if (CheckDiagnosisCode_10_00_70(messages, diagnosisCode, diagnosisCodes))
                    break;
            }
        }
    }

    /// <summary>
    /// Raises 10 00 71 when a code starting I50 with an accepted type sits with another code
    /// starting J81 that also has an accepted type.
    /// </summary>
    private bool CheckDiagnosisCode_10_00_71(IMessages messages, IFieldEdit diagnosisCode, IFieldEdit diagnosisType, List<IFieldEdit> diagnosisCodes, List<IFieldEdit> diagnosisTypes)
    {
        var key3 = diagnosisCode.Left(3);
        var type = diagnosisType.ValidateValue.ToUpper();
        var desiredType = new HashSet<string> { "M", "1", "2", "3", "W", "X", "Y" };
        if (key3 == "I50" && desiredType.Contains(type))
        {
            foreach (var otherDiagnosisCode in diagnosisCodes)
            {
                var otherKey3 = otherDiagnosisCode.Left(3);
                // The partner's type is fetched before the own-occurrence test, so the types list
                // is read for every entry, including the trigger's own.
                var otherType = diagnosisTypes[otherDiagnosisCode.OccurrenceNumber - 1].ValidateValue.ToUpper();
                if (diagnosisCode.OccurrenceNumber != otherDiagnosisCode.OccurrenceNumber)
                {
                    if (otherKey3 == "J81" && desiredType.Contains(otherType))
                    {
                        messages.Create("10 00 71", [diagnosisCode, diagnosisType, otherDiagnosisCode, diagnosisTypes[otherDiagnosisCode.OccurrenceNumber - 1]]);
                        return true;
                    }
                }
            }
        }
        messages.AddNotApplicableMessageKey("10 00 71");
        return false;
    }

    public override void DiagnosisCode_10_00_71(IMessages messages, int occurrenceNumber, List<IFieldEdit> diagnosisCodes, List<IFieldEdit> diagnosisTypes)
    {
        if (occurrenceNumber > 0)
        {
            // Code and type are taken at the same 1-based index, as in 10 00 61.
            CheckDiagnosisCode_10_00_71(messages, diagnosisCodes[occurrenceNumber - 1], diagnosisTypes[occurrenceNumber - 1], diagnosisCodes, diagnosisTypes);
        }
        else if (occurrenceNumber == 0)
        {
            foreach (var diagnosisCode in diagnosisCodes)
            {
                if (CheckDiagnosisCode_10_00_71(messages, diagnosisCode, diagnosisTypes[diagnosisCode.OccurrenceNumber - 1], diagnosisCodes, diagnosisTypes))
                    break;
            }
        }
    }

    /// <summary>
    /// Raises 10 00 73 when a code starting E10 to E14 sits with a code starting E15 on another
    /// occurrence; types play no part.
    /// </summary>
    private bool CheckDiagnosisCode_10_00_73(IMessages messages, IFieldEdit diagnosisCode, List<IFieldEdit> diagnosisCodes)
    {
        var key3 = diagnosisCode.Left(3);
        if (key3 == "E10" || key3 == "E11" || key3 == "E12" || key3 == "E13" || key3 == "E14")
        {
            foreach (var otherDiagnosisCode in diagnosisCodes)
            {
                if (otherDiagnosisCode.OccurrenceNumber != diagnosisCode.OccurrenceNumber)
                {
                    var key = otherDiagnosisCode.Left(3);
                    if (key == "E15")
                    {
                        messages.Create("10 00 73", [diagnosisCode, otherDiagnosisCode]);
                        return true;
                    }
                }
            }
        }
        messages.AddNotApplicableMessageKey("10 00 73");
        return false;
    }

    public override void DiagnosisCode_10_00_73(IMessages messages, int occurrenceNumber, List<IFieldEdit> diagnosisCodes)
    {
        if (occurrenceNumber > 0)
        {
            CheckDiagnosisCode_10_00_73(messages, diagnosisCodes[occurrenceNumber - 1], diagnosisCodes);
        }
        else if (occurrenceNumber == 0)
        {
            foreach (var diagnosisCode in diagnosisCodes)
            {
                if (CheckDiagnosisCode_10_00_73(messages, diagnosisCode, diagnosisCodes))
                    break;
            }
        }
    }

    /// <summary>
    /// Raises 10 00 78 when a code starts I21 or I22, or its first four characters are I240, and no
    /// other entry starts R943 with a type of exactly "3"; that type is not upper-cased.
    /// </summary>
    private bool CheckDiagnosisCode_10_00_78(IMessages messages, IFieldEdit diagnosisCode, List<IFieldEdit> diagnosisCodes, List<IFieldEdit> diagnosisTypes)
    {
        var key4 = diagnosisCode.Left(4);
        var key3 = diagnosisCode.Left(3);
        if (key3 == "I21" || key3 == "I22" || key4 == "I240")
        {
            bool check = false;
            foreach (var otherDiagnosisCode in diagnosisCodes)
            {
                if (otherDiagnosisCode.OccurrenceNumber != diagnosisCode.OccurrenceNumber)
                {
                    if (otherDiagnosisCode.Left(4) == "R943" && diagnosisTypes[otherDiagnosisCode.OccurrenceNumber - 1].ValidateValue == "3")
                    {
                        check = true;
                        // One supporting R943 entry is enough, so the scan stops there.
                        break;
                    }
                }
            }

            if (!check)
            {
                // Fires on absence, citing only the triggering code.
                messages.Create("10 00 78", [diagnosisCode]);
                return true;
            }
        }
        messages.AddNotApplicableMessageKey("10 00 78");
        return false;
    }

    public override void DiagnosisCode_10_00_78(IMessages messages, int occurrenceNumber, List<IFieldEdit> diagnosisCodes, List<IFieldEdit> diagnosisTypes)
    {
        if (occurrenceNumber > 0)
        {
            CheckDiagnosisCode_10_00_78(messages, diagnosisCodes[occurrenceNumber - 1], diagnosisCodes, diagnosisTypes);
        }
        else if (occurrenceNumber == 0)
        {
            foreach (var diagnosisCode in diagnosisCodes)
            {
                if (CheckDiagnosisCode_10_00_78(messages, diagnosisCode, diagnosisCodes, diagnosisTypes))
                    break;
            }
        }
    }

    /// <summary>
    /// Raises 10 00 79 when two separate occurrences both start with one of P700, P701 or P704; the
    /// same key on two entries also fires.
    /// </summary>
    private bool CheckDiagnosisCode_10_00_79(IMessages messages, IFieldEdit diagnosisCode, List<IFieldEdit> diagnosisCodes)
    {
        var key = diagnosisCode.Left(4);
        var desiredKeys = new HashSet<string> { "P700", "P701", "P704" };
        if (desiredKeys.Contains(key))
        {
            foreach (var otherDiagnosisCode in diagnosisCodes)
            {
                var otherKey = otherDiagnosisCode.Left(4);
                if (diagnosisCode.OccurrenceNumber != otherDiagnosisCode.OccurrenceNumber)
                {
                    if (desiredKeys.Contains(otherKey))
                    {
                        messages.Create("10 00 79", [diagnosisCode, otherDiagnosisCode]);
                        return true;
                    }
                }
            }
        }
        messages.AddNotApplicableMessageKey("10 00 79");
        return false;
    }

    public override void DiagnosisCode_10_00_79(IMessages messages, int occurrenceNumber, List<IFieldEdit> diagnosisCodes)
    {
        if (occurrenceNumber > 0)
        {
            CheckDiagnosisCode_10_00_79(messages, diagnosisCodes[occurrenceNumber - 1], diagnosisCodes);
        }
        else if (occurrenceNumber == 0)
        {
            foreach (var diagnosisCode in diagnosisCodes)
            {
                if (CheckDiagnosisCode_10_00_79(messages, diagnosisCode, diagnosisCodes))
                    break;
            }
        }
    }

    /// <summary>
    /// Dispatches 10 00 80 to CheckDiagnosisCode_10_00_80 in the same way as the other rules: a
    /// positive occurrenceNumber tests one 1-based entry, zero tests each entry and stops at the
    /// first true, and a negative value does nothing.
    /// </summary>
    public override void DiagnosisCode_10_00_80(IMessages messages, int occurrenceNumber, List<IFieldEdit> diagnosisCodes, List<IFieldEdit> diagnosisTypes)
    {
        if (occurrenceNumber > 0)
        {
            CheckDiagnosisCode_10_00_80(messages, diagnosisCodes[occurrenceNumber - 1], diagnosisCodes, diagnosisTypes);
        }
        else if (occurrenceNumber == 0)
        {
            foreach (var diagnosisCode in diagnosisCodes)
            {
                if (CheckDiagnosisCode_10_00_80(messages, diagnosisCode, diagnosisCodes, diagnosisTypes))
                    break;
            }
        }
    }
    #endregion
}
