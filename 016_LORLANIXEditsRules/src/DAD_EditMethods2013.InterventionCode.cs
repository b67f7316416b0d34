/*
 * Applies a set of record edit rules to intervention fields, comparing codes, episode start dates,
 * intervention dates, pre-admit flags, gender, age and diagnosis codes. For each rule the code
 * either calls messages.Create with the rule number and the fields to cite, or calls
 * AddNotApplicableMessageKey with that number. Most public overrides take an occurrence number: a
 * positive value checks only the entry at index occurrenceNumber - 1, zero walks the list in order
 * and stops at the first entry that raises a message, and a negative value does nothing. The
 * private Check helpers return true only when they created a message, which is what ends that
 * walk. Parallel lists are indexed by OccurrenceNumber - 1, and several rules split occurrences
 * into episodes, where an occurrence whose episode start date is a valid date opens a new episode.
 */
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.Utility;
using static LORLANIX.Common.cCommonMethods;

namespace LORLANIX.EditsRules
{
    public partial class DAD_EditMethods2013 : DAD_EditMethodsBase
    {
        /// <summary>
        /// Follows the dispatch used by most rules here: a positive occurrence number checks one
        /// pairing, while zero checks each start date against the intervention code of the same
        /// occurrence and stops after the first message. Within a walk, each non-firing occurrence
        /// before the first firing one adds the not-applicable key again.
        /// </summary>
        public override void EpisodeStartDate_11_01_55(IMessages messages, int occurrenceNumber, List<IFieldEdit> episodeStartDates, List<IFieldEdit> interventionCodes)
        { 
            if (occurrenceNumber > 0)
                CheckEpisodeStartDate_11_01_55(messages, episodeStartDates[occurrenceNumber - 1], interventionCodes[occurrenceNumber - 1]);
            else if (occurrenceNumber == 0)
                foreach (var f in episodeStartDates)
                    if (CheckEpisodeStartDate_11_01_55(messages, f, interventionCodes[f.OccurrenceNumber - 1]))
                        break;
        }

        private bool CheckEpisodeStartDate_11_01_55(IMessages messages, IFieldEdit episodeStartDate, IFieldEdit interventionCode)
        { 
            // Fires when an episode start date is filled in but its intervention code is blank,
            // raising "11 01 55" and citing both fields. A blank date, or any non-empty code,
            // falls through.
            if (interventionCode.ValidateValue.Length == 0 && episodeStartDate.ValidateValue.Length > 0)
            {
                messages.Create("11 01 55", episodeStartDate, interventionCode);
                return true;
            } 
            // Every path that does not create a message adds the key, so each checked occurrence
            // reports exactly one outcome.
            messages.AddNotApplicableMessageKey("11 01 55");
            return false;
        }

        /// <summary>
        /// Mirrors 11 01 55 for the main intervention: a non-empty main intervention code with an
        /// empty main episode start date raises the message. Any other combination, including both
        /// fields empty, is not applicable.
        /// </summary>
        public override void MainEpisodeStartDate_11_01_52(IMessages messages, IFieldEdit mainEpisodeStartDate, IFieldEdit mainInterventionCode)
        {
            if (mainInterventionCode.ValidateValue.Length != 0 && mainEpisodeStartDate.ValidateValue.Length == 0)
                messages.Create("11 01 52", mainEpisodeStartDate, mainInterventionCode);
            else
                messages.AddNotApplicableMessageKey("11 01 52");
        }

        /// <summary>
        /// Unlike most rules, this one passes the occurrence number itself on to the helper,
        /// because the check needs to know which episode the occurrence belongs to.
        /// </summary>
        public override void InterventionCode_11_02_04(IMessages messages, int occurrenceNumber, List<IFieldEdit> interventionCodes, List<IFieldEdit> episodeStartDates)
        {
            if (occurrenceNumber > 0)
                CheckInterventionCode_11_02_04(messages, occurrenceNumber, interventionCodes[occurrenceNumber - 1], interventionCodes, episodeStartDates);
            else if (occurrenceNumber == 0)
                foreach (var f in interventionCodes)
                    if (CheckInterventionCode_11_02_04(messages, f.OccurrenceNumber, f, interventionCodes, episodeStartDates))
                        break;
        }

