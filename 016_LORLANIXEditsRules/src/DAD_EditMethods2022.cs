/*
 * Runs one layer of record edits: each override reads IFieldEdit values, tests them against
 * literal code sets, prefixes or other fields, and then either calls messages.Create with a rule
 * key and the fields involved or calls messages.AddNotApplicableMessageKey with that same key.
 * Methods that take an occurrenceNumber check one occurrence when it is positive, or loop over
 * every occurrence when it is zero and stop at the first one whose private Check helper returns
 * true. Parallel lists such as codes, types and attributes are indexed by OccurrenceNumber - 1, so
 * they must line up and occurrence numbers must be 1-based. Several overrides have empty bodies,
 * so for those rules this class produces neither a message nor a not-applicable key.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess.Cache.LookUps;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// No override here calls its base method, so each one fully replaces the DAD_EditMethods2021
    /// rule of the same name; edits not listed here keep the base behaviour.
    /// </summary>
    public class DAD_EditMethods2022 : DAD_EditMethods2021
    {
        /// <summary>
        /// The constructor is internal, so only code in this assembly can create the class; the
        /// cached lookups go straight to the base constructor and are not used by any method in
        /// this class.
        /// </summary>
        internal DAD_EditMethods2022(CachedLookUps cachedLookUps) : base(cachedLookUps) { }

        public override void ResponsibilityForPayment_03_06_05_A(IMessages messages, IFieldEdit responsibilityForPayment)
        {
            // The set is rebuilt on each call and HashSet<string> compares with the default
            // ordinal, case-sensitive comparer, so only an exact two-character match such as "01"
            // passes; "1", " 01" and "06" all fail.
            HashSet<string> validValues = new HashSet<string> { "01", "02", "03", "04", "05", "07", "08", "09", "10", "11", "12", "13", "14" };

            // An empty value always passes. For example, "" takes the else branch and gets the
            // not-applicable key, while "06" is non-empty and not in the set, so it raises the
            // edit.
            if (responsibilityForPayment.ValidateValue.Length > 0 && !validValues.Contains(responsibilityForPayment.ValidateValue))
            {
                messages.Create("03 06 05A_2022", responsibilityForPayment);
            }
            else
            {
                messages.AddNotApplicableMessageKey("03 06 05A_2022");
            }
        }

        public override void IndigenousIdentity_03_31_05A(IMessages messages, IFieldEdit indiginousIdentity)
        {
            HashSet<string> validvalues = new HashSet<string> { "1", "2", "3", "4", "5", "6", "7", "8" };

            // Same pattern as the payment check: an empty value passes, and a value such as "9" or
            // "01" raises because the set holds only the single characters "1" to "8".
            if (indiginousIdentity.ValidateValue.Length > 0 && !validvalues.Contains(indiginousIdentity.ValidateValue))
            {
                messages.Create("03 31 05A", indiginousIdentity);
            }
            else
            {
                messages.AddNotApplicableMessageKey("03 31 05A");
            }
        }


        public override void RacializedGroups_03_32_05A(IMessages messages, IFieldEdit racializedGroups)
        {
            HashSet<string> validvalues = new HashSet<string> { "A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L", "M" };

            // Matching is case-sensitive, so a lowercase "a" raises even though "A" is in the set;
            // an empty value never raises.
            if (racializedGroups.ValidateValue.Length > 0 && !validvalues.Contains(racializedGroups.ValidateValue))
            {
                messages.Create("03 32 05A", racializedGroups);
            }
            else
            {
                messages.AddNotApplicableMessageKey("03 32 05A");
            }
        }

        /// <summary>
        /// The institution type arrives as a separate string, not as a field, so it is what gets
        /// checked against the set, while the message points at the disposition and institution
        /// fields.
        /// </summary>
        public override void InstitutionTo_05_04_05_D(IMessages messages, string institutionToType, IFieldEdit institutionTo, IFieldEdit dischargeDisposition)
        {
            HashSet<string> validValues = new HashSet<string> { "0", "6", "8", "F", "J", "M", "N", "U" };

            // All three conditions must hold. For example, institutionTo "1234", disposition "04"
            // and type "2" raise the edit; the same values with type "6", or with disposition
            // "10", do not.
            if (institutionTo.ValidateValue.Length > 0 && dischargeDisposition.ValidateValue == "04" && !validValues.Contains(institutionToType))
            {
                messages.Create("05 04 05D_2022", dischargeDisposition, institutionTo);
            }
            else
            {
                messages.AddNotApplicableMessageKey("05 04 05D_2022");
            }
        }

        /// <summary>
        /// Mirrors the 05_04_05_D check, but for disposition "10" and with a different set of
        /// allowed institution types.
        /// </summary>
        public override void InstitutionTo_05_04_05_E(IMessages messages, string institutionToType, IFieldEdit institutionTo, IFieldEdit dischargeDisposition)
        {
            HashSet<string> validValues = new HashSet<string> { "1", "2", "3", "5", "9", "S", "U" };

            // An empty institutionTo always passes, whatever the disposition or type. For example,
            // disposition "10" with type "4" raises only when institutionTo is non-empty.
            if (institutionTo.ValidateValue.Length > 0 && dischargeDisposition.ValidateValue == "10" && !validValues.Contains(institutionToType))
            {
                messages.Create("05 04 05E", dischargeDisposition, institutionTo);
            }
            else
            {
                messages.AddNotApplicableMessageKey("05 04 05E");
            }
        }



        /// <summary>
        /// Raises when the discharge disposition is one of the listed exit codes and some
        /// intervention starting with "1GZ31" has status attribute "0" at the same occurrence.
        /// </summary>
        public override void DischargeDisposition_05_05_05_G(IMessages messages, IFieldEdit dischargeDisposition, List<IFieldEdit> interventionCodes, List<IFieldEdit> statusAttribute)
        {
            // Membership is an exact match on the whole disposition value, so "066" or "6" does
            // not count.
            HashSet<string> exitCodes = new HashSet<string>();
            exitCodes.Add("66");
            exitCodes.Add("67");
            exitCodes.Add("72");
            exitCodes.Add("73");
            exitCodes.Add("74");

            List<IFieldEdit> entries = new List<IFieldEdit>();

            if (exitCodes.Contains(dischargeDisposition.ValidateValue))
            {

                // Interventions are scanned in list order, and the first qualifying one ends the
                // method, so at most one message is created.
                foreach (IFieldEdit interventionCode in interventionCodes)
                {
                    if (interventionCode.Left(5) == "1GZ31")
                    {
                        entries.Add(interventionCode);

                        // The status list is indexed by the intervention's OccurrenceNumber - 1,
                        // so it must have an entry for every intervention occurrence. A non-"0"
                        // status lets the scan go on to later interventions.
                        if (statusAttribute[interventionCode.OccurrenceNumber - 1].ValidateValue == "0")
                        {
                            entries.Add(statusAttribute[interventionCode.OccurrenceNumber - 1]);
                            entries.Add(dischargeDisposition);
                            // The message lists every 1GZ31 intervention seen so far, then the
                            // matching status and the disposition. For example, if interventions 1
                            // and 3 both start with 1GZ31 and only status 3 is "0", the fields are
                            // intervention 1, intervention 3, status 3 and the disposition.
                            messages.Create("05 05 05G", entries.ToArray());
                            return;
                        }
                    }
                }
            }
            // Reached when the disposition is not an exit code, or when no 1GZ31 intervention has
            // status "0".
            messages.AddNotApplicableMessageKey("05 05 05G");
        }




        /// <summary>
        /// Occurrence 0 checks the whole record, occurrence 1 checks only the main diagnosis, and
        /// any other value, negative numbers included, runs the other-diagnosis check over the full
        /// list.
        /// </summary>
        public override void DiagnosisCode_10_02_05(IMessages messages, int occurrenceNumber, List<IFieldEdit> diagnosisCodes, List<IFieldEdit> diagnosisTypes, List<IFieldEdit> patientServices, List<IFieldEdit> transferTypes)
        {
            switch (occurrenceNumber)
            {
                // The main check runs for the diagnosis with occurrence 1, paired with the type at
                // that index. If no diagnosis has occurrence 2, the other-diagnosis check does not
                // run at all.
                case (0):
                    foreach (IFieldEdit diagnosisCode in diagnosisCodes)
                    {
                        // The other-diagnosis check scans all diagnoses itself, so with occurrence
                        // 0 it runs only once, at the second diagnosis.
                        if (diagnosisCode.OccurrenceNumber == 1)
                        {
                            CheckMainDiagnosisCode_10_02_05(messages, diagnosisCode, diagnosisTypes[diagnosisCode.OccurrenceNumber - 1], patientServices, transferTypes);
                        }
                        else if (diagnosisCode.OccurrenceNumber == 2)
                        {
                            CheckOtherDiagnosisCode_10_02_05(messages, diagnosisCodes, diagnosisTypes, patientServices, transferTypes);
                        }
                    }
                    break;

                case (1):
                    // diagnosisCodes[0] and diagnosisTypes[0] are taken without any check, so both
                    // lists must be non-empty when occurrence 1 is requested.
                    CheckMainDiagnosisCode_10_02_05(messages, diagnosisCodes[0], diagnosisTypes[0], patientServices, transferTypes);
                    break;

                default:
                    // The occurrence number itself is not passed on; the helper always scans every
                    // service and diagnosis.
                    CheckOtherDiagnosisCode_10_02_05(messages, diagnosisCodes, diagnosisTypes, patientServices, transferTypes);
                    break;
            }
        }

        /// <summary>
        /// Looks only at the first patient service. It raises when that service is "99" and the
        /// main diagnosis does not start with any listed four- or five-character exempt prefix.
        /// </summary>
        private void CheckMainDiagnosisCode_10_02_05(IMessages messages, IFieldEdit diagnosisCode, IFieldEdit diagnosisType, List<IFieldEdit> patientServices, List<IFieldEdit> transferTypes)
        {
            HashSet<string> cat5Codes = new HashSet<string> { "Z590", "Z591", "Z598", "Z740", "Z741", "Z742", "Z743", "Z748", "Z751", "Z753", "Z755", "Z758", "Z762", "Z763", "Z764" };
            HashSet<string> cat2Codes = new HashSet<string> { "Z7520", "Z7529", "Z7540", "Z7549" };
            // diagCode3 holds the first four characters and diagCode4 the first five, despite the
            // names; the four-character prefix is tested against cat5Codes and the five-character
            // prefix against cat2Codes.
            string diagCode3 = diagnosisCode.Left(4);
            string diagCode4 = diagnosisCode.Left(5);

            // For example, with service "99", a main diagnosis "Z7521" has Left(4) "Z752", which
            // is not in cat5Codes, and Left(5) "Z7521", which is not in cat2Codes, so it raises;
            // "Z7520" matches cat2Codes and passes.
            if (patientServices[0].ValidateValue == "99" && !cat5Codes.Contains(diagCode3) && !cat2Codes.Contains(diagCode4))
            {
                // The message always points at transferTypes[0], so that list must have at least
                // one entry.
                messages.Create("M10 02 05_2022", new IFieldEdit[] { diagnosisCode, diagnosisType, transferTypes[0] });
            }
            else
            {
                messages.AddNotApplicableMessageKey("M10 02 05_2022");
            }
        }

        /// <summary>
        /// Checks each later "99" service against the diagnoses whose type letter equals that
        /// service's transfer type. The cat5Codes set here also includes Z650 and Z653, which the
        /// main check does not exempt.
        /// </summary>
        private void CheckOtherDiagnosisCode_10_02_05(IMessages messages, List<IFieldEdit> diagnosisCodes, List<IFieldEdit> diagnosisTypes, List<IFieldEdit> patientServices, List<IFieldEdit> transferTypes)
        {
            bool isOOH = false;
            string diagType = "";
            string transferType = "";
            HashSet<string> cat5Codes = new HashSet<string> { "Z590", "Z591", "Z598", "Z650", "Z653", "Z740", "Z741", "Z742", "Z743", "Z748", "Z751", "Z753", "Z755", "Z758", "Z762", "Z763", "Z764" };
            HashSet<string> cat2Codes = new HashSet<string> { "Z7520", "Z7529", "Z7540", "Z7549" };
            string diagCode3 = "";
            string diagCode4 = "";
            int serviceIndex = 0;
            int diagIndex = 0;

            foreach (IFieldEdit patientService in patientServices)
            {
                // serviceIndex becomes the service's own zero-based position, taken from its
                // OccurrenceNumber, and the test serviceIndex > 0 below skips the first service,
                // which only the main-diagnosis check looks at.
                serviceIndex = cCommonMethods.ParseInteger(patientServices[patientService.OccurrenceNumber - 1].OccurrenceNumber) - 1;
                if (serviceIndex > 0)
                {
                    // Each "99" service starts out flagged and resets diagIndex, so the diagnosis
                    // named in the message always belongs to the service being scanned.
                    if (patientServices[serviceIndex].ValidateValue == "99")
                    {
                        isOOH = true;
                        diagIndex = 0;
                        // The transfer type is upper-cased here, and each diagnosis type is
                        // upper-cased below, so "w" and "W" compare as equal.
                        transferType = transferTypes[serviceIndex].ValidateValue.ToUpper();
                        foreach (IFieldEdit diagnosisCode in diagnosisCodes)
                        {
                            // The main diagnosis, occurrence 1, is left out because only other
                            // diagnoses are linked to a transfer type here.
                            if (diagnosisCode.OccurrenceNumber > 1)
                            {
                                diagCode3 = diagnosisCode.Left(4);
                                diagCode4 = diagnosisCode.Left(5);
                                diagType = diagnosisTypes[diagnosisCode.OccurrenceNumber - 1].ValidateValue.ToUpper();
                                // Taken together this holds only when the diagnosis type equals
                                // the transfer type and that type is W, X or Y; any other transfer
                                // type never matches, which leaves the flag set.
                                if ((transferType == "W" && diagType == transferType) || (transferType == "X" && diagType == transferType) || (transferType == "Y" && diagType == transferType))
                                {
                                    if (cat5Codes.Contains(diagCode3) || cat2Codes.Contains(diagCode4))
                                    {
                                        // One exempt diagnosis clears the flag set for this "99"
                                        // service.
                                        isOOH = false;
                                    }
                                    else
                                    {
                                        // diagIndex ends up at the last matching diagnosis that is
                                        // not exempt; it is the one reported if the flag stays
                                        // set.
                                        diagIndex = diagnosisCode.OccurrenceNumber - 1;
                                    }
                                }
                            }
                        }
                        // The first "99" service without an exempt diagnosis decides; later
                        // services are not scanned.
                        if (isOOH) break;
                    }
                }
            }

            // If a "99" service has no diagnosis of its transfer type at all, the flag stays true
            // and diagIndex stays 0, so the message names the first diagnosis and type with that
            // service's transfer type.
            if (isOOH)
            {
                // serviceIndex holds the "99" service that set the flag.
                messages.Create("O10 02 05_2022", new IFieldEdit[] { diagnosisCodes[diagIndex], diagnosisTypes[diagIndex], transferTypes[serviceIndex] });
            }
            else
            {
                messages.AddNotApplicableMessageKey("O10 02 05_2022");
            }
        }



        /// <summary>
        /// Raises when any diagnosis starts with one of the listed four-character prefixes and no
        /// diagnosis equals one of the exception codes.
        /// </summary>
        public override void DiagnosisCode_10_02_16_Z(IMessages messages, List<IFieldEdit> diagnosisCodes)
        {
            HashSet<string> validCodes = new HashSet<string> { "T400", "T401", "T402", "T403", "T404", "T406" };
            bool hasCode = false;

            List<IFieldEdit> entries = new List<IFieldEdit>();

            foreach (IFieldEdit diagnosisCode in diagnosisCodes)
            {
                // Only the first matching diagnosis is needed, so the loop stops there.
                if (validCodes.Contains(diagnosisCode.Left(4)))
                {
                    hasCode = true;
                    break;
                }
            }

            bool hasExceptionCode = false;
            HashSet<string> exceptCodes = new HashSet<string> { "X42", "X62", "X85", "Y12" };
            // entries collects the diagnoses in order up to and including the first exception
            // code. Since the message is created only when there is no exception, it always
            // carries every diagnosis.
            foreach (IFieldEdit diagnosisCode in diagnosisCodes)
            {
                entries.Add(diagnosisCode);
                // The whole value is compared, not a prefix, so only a value exactly equal to
                // "X42", "X62", "X85" or "Y12" counts as an exception.
                if (exceptCodes.Contains(diagnosisCode.ValidateValue))
                {
                    hasExceptionCode = true;
                    break;
                }
            }

            // For example, codes "T401" and "R51" raise with both fields attached; add "X62" and
            // the edit becomes not applicable. An empty list leaves hasCode false.
            if (hasCode && !hasExceptionCode)
            {
                messages.Create("10_02_16_Z", entries.ToArray());
            }
            else
            {
                messages.AddNotApplicableMessageKey("10_02_16_Z");
            }
        }

        /// <summary>
        /// Same structure as the 10_02_16_Z edit, keyed on a three-character "T51" prefix and using
        /// its own exception set.
        /// </summary>
        public override void DiagnosisCode_10_02_16_AA(IMessages messages, List<IFieldEdit> diagnosisCodes)
        {
            bool hasCode = false;
            List<IFieldEdit> entries = new List<IFieldEdit>();

            foreach (IFieldEdit diagnosisCode in diagnosisCodes)
            {
                // Left(3) is compared by plain equality, so "T510" and "T519" both count and "t51"
                // does not.
                if (diagnosisCode.Left(3) == "T51")
                {
                    hasCode = true;
                    break;
                }
            }

            bool hasExceptionCode = false;
            HashSet<string> exceptCodes = new HashSet<string> { "X45", "X65", "X85", "Y15" };
            foreach (IFieldEdit diagnosisCode in diagnosisCodes)
            {
                entries.Add(diagnosisCode);
                if (exceptCodes.Contains(diagnosisCode.ValidateValue))
                {
                    hasExceptionCode = true;
                    break;
                }
            }

            if (hasCode && !hasExceptionCode)
            {
                messages.Create("10_02_16_AA", entries.ToArray());
            }
            else
            {
                messages.AddNotApplicableMessageKey("10_02_16_AA");
            }
        }

        /// <summary>
        /// Same structure again, keyed on the four-character prefix "T407"; its exception set is
        /// the same as the 10_02_16_Z edit's.
        /// </summary>
        public override void DiagnosisCode_10_02_16_BB(IMessages messages, List<IFieldEdit> diagnosisCodes)
        {
            bool hasCode = false;
            List<IFieldEdit> entries = new List<IFieldEdit>();

            foreach (IFieldEdit diagnosisCode in diagnosisCodes)
            {
                if (diagnosisCode.Left(4) == "T407")
                {
                    hasCode = true;
                    break;
                }
            }

            bool hasExceptionCode = false;
            HashSet<string> exceptCodes = new HashSet<string> { "X42", "X62", "X85", "Y12" };
            foreach (IFieldEdit diagnosisCode in diagnosisCodes)
            {
                entries.Add(diagnosisCode);
                if (exceptCodes.Contains(diagnosisCode.ValidateValue))
                {
                    hasExceptionCode = true;
                    break;
                }
            }

            if (hasCode && !hasExceptionCode)
            {
                messages.Create("10_02_16_BB", entries.ToArray());
            }
            else
            {
                messages.AddNotApplicableMessageKey("10_02_16_BB");
            }
        }

        /// <summary>
        /// A positive occurrence checks that one diagnosis against all the others; zero checks each
        /// diagnosis in turn; a negative occurrence does nothing and records no key.
        /// </summary>
        public override void DiagnosisCode_10_02_92(IMessages messages, int occurrenceNumber, List<IFieldEdit> diagnosisCodes, List<IFieldEdit> diagnosisTypes)
        {
            if (occurrenceNumber > 0)
            {
                CheckDiagnosisCode_10_02_92(messages, diagnosisCodes[occurrenceNumber - 1], diagnosisTypes[occurrenceNumber - 1], diagnosisCodes, diagnosisTypes);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit diagnosisCode in diagnosisCodes)
                {
                    // Each diagnosis that does not raise adds a not-applicable key on its own, so
                    // one pass over the whole record can add that key several times before the
                    // first hit ends the loop.
                    bool check = CheckDiagnosisCode_10_02_92(messages, diagnosisCode, diagnosisTypes[diagnosisCode.OccurrenceNumber - 1], diagnosisCodes, diagnosisTypes);
                    if (check)
                    {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Returns true only after creating a message, which lets the caller stop looping at the
        /// first hit.
        /// </summary>
        private bool CheckDiagnosisCode_10_02_92(IMessages messages, IFieldEdit diagnosisCode, IFieldEdit diagnosisType, List<IFieldEdit> diagnosisCodes, List<IFieldEdit> diagnosisTypes)
        {
            string diagCode3 = diagnosisCode.Left(3);
            string diagType = diagnosisType.ValidateValue.ToUpper();
            HashSet<string> cerebCodes = new HashSet<string>();
            cerebCodes.Add("I60");
            cerebCodes.Add("I61");
            cerebCodes.Add("I63");
            cerebCodes.Add("I64");
            // Type comparison is done after ToUpper, so a lowercase "w" passes; any type outside
            // this set keeps either diagnosis from taking part.
            HashSet<string> validTypes = new HashSet<string> { "M", "1", "2", "3", "W", "X", "Y" };

            if (cerebCodes.Contains(diagCode3) && validTypes.Contains(diagType))
            {
                // Every diagnosis in the list is searched, including the one being checked, for a
                // partner whose first four characters are "G459" and whose type is in the same
                // set.
                foreach (IFieldEdit diagnosisCode2 in diagnosisCodes)
                {
                    string diagCode4 = diagnosisCode2.Left(4);
                    string diagType2 = diagnosisTypes[diagnosisCode2.OccurrenceNumber - 1].ValidateValue.ToUpper();

                    if (diagCode4 == "G459" && validTypes.Contains(diagType2))
                    {
                        // For example, "I631" with type "M" and "G459" with type "1" raise with
                        // both code/type pairs; the same pair with a G459 type of "9" does not.
                        messages.Create("10 02 92_2022", diagnosisCode, diagnosisType, diagnosisCode2, diagnosisTypes[diagnosisCode2.OccurrenceNumber - 1]);
                        return true;
                    }
                }
            }

            // Reached when the first diagnosis's prefix or type fails, or when no valid G459
            // partner exists.
            messages.AddNotApplicableMessageKey("10 02 92_2022");
            return false;
        }


        /// <summary>
        /// Uses the same one-or-all dispatch as the 10_02_92 edit, but the occurrence selects an
        /// intervention, and each intervention is checked against the full diagnosis list.
        /// </summary>
        public override void InterventionCode_11_02_56_C(IMessages messages, int occurrenceNumber, List<IFieldEdit> interventionCodes, List<IFieldEdit> diagnosisCodes, List<IFieldEdit> diagnosisTypes)
        {
            if (occurrenceNumber > 0)
            {
                CheckInterventionCode_11_02_56_C(messages, interventionCodes[occurrenceNumber - 1], diagnosisCodes, diagnosisTypes);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit interventionCode in interventionCodes)
                {
                    bool check = CheckInterventionCode_11_02_56_C(messages, interventionCode, diagnosisCodes, diagnosisTypes);
                    if (check)
                    {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Raises when the intervention starts with "1PC89" or "1PC91" and some diagnosis starts
        /// with "Z524" and has type "M".
        /// </summary>
        private bool CheckInterventionCode_11_02_56_C(IMessages messages, IFieldEdit interventionCode, List<IFieldEdit> diagnosisCodes, List<IFieldEdit> diagnosisTypes)
        {
            List<IFieldEdit> entries = new List<IFieldEdit>();

            if (interventionCode.Left(5) == "1PC89" || interventionCode.Left(5) == "1PC91")
            {
                entries.Add(interventionCode);

                // The diagnoses are added to entries as they are scanned, so the message lists the
                // intervention and then every diagnosis up to and including the matching Z524.
                foreach (IFieldEdit diagnosisCode in diagnosisCodes)
                {
                    string diagCode4 = diagnosisCode.Left(4);
                    entries.Add(diagnosisCode);

                    // The type is upper-cased before the compare, so "m" also matches. For
                    // example, intervention "1PC91..." with diagnoses "K80", then "Z5240" of type
                    // "M", yields fields intervention, K80, Z5240.
                    if (diagCode4 == "Z524" && diagnosisTypes[diagnosisCode.OccurrenceNumber - 1].ValidateValue.ToUpper() == "M")
                    {
                        messages.Create("11 02 56C", entries.ToArray());
                        return true;
                    }
                }
            }

            messages.AddNotApplicableMessageKey("11 02 56C");
            return false;
        }


        /// <summary>
        /// The empty override replaces the base rule, so this edit produces no message and no
        /// not-applicable key.
        /// </summary>
        public override void InterventionCode_11_02_58(IMessages messages, List<IFieldEdit> interventionCodes, List<IFieldEdit> episodeStartDates) { }

        /// <summary>
        /// The occurrence selects an intervention date and pre-admit flag; the helper then looks at
        /// that intervention and the ones that follow it.
        /// </summary>
        public override void InterventionCode_11_02_68(IMessages messages, int occurrenceNumber, List<IFieldEdit> interventionCodes, List<IFieldEdit> interventionDates, List<IFieldEdit> preAdmitFlags)
        {
            if (occurrenceNumber > 0)
            {
                CheckInterventionCode_11_02_68(messages, occurrenceNumber, interventionDates[occurrenceNumber - 1], preAdmitFlags[occurrenceNumber - 1], interventionCodes, interventionDates);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit interventionCode in interventionCodes)
                {
                    // In the all-occurrences loop, each intervention's own OccurrenceNumber is
                    // passed along, so the scan window moves with it.
                    bool check = CheckInterventionCode_11_02_68(messages, interventionCode.OccurrenceNumber, interventionDates[interventionCode.OccurrenceNumber - 1], preAdmitFlags[interventionCode.OccurrenceNumber - 1], interventionCodes, interventionDates);
                    if (check)
                    {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// For an intervention with a valid date and a pre-admit flag of "Y", the scan covers that
        /// intervention plus the following ones until the next dated intervention, and raises if
        /// any of them is not in either code list.
        /// </summary>
        private bool CheckInterventionCode_11_02_68(IMessages messages, int occurrenceNumber, IFieldEdit interventionDate, IFieldEdit preAdmitFlag, List<IFieldEdit> interventionCodes, List<IFieldEdit> interventionDates)
        {
            // An unparseable date or any flag other than an exact "Y" skips the scan and adds the
            // not-applicable key.
            if (cCommonMethods.IsDate(interventionDate.ValidateValue) && preAdmitFlag.ValidateValue == "Y")
            {
                bool hasNotCanCodes = false;
                HashSet<string> validCodes = new HashSet<string> { "1GJ77HA", "1GJ77LA", "1GJ77QB", "5AC30AP" };
                HashSet<string> validCodes2 = new HashSet<string> { "1GJ77LALG", "1GV52HAHE", "1GV52HATK", "1GZ31CAEP", "1GZ31CAND", "1GZ31CRND", "1GZ31GPND", "1IL35HH1C", "1IS53GRLF", "1IS53HNLF", "1IS53LALF", "1LZ35HHC6", "1LZ35HRC6", "1NF53BTQB", "1NF53BTTS", "1NF53DAQB", "1NF53DATS", "1NF53HATS", "1NF53LAQB", "1NF53LATS", "1NK53BTTS", "1NK53CATS", "1NK53DATS", "1NK53HATS", "1NK53LAQB", "1NK53LATS", "1OT52HATS", "1OT52HHD1", "1OT52HHD2", "1OT52HHD3", "1ZZ35HA1C", "5AC24CKBD", "5AC24CKW6", "5AC30CAI2", "5AC30CKI2" };

                foreach (IFieldEdit interventionCode in interventionCodes)
                {
                    // The scan stops at the first later intervention that has a valid date.
                    // Earlier occurrences fail both tests and are skipped, so the list should be
                    // in ascending occurrence order. For example, with occurrence 2 and dates on 2
                    // and 4, interventions 2 and 3 are checked and the scan stops at 4.
                    if (interventionCode.OccurrenceNumber > occurrenceNumber && cCommonMethods.IsDate(interventionDates[interventionCode.OccurrenceNumber - 1].ValidateValue))
                    {
                        break;
                    }
                    else if (interventionCode.OccurrenceNumber >= occurrenceNumber)
                    {
                        string intervCode7 = interventionCode.Left(7);
                        string intervCode9 = interventionCode.Left(9);

                        // A code passes if its seven-character prefix is in validCodes or its
                        // nine-character prefix is in validCodes2; one failing code in the window
                        // is enough to raise.
                        if (!validCodes.Contains(intervCode7) && !validCodes2.Contains(intervCode9))
                        {
                            hasNotCanCodes = true;
                        }
                    }
                }

                if (hasNotCanCodes)
                {
                    // The message points only at the date and the pre-admit flag of the starting
                    // occurrence, not at the failing intervention.
                    messages.Create("11 02 68_2022", interventionDate, preAdmitFlag);
                    return true;
                }
            }

            messages.AddNotApplicableMessageKey("11 02 68_2022");
            return false;
        }



        /// <summary>
        /// Only institution types "1" and "5" are checked; any other type goes straight to the
        /// not-applicable key.
        /// </summary>
        public override void MentalHealthLegalStatusUponArrivalToEd_15_15_05b(IMessages messages, string institutionType, List<IFieldEdit> patientServices, IFieldEdit entryCode, IFieldEdit mentalHealthLegalStatusUponArrivalToED)
        {
            if (institutionType == "1" || institutionType == "5")
            {
                bool hasCodes = false;
                foreach (IFieldEdit patientService in patientServices)
                {
                    // The first service for which the inherited CheckPatientServices_64_65 returns
                    // true is enough.
                    if (CheckPatientServices_64_65(patientService))
                    {
                        hasCodes = true;
                        break;
                    }
                }

                // Raises when such a service exists, the entry code is anything other than "E"
                // (empty included), and the legal status is filled in. For example, entry code "C"
                // with status "2" raises.
                if (hasCodes && entryCode.ValidateValue != "E" && mentalHealthLegalStatusUponArrivalToED.ValidateValue.Length != 0)
                {
                    messages.Create("15 15 05b", new IFieldEdit[] { mentalHealthLegalStatusUponArrivalToED });
                    return;
                }
            }
            messages.AddNotApplicableMessageKey("15 15 05b");
        }


        /// <summary>
        /// These empty project-field overrides replace their base rules, so none of them produces a
        /// message or a not-applicable key.
        /// </summary>
        public override void ProjectField1_16_01_70(IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField1s, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectField2s) { }
        public override void ProjectField1_16_01_71(IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField1s, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectField2s) { }
        public override void ProjectField1_16_01_72(IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField1s, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectField2s, List<IFieldEdit> interventionCodes) { }


        public override void ProjectField3_16_03_70(IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField3s, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectField4s, List<IFieldEdit> projectField5s, List<IFieldEdit> projectField6s, List<IFieldEdit> projectField7s, List<IFieldEdit> projectField8s, List<IFieldEdit> projectField9s, List<IFieldEdit> projectField10s) { }
        public override void ProjectField3_16_03_71(IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField3s, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectField4s, List<IFieldEdit> projectField5s, List<IFieldEdit> projectField6s, List<IFieldEdit> projectField7s, List<IFieldEdit> projectField8s, List<IFieldEdit> projectField9s, List<IFieldEdit> projectField10s) { }
        public override void ProjectField3_16_03_72(IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField3s, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectField1s, List<IFieldEdit> projectField2s, List<IFieldEdit> projectField4s, List<IFieldEdit> projectField5s, List<IFieldEdit> projectField6s, List<IFieldEdit> projectField7s, List<IFieldEdit> projectField8s, List<IFieldEdit> projectField9s, List<IFieldEdit> projectField10s, List<IFieldEdit> interventionDates) { }

        public override void ProjectField11_16_11_70(IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField11s, List<IFieldEdit> projectNumbers) { }
        public override void ProjectField11_16_11_71(IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField11s, List<IFieldEdit> projectNumbers) { }

        public override void ProjectField12_16_12_70(IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField12s, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectField11s, List<IFieldEdit> projectField13s, List<IFieldEdit> projectField14s, List<IFieldEdit> projectField15s) { }
        public override void ProjectField12_16_12_71(IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField12s, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectField11s, List<IFieldEdit> projectField13s, List<IFieldEdit> projectField14s, List<IFieldEdit> projectField15s) { }

        public override void ProjectField16_16_16_70(IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField16s, List<IFieldEdit> projectNumbers) { }
        public override void ProjectField16_16_16_71(IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField16s, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectField1s, List<IFieldEdit> projectField2s, List<IFieldEdit> interventionCodes) { }

        public override void ProjectField17_16_17_70(IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField17s, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectField16s, List<IFieldEdit> projectField18s, List<IFieldEdit> projectField19s, List<IFieldEdit> projectField20s, List<IFieldEdit> projectField21s, List<IFieldEdit> projectField22s, List<IFieldEdit> projectField23s, List<IFieldEdit> projectField24s) { }
        public override void ProjectField17_16_17_71(IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField17s, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectField1s, List<IFieldEdit> projectField2s, List<IFieldEdit> projectField18s, List<IFieldEdit> projectField19s, List<IFieldEdit> projectField20s, List<IFieldEdit> projectField21s, List<IFieldEdit> projectField22s, List<IFieldEdit> projectField23s, List<IFieldEdit> projectField24s, List<IFieldEdit> interventionDates) { }
        public override void ProjectField17_16_17_72(IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField17s, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectField1s, List<IFieldEdit> projectField2s, List<IFieldEdit> projectField16s, List<IFieldEdit> projectField18s, List<IFieldEdit> projectField19s, List<IFieldEdit> projectField20s, List<IFieldEdit> projectField21s, List<IFieldEdit> projectField22s, List<IFieldEdit> projectField23s, List<IFieldEdit> projectField24s, List<IFieldEdit> interventionDates) { }
        public override void ProjectField17_16_17_73(IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField17s, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectField16s, List<IFieldEdit> projectField18s, List<IFieldEdit> projectField19s, List<IFieldEdit> projectField20s, List<IFieldEdit> projectField21s, List<IFieldEdit> projectField22s, List<IFieldEdit> projectField23s, List<IFieldEdit> projectField24s) { }
        public override void ProjectField17_16_17_74(IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField17s, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectField16s, List<IFieldEdit> projectField18s, List<IFieldEdit> projectField19s, List<IFieldEdit> projectField20s, List<IFieldEdit> projectField21s, List<IFieldEdit> projectField22s, List<IFieldEdit> projectField23s, List<IFieldEdit> projectField24s) { }


        /// <summary>
        /// Raises when no diagnosis has one of the listed three-character prefixes, the
        /// reproductive care level is "0", and a gestational age is present.
        /// </summary>
        public override void GestationalAge_18_06_10_A(IMessages messages, string reproductiveCareLevel, IFieldEdit gestationalAge, List<IFieldEdit> diagnosisCodes)
        {
            bool hasCode = false;
            string diagCode3 = "";
            HashSet<string> diagCodes = new HashSet<string> { "O00", "O01", "O02", "O03", "O05" };
            foreach (IFieldEdit diagnosisCode in diagnosisCodes)
            {
                // Items are read back from the list by occurrence number rather than from the loop
                // variable, so each diagnosis's OccurrenceNumber must be 1-based and within the
                // list.
                diagCode3 = diagnosisCodes[diagnosisCode.OccurrenceNumber - 1].Left(3);
                if (diagCodes.Contains(diagCode3))
                {
                    hasCode = true;
                    break;
                }
            }

            // For example, level "0", age "38" and diagnoses "O80" and "Z37" raise; adding "O021"
            // sets hasCode and the edit becomes not applicable.
            if (!hasCode && reproductiveCareLevel == "0" && gestationalAge.ValidateValue.Length != 0)
            {
                messages.Create("18 06 10A_2022", new IFieldEdit[] { gestationalAge });
            }
            else
            {
                messages.AddNotApplicableMessageKey("18 06 10A_2022");
            }
        }

        /// <summary>
        /// Raises when a gestational age outside the allowed range sits alongside a diagnosis with
        /// one of the listed three-character prefixes.
        /// </summary>
        public override void GestationalAge_18_06_05_G(IMessages messages, string reproductiveCareLevel, IFieldEdit gestationalAge, List<IFieldEdit> diagnosisCodes)
        {
            string diagCode3 = "";
            HashSet<string> diagCodes = new HashSet<string> { "O00", "O01", "O02", "O03", "O05" };
            int gestAge = cCommonMethods.ParseInteger(gestationalAge.ValidateValue);
            // Out of range means below 1 or above 45, with 99 allowed. For example, "50" and "0"
            // are out of range, "99" and "40" are not, and an empty value never is.
            bool gestMax = gestationalAge.ValidateValue.Length > 0 && ((gestAge < 1 || gestAge > 45) && !(gestAge == 99));

            foreach (IFieldEdit diagnosisCode in diagnosisCodes)
            {
                diagCode3 = diagnosisCodes[diagnosisCode.OccurrenceNumber - 1].Left(3);
                // The single & evaluates both sides, but gestMax does not change inside the loop,
                // so an in-range age never raises whatever the diagnoses are.
                if (diagCodes.Contains(diagCode3) & gestMax)
                {
                    messages.Create("18 06 10G", new IFieldEdit[] { gestationalAge });
                    return;
                }
            }
            messages.AddNotApplicableMessageKey("18 06 10G");
        }


        /// <summary>
        /// Runs only when the flag equals "1"; otherwise nothing is recorded, not even a
        /// not-applicable key.
        /// </summary>
        public override void Component_20_07_05_J(IMessages messages, int occurrenceNumber, string cjrrFlag, List<IFieldEdit> cjrrJointIdentifiers, List<IFieldEdit> component1s, List<IFieldEdit> component2s, List<IFieldEdit> component3s, List<IFieldEdit> interventionCodes, List<IFieldEdit> statusAttributes, List<IFieldEdit> extentAttributes, List<IFieldEdit> oohIndicators, List<IFieldEdit> intervJointIdentifiers)
        {
            if (cjrrFlag == "1")
            {
                if (occurrenceNumber > 0)
                {
                    // The occurrence selects a joint identifier and its three components, and
                    // these are matched against every intervention.
                    CheckComponent_20_07_05_J(messages, cjrrJointIdentifiers[occurrenceNumber - 1], component1s[occurrenceNumber - 1], component2s[occurrenceNumber - 1], component3s[occurrenceNumber - 1], interventionCodes, statusAttributes, extentAttributes, oohIndicators, intervJointIdentifiers);
                }
                else if (occurrenceNumber == 0)
                {
                    // Stops at the first joint that raises; each joint that does not raise adds
                    // its own not-applicable key.
                    foreach (IFieldEdit cjrrJointIdentifier in cjrrJointIdentifiers)
                    {
                        if (CheckComponent_20_07_05_J(messages, cjrrJointIdentifier, component1s[cjrrJointIdentifier.OccurrenceNumber - 1], component2s[cjrrJointIdentifier.OccurrenceNumber - 1], component3s[cjrrJointIdentifier.OccurrenceNumber - 1], interventionCodes, statusAttributes, extentAttributes, oohIndicators, intervJointIdentifiers))
                        {
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Finds the first intervention on this joint that meets all the conditions, and then
        /// raises only if the components do not include at least two values from the set {"3", "4",
        /// "5"}.
        /// </summary>
        private bool CheckComponent_20_07_05_J(IMessages messages, IFieldEdit cjrrJointIdentifier, IFieldEdit component1, IFieldEdit component2, IFieldEdit component3, List<IFieldEdit> interventionCodes, List<IFieldEdit> statusAttributes, List<IFieldEdit> extentAttributes, List<IFieldEdit> oohIndicators, List<IFieldEdit> intervJointIdentifiers)
        {
            HashSet<string> extentCodes = new HashSet<string> { "1A", "1B", "1C", "2A", "2B", "2C", "2D" };
            // For example, components "3", "5", "1" count two, so abduAdd is true and no message
            // is raised; "3", "1", "" count one, so the edit can raise.
            bool abduAdd = new string[] { component1.ValidateValue, component2.ValidateValue, component3.ValidateValue }.Count(v => v == "3" || v == "4" || v == "5") >= 2;

            foreach (IFieldEdit interventionCode in interventionCodes)
            {
                // All attribute lists are indexed by this intervention's position, so they must
                // hold an entry for every intervention occurrence.
                int i = interventionCode.OccurrenceNumber - 1;
                string intervCode5 = interventionCode.Left(5);
                string intervCode9 = interventionCode.Left(9);
                string status = statusAttributes[i].ValidateValue;
                string extent = extentAttributes[i].ValidateValue;
                string oohIndicator = oohIndicators[i].ValidateValue;
                string intervJoint = intervJointIdentifiers[i].ValidateValue;

                // The intervention must start with "1VG53" but not be "1VG53LASL", have status
                // "P", an extent in the set, an empty OOH indicator, and a non-empty joint
                // identifier equal to this joint's value.
                if (intervCode5 == "1VG53" && intervCode9 != "1VG53LASL" && status == "P" && extentCodes.Contains(extent) && oohIndicator.Length == 0 && intervJoint.Length > 0 && intervJoint == cjrrJointIdentifier.ValidateValue)
                {
                    if (!abduAdd)
                    {
                        messages.Create("20 07 05J_2022", cjrrJointIdentifier, component1, component2, component3, interventionCode, statusAttributes[i], oohIndicators[i]);
                        return true;
                    }
                    else
                    {
                        // The first qualifying intervention decides the result, so later
                        // interventions on the same joint are never examined.
                        messages.AddNotApplicableMessageKey("20 07 05J_2022");
                        return false;
                    }
                }
            }

            messages.AddNotApplicableMessageKey("20 07 05J_2022");
            return false;
        }


        /// <summary>
        /// Applies only to institution numbers starting with "7".
        /// </summary>
        public override void SK_Ancillary_03_12_05(IMessages messages, IFieldEdit institutionNumber, IFieldEdit ancillary12, IFieldEdit ancillary13)
        {
            HashSet<string> validValues = new HashSet<string> { "01", "02", "03", "04", "05", "07", "08", "09", "10", "11", "12", "13", "14" };

            if (institutionNumber.Left(1) == "7")
            {
                // Either branch raises. For example, ancillary12 "06" is non-empty and not in the
                // set, so it raises; ancillary13 "03" is in the set, so it also raises; both empty
                // pass.
                if ((ancillary12.ValidateValue.Length != 0 && !validValues.Contains(ancillary12.ValidateValue))
                    || (ancillary13.ValidateValue.Length != 0 && validValues.Contains(ancillary13.ValidateValue)))
                {
                    messages.Create("SK03 12 05_2022", new IFieldEdit[] { institutionNumber, ancillary12, ancillary13 });
                    return;
                }
            }

            messages.AddNotApplicableMessageKey("SK03 12 05_2022");
        }

        public override void NS_Ancillary_03_20_05(IMessages messages, IFieldEdit institutionNumber, IFieldEdit ancillary20)
        {
            // Any non-empty ancillary20 raises for institution numbers starting with "2", whatever
            // its value.
            if (institutionNumber.Left(1) == "2" && (ancillary20.ValidateValue.Length > 0))
            {
                messages.Create("NS03 20 05_2022", new IFieldEdit[] { institutionNumber, ancillary20 });
            }
            else
            {
                messages.AddNotApplicableMessageKey("NS03 20 05_2022");
            }
        }



        public override void NS_Ancillary_03_26_08(IMessages messages, IFieldEdit institutionNumber, IFieldEdit ancillary26, IFieldEdit ancillary27)
        {
            // The value set is the same one used by the payment and SK edits.
            HashSet<string> validValues = new HashSet<string> { "01", "02", "03", "04", "05", "07", "08", "09", "10", "11", "12", "13", "14" };

            // Same check as the SK rule applied to ancillary 26 and 27, but it keys on
            // institution numbers beginning with "2".
            if (institutionNumber.Left(1) == "2")
            {
                if ((ancillary26.ValidateValue.Length != 0 && !validValues.Contains(ancillary26.ValidateValue))
                    || (ancillary27.ValidateValue.Length != 0 && validValues.Contains(ancillary27.ValidateValue)))
                {
                    messages.Create("NS03 26 08_2022", new IFieldEdit[] { institutionNumber, ancillary26, ancillary27 });
                    return;
                }
            }
            messages.AddNotApplicableMessageKey("NS03 26 08_2022");
        }



        /// <summary>
        /// The empty body records nothing for this rule, not even the not-applicable key.
        /// </summary>
        public override void NS_Ancillary_03_20_16(IMessages messages, IFieldEdit institutionNumber, IFieldEdit ancillary20, IFieldEdit ancillary21, IFieldEdit ancillary22)
        {
            //Archived
        }
        /// <summary>
        /// Applies to institution numbers starting with "2" where ancillary21 and ancillary22 are
        /// both filled.
        /// </summary>
        public override void NS_Ancillary_03_26_16A(IMessages messages, IFieldEdit institutionNumber, IFieldEdit ancillary21, IFieldEdit ancillary22, IFieldEdit ancillary26, IFieldEdit ancillary27)
        {
            if (institutionNumber.Left(1) == "2" && ancillary21.ValidateValue.Length != 0 && ancillary22.ValidateValue.Length != 0)
            {
                // Length <= 0 is simply an empty value. For example, 21 and 22 filled with 26
                // filled and 27 empty raises; all four filled passes.
                if (ancillary26.ValidateValue.Length <= 0 || ancillary27.ValidateValue.Length <= 0)
                {
                    messages.Create("NS03 26 16A", new IFieldEdit[] { institutionNumber, ancillary21, ancillary22, ancillary26, ancillary27 });
                    return;
                }
            }
            messages.AddNotApplicableMessageKey("NS03 26 16A");
        }

        public override void NS_Ancillary_03_21_16(IMessages messages, IFieldEdit institutionNumber, IFieldEdit ancillary20, IFieldEdit ancillary21, IFieldEdit ancillary22)
        {
            //Archived
        }
        /// <summary>
        /// The reverse of 03_26_16A: filled ancillary26 and ancillary27 require ancillary21 and
        /// ancillary22, so one empty value among 21 and 22 raises.
        /// </summary>
        public override void NS_Ancillary_03_26_16B(IMessages messages, IFieldEdit institutionNumber, IFieldEdit ancillary21, IFieldEdit ancillary22, IFieldEdit ancillary26, IFieldEdit ancillary27)
        {
            if (institutionNumber.Left(1) == "2" && ancillary26.ValidateValue.Length > 0 && ancillary27.ValidateValue.Length > 0)
            {
                if (ancillary21.ValidateValue.Length <= 0 || ancillary22.ValidateValue.Length <= 0)
                {
                    messages.Create("NS03 26 16B", new IFieldEdit[] { institutionNumber, ancillary21, ancillary22, ancillary26, ancillary27 });
                    return;
                }
            }
            messages.AddNotApplicableMessageKey("NS03 26 16B");
        }
      
        /// <summary>
        /// The empty override records nothing for this rule, neither a message nor a not-applicable
        /// key.
        /// </summary>
        public override void NL_ProviderService_09_03_05(IMessages messages, int occurrenceNumber, IFieldEdit institutionNumber, List<IFieldEdit> providerServices, List<IFieldEdit> providerTypes) { }
    }
}