        /// <summary>
        /// Applies only to codes starting "1IJ50", "1IJ57GQFV" or "1IJ57GQGX". Such a code needs
        /// some code starting "3IP10VX" in the same episode; otherwise "11 02 04" is raised on the
        /// triggering code. Codes outside those prefixes are not applicable.
        /// </summary>
        private bool CheckInterventionCode_11_02_04(IMessages messages, int occurrenceNumber, IFieldEdit interventionCode, List<IFieldEdit> interventionCodes, List<IFieldEdit> episodeStartDates)
        {
            var interventionCodeLeft5 = interventionCode.Left(5);
            var interventionCodeLeft9 = interventionCode.Left(9);
            var applicable = false;
            var found = false;
            // Computed once before the prefix test, so it is evaluated even for codes the rule
            // ignores.
            var currentInterventionEpisodeNumber = GetInterventionOccurrenceEpisodeNumber(occurrenceNumber, episodeStartDates);
            if (interventionCodeLeft5 == "1IJ50" || interventionCodeLeft9 == "1IJ57GQFV" || interventionCodeLeft9 == "1IJ57GQGX")
            {
                var episodeNumber = 0;
                applicable = true;
                // Re-derives episode numbers while walking the codes in occurrence order. The
                // counter is bumped before the match test, so the occurrence that opens an episode
                // counts as part of it. The search covers earlier and later occurrences of the
                // same episode, including the triggering code itself, and stops once the counter
                // passes the current episode. Example: with dates on occurrences 1 and 3 and the
                // trigger at 4 (episode 2), a "3IP10VX" at occurrence 3 or 4 satisfies the rule.
                foreach (var f in interventionCodes)
                {
                    // Start dates are looked up by the code's occurrence number, so the two lists
                    // must be aligned by occurrence.
                    if (cCommonMethods.IsDate(episodeStartDates[f.OccurrenceNumber - 1].ValidateValue))
                        episodeNumber++;
                    if (f.Left(7) == "3IP10VX" && episodeNumber == currentInterventionEpisodeNumber)
                    {
                        found = true;
                        break;
                    }
                    else if (episodeNumber > currentInterventionEpisodeNumber) break;
                }
            }
            if (applicable && !found)
            {
                messages.Create("11 02 04", interventionCode);
                return true;
            }
            messages.AddNotApplicableMessageKey("11 02 04");
            return false;
        }

        /// <summary>
        /// Returns the 1-based episode an occurrence falls in by counting valid start dates up to
        /// and including that occurrence. Example: with dates on occurrences 1 and 3 and blanks on
        /// 2 and 4, occurrence 2 gives 1 and occurrence 4 gives 2. Occurrences before the first
        /// dated one give 0, and if no entry reaches the occurrence number, the total count of
        /// dates is returned.
        /// </summary>
        private int GetInterventionOccurrenceEpisodeNumber(int occurrenceNumber, List<IFieldEdit> episodeStartDates)
        {
            var episodeNumber = 0;
            foreach(var f in episodeStartDates)
            {
                if (cCommonMethods.IsDate(f.ValidateValue))
                    episodeNumber++;
                // Counting happens before this test, so the occurrence's own start date is
                // included in its episode number.
                if (f.OccurrenceNumber >= occurrenceNumber)
                    return episodeNumber;
            }
            return episodeNumber;
        }

        public override void InterventionCode_11_02_51_A(IMessages messages, int occurrenceNumber, List<IFieldEdit> interventionCodes, IFieldEdit gender)
        {
            if (occurrenceNumber > 0)
                CheckInterventionCode_11_02_51_A(messages, interventionCodes[occurrenceNumber - 1], gender);
            else if (occurrenceNumber == 0)
                foreach (var f in interventionCodes)
                    if (CheckInterventionCode_11_02_51_A(messages, f, gender))
                        break;
        }

        /// <summary>
        /// An intervention carrying flag "F" requires gender "F". Any other gender value, including
        /// empty, raises "11 02 51A" citing the code and the gender, and the comparison is exact.
        /// </summary>
        private bool CheckInterventionCode_11_02_51_A(IMessages messages, IFieldEdit interventionCode, IFieldEdit gender)
        {
            if (InterventionGenderFlagEquals(interventionCode, "F") && gender.ValidateValue != "F")
            {
                messages.Create("11 02 51A", interventionCode, gender);
                return true;
            }
            messages.AddNotApplicableMessageKey("11 02 51A");
            return false;
        }

        public override void InterventionCode_11_02_51_B(IMessages messages, int occurrenceNumber, List<IFieldEdit> interventionCodes, IFieldEdit gender)
        {
            if (occurrenceNumber > 0)
                CheckInterventionCode_11_02_51_B(messages, interventionCodes[occurrenceNumber - 1], gender);
            else if (occurrenceNumber == 0)
                foreach (var f in interventionCodes)
                    if (CheckInterventionCode_11_02_51_B(messages, f, gender))
                        break;
        }

        /// <summary>
        /// Same shape as 51A for flag "M": fires when the code carries flag "M" and the gender is
        /// not exactly "M".
        /// </summary>
        private bool CheckInterventionCode_11_02_51_B(IMessages messages, IFieldEdit interventionCode, IFieldEdit gender)
        {
            if (InterventionGenderFlagEquals(interventionCode, "M") && gender.ValidateValue != "M")
            {
                messages.Create("11 02 51B", interventionCode, gender);
                return true;
            }
            messages.AddNotApplicableMessageKey("11 02 51B");
            return false;
        }

        public override void InterventionCode_11_02_52(IMessages messages, int occurrenceNumber, int ageYears, List<IFieldEdit> interventionCodes)
        {
            if (occurrenceNumber > 0)
                CheckInterventionCode_11_02_52(messages, ageYears, interventionCodes[occurrenceNumber - 1]);
            else if (occurrenceNumber == 0)
                foreach (var f in interventionCodes)
                    if (CheckInterventionCode_11_02_52(messages, ageYears, f))
                        break;
        }

        /// <summary>
        /// The code's system value serves as a record id into the intervention lookup table. Ids of
        /// zero or less skip the age test, and the rule is then not applicable.
        /// </summary>
        private bool CheckInterventionCode_11_02_52(IMessages messages, int ageYears, IFieldEdit interventionCode)
        {
            var interventionCodeRecordId = interventionCode.SystemValueAsInt;
            if (interventionCodeRecordId > 0)
            {
                var interventionCodeRow = CachedLookUps.LookUpICDInterventions10Table.FindByRecordId(interventionCodeRecordId);
                // Bounds are inclusive: with AgeLow 12 and AgeHigh 55, ages 12 through 55 pass,
                // while 11 or 56 fire. When the lookup yields null, both lifted comparisons are
                // false, so the negated test is true and the message is raised.
                if (!(interventionCodeRow?.AgeLow <= ageYears && interventionCodeRow?.AgeHigh >= ageYears))
                {
                    messages.Create("11 02 52", interventionCode);
                    return true;
                }
            }
            messages.AddNotApplicableMessageKey("11 02 52");
            return false;
        }

        /// <summary>
        /// Fires when the main intervention line has a value but the main intervention code is
        /// empty. Only the code field is cited.
        /// </summary>
        public override void InterventionCode_11_02_53(IMessages messages, IFieldEdit mainInterventionCode, IFieldEdit mainInterventionLine)
        {
            if (mainInterventionLine.ValidateValue.Length != 0 && mainInterventionCode.ValidateValue.Length == 0)
                messages.Create("11 02 53", mainInterventionCode);
            else
                messages.AddNotApplicableMessageKey("11 02 53");
        }

        public override void InterventionCode_11_02_51_C(IMessages messages, int occurrenceNumber, List<IFieldEdit> interventionCodes, IFieldEdit gender)
        {
            if (occurrenceNumber > 0)
                CheckInterventionCode_11_02_51_C(messages, interventionCodes[occurrenceNumber - 1], gender);
            else if (occurrenceNumber == 0)
                foreach (var f in interventionCodes)
                    if (CheckInterventionCode_11_02_51_C(messages, f, gender))
                        break;
        }

        /// <summary>
        /// Flag "G" accepts gender "F" or "O". Any other value, including "M" or empty, raises "11
        /// 02 51C".
        /// </summary>
        private bool CheckInterventionCode_11_02_51_C(IMessages messages, IFieldEdit interventionCode, IFieldEdit gender)
        {
            if (InterventionGenderFlagEquals(interventionCode, "G") && gender.ValidateValue != "F" && gender.ValidateValue != "O")
            {
                messages.Create("11 02 51C", interventionCode, gender);
                return true;
            }
            messages.AddNotApplicableMessageKey("11 02 51C");
            return false;
        }

        public override void InterventionCode_11_02_51_D(IMessages messages, int occurrenceNumber, List<IFieldEdit> interventionCodes, IFieldEdit gender)
        {
            if (occurrenceNumber > 0)
                CheckInterventionCode_11_02_51_D(messages, interventionCodes[occurrenceNumber - 1], gender);
            else if (occurrenceNumber == 0)
                foreach (var f in interventionCodes)
                    if (CheckInterventionCode_11_02_51_D(messages, f, gender))
                        break;
        }

        /// <summary>
        /// Flag "N" accepts gender "M" or "O", mirroring 51C. Any other value raises "11 02 51D".
        /// </summary>
        private bool CheckInterventionCode_11_02_51_D(IMessages messages, IFieldEdit interventionCode, IFieldEdit gender)
        {
            if (InterventionGenderFlagEquals(interventionCode, "N") && gender.ValidateValue != "M" && gender.ValidateValue != "O")
            {
                messages.Create("11 02 51D", interventionCode, gender);
                return true;
            }
            messages.AddNotApplicableMessageKey("11 02 51D");
            return false;
        }

        public override void InterventionCode_11_02_56_A(IMessages messages, int occurrenceNumber, List<IFieldEdit> interventionCodes, List<IFieldEdit> diagnosisCodes)
        {
            if (occurrenceNumber > 0)
                CheckInterventionCode_11_02_56_A(messages, interventionCodes[occurrenceNumber - 1], diagnosisCodes);
            else if (occurrenceNumber == 0)
                foreach (var f in interventionCodes)
                    if (CheckInterventionCode_11_02_56_A(messages, f, diagnosisCodes))
                        break;
        }

        /// <summary>
        /// A code starting "5PC80JQ" conflicts with any diagnosis whose first six characters match
        /// one of the four listed values. The first such diagnosis in list order is cited with the
        /// code, and later matches are not reported.
        /// </summary>
        private bool CheckInterventionCode_11_02_56_A(IMessages messages, IFieldEdit interventionCode, List<IFieldEdit> diagnosisCodes)
        {
            if (interventionCode.Left(7) == "5PC80JQ")
            {
                foreach (var f in diagnosisCodes)
                {
                    var diagnosisCodeLeft6 = f.Left(6);
                    if (diagnosisCodeLeft6 == "O70001" || diagnosisCodeLeft6 == "O70004" || diagnosisCodeLeft6 == "O70101" || diagnosisCodeLeft6 == "O70104")
                    {
                        messages.Create("11 02 56A", interventionCode, f);
                        return true;
                    }
                }
            }
            messages.AddNotApplicableMessageKey("11 02 56A");
            return false;
        }

        public override void InterventionCode_11_02_56_B(IMessages messages, int occurrenceNumber, List<IFieldEdit> interventionCodes, List<IFieldEdit> diagnosisCodes)
        {
            if (occurrenceNumber > 0)
                CheckInterventionCode_11_02_56_B(messages, interventionCodes[occurrenceNumber - 1], diagnosisCodes);
            else if (occurrenceNumber == 0)
                foreach (var f in interventionCodes)
                    if (CheckInterventionCode_11_02_56_B(messages, f, diagnosisCodes))
                        break;
        }

        /// <summary>
        /// Same structure as 56A, but with prefix "5PC80JP" and a different set of four diagnosis
        /// prefixes.
        /// </summary>
        private bool CheckInterventionCode_11_02_56_B(IMessages messages, IFieldEdit interventionCode, List<IFieldEdit> diagnosisCodes)
        {
            if (interventionCode.Left(7) == "5PC80JP")
            {
                foreach (var f in diagnosisCodes)
                {
                    var diagnosisCodeLeft6 = f.Left(6);
                    if (diagnosisCodeLeft6 == "O70201" || diagnosisCodeLeft6 == "O70204" || diagnosisCodeLeft6 == "O70301" || diagnosisCodeLeft6 == "O70304")
                    {
                        messages.Create("11 02 56B", interventionCode, f);
                        return true;
                    }
                }
            }
            messages.AddNotApplicableMessageKey("11 02 56B");
            return false;
        }

        /// <summary>
        /// Checked once per record, with no occurrence number. If any diagnosis starts with one of
        /// the same four prefixes used by 56B, some intervention code must start "5PC80JQ". When
        /// none does, "11 02 66" is raised, citing the first matching diagnosis followed by all
        /// intervention codes.
        /// </summary>
        public override void InterventionCode_11_02_66(IMessages messages, List<IFieldEdit> interventionCodes, List<IFieldEdit> diagnosisCodes)
        {
            var fieldEditsForMessage = new List<IFieldEdit>();
            var found = false;
            var applicable = false;
            foreach (var f in diagnosisCodes)
            {
                var diagnosisCodeLeft6 = f.Left(6);
                if (diagnosisCodeLeft6 == "O70201" || diagnosisCodeLeft6 == "O70204" || diagnosisCodeLeft6 == "O70301" || diagnosisCodeLeft6 == "O70304")
                {
                    applicable = true;
                    // Only the first matching diagnosis is kept; the break ends the search there.
                    fieldEditsForMessage.Add(f);
                    break;
                }
            }
            if (applicable)
            {
                // Each code is added before the prefix test, so when no match is found the list
                // holds the diagnosis plus every intervention code. When a match is found, the
                // list goes unused.
                foreach (var f in interventionCodes)
                {
                    fieldEditsForMessage.Add(f);
                    if (f.Left(7) == "5PC80JQ")
                    {
                        found = true;
                        break;
                    }
                }
            }
            if (applicable && !found)
                messages.Create("11 02 66", fieldEditsForMessage.ToArray());
            else
                messages.AddNotApplicableMessageKey("11 02 66");
        }

        /// <summary>
        /// Flags a record where two codes with the listed five-character prefixes fall in the same
        /// episode. The message cites the second such code, and the method returns without adding
        /// the not-applicable key.
        /// </summary>
        public override void InterventionCode_11_02_58(IMessages messages, List<IFieldEdit> interventionCodes, List<IFieldEdit> episodeStartDates)
        {
            // Despite its name, this counts qualifying codes in the current episode; it is reset
            // to 0 on each occurrence with a valid start date.
            var episodeNumber = 0;
            foreach (var f in episodeStartDates)
            {
                // Codes are fetched by the start date's occurrence number, so interventionCodes
                // needs an entry for every start date occurrence.
                var interventionCodeLeft5 = interventionCodes[f.OccurrenceNumber - 1].Left(5);
                // The reset comes before the prefix test, so the occurrence that opens an episode
                // counts toward the new episode. Example: occurrence 1, dated with "1SC74", gives
                // 1, and occurrence 2, undated with "1SC80", gives 2 and fires. Had occurrence 2
                // been dated, the count would reset to 0, rise to 1, and nothing would fire.
                if (cCommonMethods.IsDate(f.ValidateValue))
                    episodeNumber = 0;
                if (interventionCodeLeft5 == "1SC74" || interventionCodeLeft5 == "1SC75" || interventionCodeLeft5 == "1SC80" || interventionCodeLeft5 == "1SE89" || interventionCodeLeft5 == "1SC89")
                    episodeNumber++;
                if (episodeNumber > 1)
                {
                    messages.Create("11 02 58", interventionCodes[f.OccurrenceNumber - 1]);
                    return;
                }
            }
            messages.AddNotApplicableMessageKey("11 02 58");
        }

        public override void InterventionCode_11_02_57(IMessages messages, int occurrenceNumber, string institutionType, List<IFieldEdit> interventionCodes)
        {
            if (occurrenceNumber > 0)
                CheckInterventionCode_11_02_57(messages, institutionType, interventionCodes[occurrenceNumber - 1]);
            else if (occurrenceNumber == 0)
                foreach (var f in interventionCodes)
                    if (CheckInterventionCode_11_02_57(messages, institutionType, f))
                        break;
        }

        /// <summary>
        /// A code whose upper-cased value is "CANCELLED" is accepted only when the institution type
        /// is exactly "A". So "cancelled" with type "B" fires, while any other code value is not
        /// applicable.
        /// </summary>
        private bool CheckInterventionCode_11_02_57(IMessages messages, string institutionType, IFieldEdit interventionCode)
        {
            if (interventionCode.ValidateValue.ToUpper() == "CANCELLED" && institutionType != "A")
            {
                messages.Create("11 02 57", interventionCode);
                return true;
            }
            messages.AddNotApplicableMessageKey("11 02 57");
            return false;
        }

        /// <summary>
        /// Fires only when all three conditions hold: the main diagnosis starts with one of the six
        /// listed prefixes, the main intervention starts "1SY80", and the location attribute is
        /// exactly "0". The message cites all three fields.
        /// </summary>
        public override void MainInterventionCode_11_02_59(IMessages messages, IFieldEdit mainInterventionCode, IFieldEdit mainDiagnosisCode, IFieldEdit mainIntervAttributeLocation)
        {
            var mainDiagnosisCodeLeft3 = mainDiagnosisCode.Left(3);
            var mainInterventionCodeLeft5 = mainInterventionCode.Left(5);
            var mainDiagnosisCodesSet = new HashSet<string>() { "K40", "K41", "K42", "K43", "K45", "K46" };
            if (mainDiagnosisCodesSet.Contains(mainDiagnosisCodeLeft3) && mainInterventionCodeLeft5 == "1SY80" && mainIntervAttributeLocation.ValidateValue == "0")
                messages.Create("11 02 59", mainDiagnosisCode, mainInterventionCode, mainIntervAttributeLocation);
            else
                messages.AddNotApplicableMessageKey("11 02 59");
        }

        /// <summary>
        /// A positive occurrence number goes through GetFieldEdit, which may yield null; the helper
        /// treats a null code as not applicable.
        /// </summary>
        public override void InterventionCode_11_02_60(IMessages messages, int occurrenceNumber, List<IFieldEdit> interventionCodes, List<IFieldEdit> diagnosisCodes)
        {
            if (occurrenceNumber > 0)
                CheckInterventionCode_11_02_60(messages, GetFieldEdit(interventionCodes, occurrenceNumber), diagnosisCodes);
            else if (occurrenceNumber == 0)
                foreach (var f in interventionCodes)
                    if (CheckInterventionCode_11_02_60(messages, f, diagnosisCodes))
                        break;
        }

        /// <summary>
        /// Codes starting "5MD50" or "5MD60" conflict with a diagnosis in two cases: SubStringUpper
        /// on its first three characters gives "O" and SubString(5, 1) gives "4", or its first
        /// three characters are "Z39". The first conflicting diagnosis is cited.
        /// </summary>
        private bool CheckInterventionCode_11_02_60(IMessages messages, IFieldEdit? interventionCode, List<IFieldEdit> diagnosisCodes)
        {
            if (interventionCode != null)
            {
                var interventionCodeLeft5 = interventionCode.Left(5);
                if (interventionCodeLeft5 == "5MD50" || interventionCodeLeft5 == "5MD60")
                    foreach (var f in diagnosisCodes)
                    {
                        var secondCharacterOfDiagnosisCode = f.SubString(5, 1);
                        var diagnosisCodeLeft3 = f.Left(3);
                        if ((SubStringUpper(diagnosisCodeLeft3, 0, 1) == "O" && secondCharacterOfDiagnosisCode == "4") || diagnosisCodeLeft3 == "Z39")
                        {
                            messages.Create("11 02 60", interventionCode, f);
                            return true;
                        }
                    }
            }
            messages.AddNotApplicableMessageKey("11 02 60");
            return false;
        }

        public override void InterventionCode_11_02_64(IMessages messages, int occurrenceNumber, List<IFieldEdit> interventionCodes, List<IFieldEdit> diagnosisCodes, List<IFieldEdit> diagnosisTypes)
        {
            if (occurrenceNumber > 0)
                CheckInterventionCode_11_02_64(messages, GetFieldEdit(interventionCodes, occurrenceNumber), diagnosisCodes, diagnosisTypes);
            else if (occurrenceNumber == 0)
                foreach (var f in interventionCodes)
                    if (CheckInterventionCode_11_02_64(messages, f, diagnosisCodes, diagnosisTypes))
                        break;
        }

        /// <summary>
        /// Applies to codes whose first five characters are in the six-entry set. Such a code
        /// conflicts with any diagnosis starting "O00" whose upper-cased diagnosis type is "M",
        /// "1", "2", "W", "X" or "Y". Both sets are rebuilt on each call.
        /// </summary>
        private bool CheckInterventionCode_11_02_64(IMessages messages, IFieldEdit? interventionCode, List<IFieldEdit> diagnosisCodes, List<IFieldEdit> diagnosisTypes)
        {
            if (interventionCode != null)
            {
                var interventionCodesSet = new HashSet<string>();
                interventionCodesSet.Add("1RD89");
                interventionCodesSet.Add("1RF52");
                interventionCodesSet.Add("1RF56");
                interventionCodesSet.Add("1RF80");
                interventionCodesSet.Add("1RF87");
                interventionCodesSet.Add("1RF89");
                var interventionCodeLeft5 = interventionCode.Left(5);
                if (interventionCodesSet.Contains(interventionCodeLeft5))
                {
                    var diagnosisTypesSet = new HashSet<string>() { "M", "1", "2", "W", "X", "Y" };
                    foreach (var f in diagnosisCodes)
                    {
                        // The type is taken from the same occurrence as the diagnosis, so
                        // diagnosisTypes must be aligned with diagnosisCodes; the type field is
                        // also cited in the message.
                        var diagnosisTypeUpper = diagnosisTypes[f.OccurrenceNumber - 1].ValidateValue.ToUpper();
                        if (f.Left(3) == "O00" && diagnosisTypesSet.Contains(diagnosisTypeUpper))
                        {
                            messages.Create("11 02 64", interventionCode, f, diagnosisTypes[f.OccurrenceNumber - 1]);
                            return true;
                        }
                    }
                }
            }
            messages.AddNotApplicableMessageKey("11 02 64");
            return false;
        }

        public override void InterventionCode_11_02_65(IMessages messages, int occurrenceNumber, List<IFieldEdit> interventionCodes)
        {
            if (occurrenceNumber > 0)
                CheckInterventionCode_11_02_65(messages, interventionCodes[occurrenceNumber - 1], interventionCodes);
            else if (occurrenceNumber == 0)
                foreach (var f in interventionCodes)
                    if (CheckInterventionCode_11_02_65(messages, f, interventionCodes))
                        break;
        }

        /// <summary>
        /// A code starting "5CA88" or "5CA89" fires when any intervention code in the record starts
        /// "5AC30". The checked code itself cannot match because its prefix differs, so only other
        /// occurrences count.
        /// </summary>
        private bool CheckInterventionCode_11_02_65(IMessages messages, IFieldEdit interventionCode, List<IFieldEdit> interventionCodes)
        {
            if (interventionCode.Left(5) == "5CA88" || interventionCode.Left(5) == "5CA89")
            {
                foreach (var f in interventionCodes)
                {
                    if (f.Left(5) == "5AC30")
                    {
                        messages.Create("11 02 65", interventionCode, f);
                        return true;
                    }
                }
            }
            messages.AddNotApplicableMessageKey("11 02 65");
            return false;
        }

        public override void InterventionCode_11_02_67(IMessages messages, int occurrenceNumber, List<IFieldEdit> interventionCodes, List<IFieldEdit> diagnosisCodes)
        {
            if (occurrenceNumber > 0)
                CheckInterventionCode_11_02_67(messages, interventionCodes[occurrenceNumber - 1], diagnosisCodes);
            else if (occurrenceNumber == 0)
                foreach (var f in interventionCodes)
                    if (CheckInterventionCode_11_02_67(messages, f, diagnosisCodes))
                        break;
        }

        /// <summary>
        /// Applies to codes whose first five characters are "5MD50" through "5MD56". Unlike the
        /// prefix tests elsewhere, the whole upper-cased diagnosis must equal "O34201", so a longer
        /// value does not fire.
        /// </summary>
        private bool CheckInterventionCode_11_02_67(IMessages messages, IFieldEdit interventionCode, List<IFieldEdit> diagnosisCodes)
        {
            var interventionCodesSet = new HashSet<string>() { "5MD50", "5MD51", "5MD52", "5MD53", "5MD54", "5MD55", "5MD56" };
            if (interventionCodesSet.Contains(interventionCode.Left(5)))
            {
                foreach (var f in diagnosisCodes)
                {
                    if (f.ValidateValue.ToUpper() == "O34201")
                    {
                        messages.Create("11 02 67", interventionCode, f);
                        return true;
                    }
                }
            }
            messages.AddNotApplicableMessageKey("11 02 67");
            return false;
        }

        /// <summary>
        /// Single-occurrence mode passes that occurrence's date and flag. Walk mode iterates the
        /// codes and uses each code's occurrence number to pick its date and flag, so all three
        /// lists must be aligned.
        /// </summary>
        public override void InterventionCode_11_02_68(IMessages messages, int occurrenceNumber, List<IFieldEdit> interventionCodes, List<IFieldEdit> interventionDates, List<IFieldEdit> preAdmitFlags)
        {
            if (occurrenceNumber > 0)
                CheckInterventionCode_11_02_68(messages, occurrenceNumber, interventionDates[occurrenceNumber - 1], preAdmitFlags[occurrenceNumber - 1], interventionCodes, interventionDates);
            else if (occurrenceNumber == 0)
                foreach (var f in interventionCodes)
                    if (CheckInterventionCode_11_02_68(messages, f.OccurrenceNumber, interventionDates[f.OccurrenceNumber - 1], preAdmitFlags[f.OccurrenceNumber - 1], interventionCodes, interventionDates))
                        break;
        }

        /// <summary>
        /// Applies when the occurrence has a valid intervention date and a pre-admit flag of
        /// exactly "Y". It then examines the group of codes from this occurrence up to, but not
        /// including, the next occurrence that has its own valid intervention date. If any code in
        /// the group is outside both exclusion sets, "11 02 68" is raised, citing the date and the
        /// flag.
        /// </summary>
        private bool CheckInterventionCode_11_02_68(IMessages messages, int occurrenceNumber, IFieldEdit interventionDate, IFieldEdit preAdmitFlag, List<IFieldEdit> interventionCodes, List<IFieldEdit> interventionDates)
        {
            if (cCommonMethods.IsDate(interventionDate.ValidateValue) && preAdmitFlag.ValidateValue == "Y")
            {
                var messageRequired = false;
                // A code is excluded if its first seven characters are in this set or its first
                // nine characters are in the next one; either match is enough.
                var codesToExcludeSetLeft7 = new HashSet<string>() { "1GJ77HA", "1GJ77LA", "1GJ77QB" };
                var codesToExcludeSetLeft9 = new HashSet<string>() { "1GJ77LALG", "1GV52HAHE", "1GV52HATK", "1GZ31CAEP", "1GZ31CAND", "1GZ31CAPK",
                        "1GZ31CRND", "1GZ31GPND", "1IS53GRLF", "1IS53HNLF", "1IS53LALF", "1LZ35HHC6", "1LZ35HRC6", "1NF53BTQB", "1NF53BTTS",
                        "1NF53DAQB", "1NF53DATS", "1NF53HATS", "1NF53LAQB", "1NF53LATS", "1NK53BTTS", "1NK53CATS", "1NK53DATS", "1NK53HATS",
                        "1NK53LAQB", "1NK53LATS", "1NK53TGTS", "1OT52HATS", "1OT52HHD1", "1OT52HHD2", "1OT52HHD3", "5AC30ALI2", "5AC30CAI2",
                        "5AC30CKA2", "5AC30CKI2", "1ZZ35HA1C", "1IL35HA1C", "1IL35HH1C" };
                // Example: occurrence 2 is dated with flag "Y" and code "1GJ77HA", and occurrence
                // 3 is undated with a code in neither set. Occurrence 2 is excluded, while
                // occurrence 3 sets messageRequired and the message fires. Had occurrence 3
                // carried a date, the walk would stop there and nothing would fire.
                foreach (var f in interventionCodes)
                {
                    // If we have reached a later occurrence with an intervention date then stop checking
                    if (f.OccurrenceNumber > occurrenceNumber && cCommonMethods.IsDate(interventionDates[f.OccurrenceNumber - 1].ValidateValue)) break;

                    // Only do the editing from the current occurrence on
                    if (f.OccurrenceNumber >= occurrenceNumber)
                    {
                        var codeLeft7 = f.Left(7);
                        var codeLeft9 = f.Left(9);

                        // Exclude those edits in the left 7/9 lists from the mandatory intervention list
                        if (!codesToExcludeSetLeft7.Contains(codeLeft7) && !codesToExcludeSetLeft9.Contains(codeLeft9))
                        {
                            messageRequired = true;
                            break;
                        }
                    }
                }
                if (messageRequired)
                {
                    messages.Create("11 02 68", interventionDate, preAdmitFlag);
                    return true;
                }
            }
            messages.AddNotApplicableMessageKey("11 02 68");
            return false;
        }

        public override void InterventionAttributeStatus_11_03_05_A(IMessages messages, int occurrenceNumber, List<IFieldEdit> interventionAttributeStatuses)
        {
            if (occurrenceNumber > 0)
                CheckInterventionAttributeStatus_11_03_05_A(messages, interventionAttributeStatuses[occurrenceNumber - 1]);
            else if (occurrenceNumber == 0)
                foreach (var f in interventionAttributeStatuses)
                    if (CheckInterventionAttributeStatus_11_03_05_A(messages, f))
                        break;
        }

        /// <summary>
        /// Fires when the status has a value but Left(1) returns an empty string; otherwise the
        /// rule is not applicable.
        /// </summary>
        private bool CheckInterventionAttributeStatus_11_03_05_A(IMessages messages, IFieldEdit interventionAttributeStatus)
        { 
            if (interventionAttributeStatus.ValidateValue.Length > 0 && interventionAttributeStatus.Left(1).Length == 0)
            {
                messages.Create("11 03 05A", interventionAttributeStatus);
                return true;
            }
            messages.AddNotApplicableMessageKey("11 03 05A");
            return false;
        }
    }
}
