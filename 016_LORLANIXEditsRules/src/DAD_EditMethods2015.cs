/*
 * Overrides inherited edit checks for diagnosis, intervention, anaesthetic and project fields,
 * each reporting under its own message key. Most public overrides dispatch by occurrence number. A
 * positive number checks the row at index occurrenceNumber - 1 of each parallel list. Zero checks
 * the rows in turn and stops at the first that raises a message, and a negative number does
 * nothing. Each private check either calls messages.Create with a rule key and the fields involved
 * and returns true, or records the key through AddNotApplicableMessageKey and returns false, so
 * one IMessages object collects the outcomes across calls. The lists are read by an item's
 * OccurrenceNumber minus one, so each must be at least as long as the highest occurrence used.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess.Cache.LookUps;
using static LORLANIX.Common.cCommonMethods;

// Sonar bug warnings
#pragma warning disable S1199 // Nested code blocks should not be used
#pragma warning disable S125  // Sections of code should not be commented out

namespace LORLANIX.EditsRules
{
    //--------------------------------------------------------------
    // Overridden Edit Methods (Specifically Hard-coded values)
    //--------------------------------------------------------------
    public partial class DAD_EditMethods2015 : DAD_EditMethods2014
    {
        //--------------------------------------------------------------
        // Overridden Interface Implementations
        //--------------------------------------------------------------
        #region Overridden Interface Implementations
        //--------------------------------------------------------------
        internal DAD_EditMethods2015(CachedLookUps cachedLookUps) : base(cachedLookUps) { }

        #region 10 - Diagnosis

        /// <summary>
        /// Empty body: a call on this class runs no check and adds neither a message nor a
        /// not-applicable key for this rule.
        /// </summary>
        public override void DiagnosisCode_10_00_61(IMessages messages, int occurrenceNumber, List<IFieldEdit> diagnosisCodes, List<IFieldEdit> diagnosisTypes)
        {
        }

        /// <summary>
        /// With zero the check runs once, on index 0, and a negative number runs nothing. The check
        /// scans the whole diagnosis list whichever code it is given, so the outcome does not
        /// depend on the occurrence chosen.
        /// </summary>
        public override void DiagnosisCode_10_00_51(IMessages messages, int occurrenceNumber, List<IFieldEdit> diagnosisCodes, List<IFieldEdit> diagnosisTypes)
        {
            if (occurrenceNumber > 0)
            {
                CheckDiagnosisCode_10_00_51(messages, diagnosisCodes[occurrenceNumber - 1], diagnosisCodes, diagnosisTypes);
            }
            else if (occurrenceNumber == 0)
            {
                CheckDiagnosisCode_10_00_51(messages, diagnosisCodes[0], diagnosisCodes, diagnosisTypes);
            }
        }

        /// <summary>
        /// Raises the rule when the record holds a code from the first group but no V, W, X or Y
        /// code in range whose diagnosis type is 9. The first group is codes starting with S or T,
        /// or codes whose first three characters are in lookupList. Returns true only when the
        /// message was created.
        /// </summary>
        private bool CheckDiagnosisCode_10_00_51(IMessages messages, IFieldEdit diagnosisCode, List<IFieldEdit> diagnosisCodes, List<IFieldEdit> diagnosisTypes)
        {
            bool topCharacterMatch = false;
            bool hasVerBlocksMatch = false;
            string characterSubStr = "";
            string threeCharacterSubStr = "";
            List<IFieldEdit> matchingDiagnosisCodes = new List<IFieldEdit>();
            HashSet<string> lookupList = ["E89", "G97", "H59", "H95", "I97", "J95", "K91", "M96", "N99"];

            // Stops at the first qualifying code, so matchingDiagnosisCodes holds at most one
            // entry, and that code alone is attached to the message.
            foreach (var diagCode in diagnosisCodes)
            {
                characterSubStr = diagCode.Left(1);
                threeCharacterSubStr = diagCode.Left(3);

                // For "T814" characterSubStr is "T" and the code matches. For "K9189" the first
                // three characters "K91" are in the set, so it matches as well.
                if ((characterSubStr == "S" || characterSubStr == "T" || lookupList.Contains(threeCharacterSubStr)))
                {
                    topCharacterMatch = true;
                    matchingDiagnosisCodes.Add(diagCode);
                    break;
                }
            }

            if (topCharacterMatch)
            {
                // Second pass over every code, run only after a first-group code was found.
                foreach (var diagCode in diagnosisCodes)
                {
                    string topCharacter = diagCode.Left(1);
                    // floatingValue comes from SubString(1, 2) through ParseInteger. If that
                    // yields "03", the value is 3, which lies inside each of the ranges below.
                    int floatingValue = cCommonMethods.ParseInteger(diagCode.SubString(1, 2));
                    // && binds tighter than ||, so this reads as three alternatives: V with 1–99,
                    // W or X with 0–99, or Y with 0–98. A Y code whose value is 99 does not
                    // qualify.
                    if ((topCharacter == "V") && floatingValue >= 1 && floatingValue <= 99 ||
                        (topCharacter == "W" || topCharacter == "X") && floatingValue >= 0 && floatingValue <= 99 ||
                        (topCharacter == "Y" && floatingValue >= 0 && floatingValue <= 98))
                    {
                        // The type is looked up by the code's own occurrence number, so
                        // diagnosisTypes must run parallel to diagnosisCodes. Only a type of
                        // exactly "9" cancels the rule.
                        if (diagnosisTypes[diagCode.OccurrenceNumber - 1].ValidateValue == "9")
                        {
                            hasVerBlocksMatch = true;
                            break;
                        }
                    }
                }

                if (topCharacterMatch && !hasVerBlocksMatch)
                {
                    // The first-group code found in the first pass is attached, not any V to Y
                    // code.
                    messages.Create("10 00 51_2015", matchingDiagnosisCodes.ToArray());
                    return true;
                }
            }
            // Also reached when the first pass found nothing, in which case the second pass never
            // runs.
            messages.AddNotApplicableMessageKey("10 00 51_2015");
            return false;
        }

        /// <summary>
        /// Empty body: this rule produces no message and no not-applicable key when called on this
        /// class.
        /// </summary>
        public override void DiagnosisCode_10_02_61_B(IMessages messages, int occurrenceNumber, List<IFieldEdit> diagnosisCodes, List<IFieldEdit> diagnosisTypes, List<IFieldEdit> patientServices, List<IFieldEdit> transferTypes)
        {
        }

        /// <summary>
        /// Routes by occurrence. A value of 1 checks the main diagnosis at index 0, and zero walks
        /// the list to run both checks. Any other value, negative ones included, runs the
        /// other-diagnosis check over the whole record.
        /// </summary>
        public override void DiagnosisCode_10_02_05(IMessages messages, int occurrenceNumber, List<IFieldEdit> diagnosisCodes, List<IFieldEdit> diagnosisTypes, List<IFieldEdit> patientServices, List<IFieldEdit> transferTypes)
        {
            switch (occurrenceNumber)
            {
                case 0:
                    foreach (var diagnosisCode in diagnosisCodes)
                    {
                        // Occurrence 1 is the main diagnosis. The other-diagnosis check scans
                        // the whole record itself, so with occurrence 0 it runs only once, at the
                        // second diagnosis.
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
                case 1:
                    // Index 0 is taken as the main diagnosis, matching the code with occurrence 1
                    // in the zero case.
                    CheckMainDiagnosisCode_10_02_05(messages, diagnosisCodes[0], diagnosisTypes[0], patientServices, transferTypes);
                    break;
                default:
                    // Any occurrence above 1 gives the same result, since the check rescans every
                    // diagnosis after the first instead of using the one that triggered it.
                    CheckOtherDiagnosisCode_10_02_05(messages, diagnosisCodes, diagnosisTypes, patientServices, transferTypes);
                    break;
            }
        }

        /// <summary>
        /// Raises M10 02 05 when the service at index 0 is 99 and the first four characters of the
        /// main diagnosis are not in lookupList1. Example: service 99 with "Z7411" gives "Z741",
        /// which is listed, so only the not-applicable key is recorded. With "J189" the message is
        /// created.
        /// </summary>
        private void CheckMainDiagnosisCode_10_02_05(IMessages messages, IFieldEdit diagnosisCode, IFieldEdit diagnosisType, List<IFieldEdit> patientServices, List<IFieldEdit> transferTypes)
        {
            string diagnosisCodeStr = diagnosisCode.Left(4);

            List<string> lookupList1 =
            [
                "Z501", "Z515",
                "Z740", "Z741", "Z742", "Z743", "Z744", "Z745", "Z746", "Z747", "Z748", "Z749",
                "Z590", "Z591", "Z593", "Z598", "Z599",
                "Z602", "Z632", "Z633", "Z637",
                "Z650", "Z651", "Z653",
                "Z740", "Z741", "Z742", "Z743", "Z748",
                "Z750", "Z751", "Z752", "Z753", "Z754", "Z755", "Z758", "Z759",
                "Z762", "Z763", "Z764",
            ];

            if (patientServices[0].ValidateValue == "99" && !lookupList1.Contains(diagnosisCodeStr))
            {
                // The transfer type at index 0 is attached alongside the code and its type.
                messages.Create("M10 02 05", diagnosisCode, diagnosisType, transferTypes[0]);
            }
            else
            {
                messages.AddNotApplicableMessageKey("M10 02 05");
            }
        }

        /// <summary>
        /// Raises O10 02 05 for the first qualifying patient service that is 99 and is not excused
        /// by a diagnosis of note. A service is excused when its upper-cased transfer type is W, X
        /// or Y and some diagnosis after the main one has that same type and a first four
        /// characters found in lookupList1.
        /// </summary>
        private void CheckOtherDiagnosisCode_10_02_05(IMessages messages, List<IFieldEdit> diagnosisCodes, List<IFieldEdit> diagnosisTypes, List<IFieldEdit> patientServices, List<IFieldEdit> transferTypes)
        {
            bool hasMatch = false;
            string diagnosisTypeStr = "";
            string transferAreaStr = "";

            List<string> lookupList1 =
            [
                "Z501", "Z515",
                "Z740", "Z741", "Z742", "Z743", "Z744", "Z745", "Z746", "Z747", "Z748", "Z749",
                "Z590", "Z591", "Z593", "Z598", "Z599",
                "Z602", "Z632", "Z633", "Z637",
                "Z650", "Z651", "Z653",
                "Z740", "Z741", "Z742", "Z743", "Z748",
                "Z750", "Z751", "Z752", "Z753", "Z754", "Z755", "Z758", "Z759",
                "Z762", "Z763", "Z764",
            ];
            string diagnosisCodeStr = "";
            string diagnosisCode5Str = "";

            // Declared outside the loop because the reporting step after it uses the value left by
            // the service that ended the loop.
            int patientIndex = 0;
            foreach (var patientService in patientServices)
            {
                // The index is the occurrence number of the entry at the loop item's own position,
                // minus one. The > 0 test that follows excludes index 0, so the service at index 0
                // never triggers this rule.
                patientIndex = cCommonMethods.ParseInteger(patientServices[patientService.OccurrenceNumber - 1].OccurrenceNumber) - 1;

                if (patientIndex > 0 && patientServices[patientIndex].ValidateValue == "99")
                {
                    bool serviceMatch = true;
                    // Upper-casing lets a lower-case w, x or y match the diagnosis type, which is
                    // upper-cased too.
                    transferAreaStr = transferTypes[patientIndex].ValidateValue.ToUpper();

                    foreach (var diagnosisCode in diagnosisCodes)
                    {
                        if (diagnosisCode.OccurrenceNumber > 1)
                        {
                            diagnosisCodeStr = diagnosisCode.Left(4);
                            diagnosisCode5Str = diagnosisCode.Left(5);
                            diagnosisTypeStr = diagnosisTypes[diagnosisCode.OccurrenceNumber - 1].ValidateValue.ToUpper();

                            // The three alternatives amount to: the transfer type is W, X or Y and
                            // equals the diagnosis type. Example: transfer "w" and a diagnosis of
                            // type "W" with code "Z5911" excuse the service, because Left(4) gives
                            // "Z591", which is listed. With transfer "A" this test never holds, so
                            // the service stands and the message is raised.
                            if (transferAreaStr == "W" && diagnosisTypeStr == transferAreaStr ||
                                transferAreaStr == "X" && diagnosisTypeStr == transferAreaStr ||
                                transferAreaStr == "Y" && diagnosisTypeStr == transferAreaStr)
                            {
                                if (lookupList1.Contains(diagnosisCodeStr))
                                {
                                    // The break leaves only the diagnosis loop. Each 99 service
                                    // is judged on its own.
                                    serviceMatch = false;
                                    break;
                                }
                            }
                        }
                    }

                    // The first service of 99 without a code of note decides; later services
                    // are not examined.
                    if (serviceMatch)
                    {
                        hasMatch = true;
                        break;
                    }
                }
            }

            if (hasMatch)
            {
                // patientIndex holds the service that set the flag.
                messages.Create("O10 02 05", patientServices[patientIndex], transferTypes[patientIndex]);
            }
            else
            {
                // Reached when no service past index 0 is 99, or when every such service was
                // excused.
                messages.AddNotApplicableMessageKey("O10 02 05");
            }
        }

        #endregion

        #region 11 - Intervention

        /// <summary>
        /// Empty body: no check runs for this rule on this class.
        /// </summary>
        public override void InterventionCode_11_02_51_A(IMessages messages, int occurrenceNumber, List<IFieldEdit> interventionCodes, IFieldEdit gender)
        {
        }

        /// <summary>
        /// Empty body: no check runs for this rule on this class.
        /// </summary>
        public override void InterventionCode_11_02_51_B(IMessages messages, int occurrenceNumber, List<IFieldEdit> interventionCodes, IFieldEdit gender)
        {
        }

        /// <summary>
        /// Walks the rows in order, and a row with a valid episode start date begins a new group.
        /// The rule fires when one group holds two or more interventions whose first five
        /// characters are 1SC74, 1SC75, 1SC80 or 1SC89. There is no occurrence number, so the whole
        /// record is scanned on each call.
        /// </summary>
        public override void InterventionCode_11_02_58(IMessages messages, List<IFieldEdit> interventionCodes, List<IFieldEdit> episodeStartDates)
        {
            int matchCount = 0;

            foreach (var episodeStartDate in episodeStartDates)
            {
                // Codes are matched to dates by the date's occurrence number, so interventionCodes
                // must be at least as long as the highest occurrence among the dates.
                string interventionCode = interventionCodes[episodeStartDate.OccurrenceNumber - 1].Left(5);

                if (cCommonMethods.IsDate(episodeStartDate.ValidateValue))
                {
                    // The reset comes before the count, so the code on the dated row is the first
                    // member of its new group. Example: dated row 1 with 1SC74 gives 1, then
                    // undated row 2 with 1SC80 gives 2, and the message goes on row 2. If row 2
                    // were dated, the count would restart at 1.
                    matchCount = 0;
                }

                if (interventionCode == "1SC74" || interventionCode == "1SC75" || interventionCode == "1SC80" || interventionCode == "1SC89")
                {
                    matchCount++;
                }

                if (matchCount > 1)
                {
                    // Only the first offending code is reported, and the return skips the
                    // not-applicable key.
                    messages.Create("11 02 58_2015", interventionCodes[episodeStartDate.OccurrenceNumber - 1]);
                    return;
                }
            }
            // Reached when no group held two listed codes, including when the date list is empty.
            messages.AddNotApplicableMessageKey("11 02 58_2015");
        }

        /// <summary>
        /// In the zero case each intervention is passed with its own occurrence number, so the
        /// check's forward scan starts at that row.
        /// </summary>
        public override void InterventionCode_11_02_68(IMessages messages, int occurrenceNumber, List<IFieldEdit> interventionCodes, List<IFieldEdit> interventionDates, List<IFieldEdit> preAdmitFlags)
        {
            if (occurrenceNumber > 0)
            {
                CheckInterventionCode_11_02_68(messages, occurrenceNumber, interventionDates[occurrenceNumber - 1], preAdmitFlags[occurrenceNumber - 1], interventionCodes, interventionDates);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (var interventionCode in interventionCodes)
                {
                    if (CheckInterventionCode_11_02_68(messages, interventionCode.OccurrenceNumber, interventionDates[interventionCode.OccurrenceNumber - 1], preAdmitFlags[interventionCode.OccurrenceNumber - 1], interventionCodes, interventionDates))
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// For a row with a valid date and pre-admit flag Y, scans that row and the undated rows
        /// after it, stopping at the next dated row. The rule fires if any of those rows has a code
        /// whose first seven and first nine characters are both absent from lookupList.
        /// </summary>
        private bool CheckInterventionCode_11_02_68(IMessages messages, int occurrenceNumber, IFieldEdit interventionDate, IFieldEdit preAdmitFlag, List<IFieldEdit> interventionCodes, List<IFieldEdit> interventionDates)
        {
            HashSet<string> lookupList = [
                "1GJ77HA", "1GJ77LA", "1GJ77LALG", "1GJ77QB",
                "1GV52HAHE", "1GV52HATK",
                "1GZ31CAEP", "1GZ31CAND", "1GZ31CAPK", "1GZ31CRND", "1GZ31GPND",
                "1IS53GRLF", "1IS53HNLF", "1IS53LALF", "1LZ35HHC6", "1LZ35HRC6",
                "1NF53BTQB", "1NF53BTTS", "1NF53DAQB", "1NF53DATS", "1NF53HATS",
                "1NF53LAQB", "1NF53LATS",
                "1NK53BTTS", "1NK53CATS", "1NK53DATS", "1NK53HATS", "1NK53LAQB", "1NK53LATS", "1NK53TGTS",
                "1OT52HATS", "1OT52HHD1", "1OT52HHD2", "1OT52HHD3",
                "5AC30CKA2", "5AC30CKI2", "1ZZ35HA1C", "1IL35HA1C", "1IL35HH1C"];

            // A row without a valid date, or with any flag other than Y, goes straight to the
            // not-applicable key.
            if (cCommonMethods.IsDate(interventionDate.ValidateValue) && preAdmitFlag.ValidateValue == "Y")
            {
                bool hasMatch = false;

                foreach (var intervention in interventionCodes)
                {
                    // A later dated row starts a new group and ends the scan. The current row is
                    // exempt from this test because of the strict >, even though it is itself
                    // dated.
                    if (intervention.OccurrenceNumber > occurrenceNumber && cCommonMethods.IsDate(interventionDates[intervention.OccurrenceNumber - 1].ValidateValue))
                    {
                        break;
                    }
                    // Rows before the current one are skipped but do not end the scan.
                    if (intervention.OccurrenceNumber >= occurrenceNumber)
                    {
                        string intervention7 = intervention.Left(7);
                        string intervention9 = intervention.Left(9);

                        // Both prefixes are tried because the set mixes seven- and nine-character
                        // entries. A code beginning "1GJ77HA" matches on its first seven
                        // characters and is allowed, while a code matching neither prefix sets
                        // hasMatch.
                        if (!lookupList.Contains(intervention7) && !lookupList.Contains(intervention9))
                        {
                            // No break: the scan continues, but one unlisted code is enough to
                            // raise the message.
                            hasMatch = true;
                        }
                    }
                }

                if (hasMatch)
                {
                    // The date and flag of the starting row are attached, not the unlisted code.
                    messages.Create("11 02 68_2015", interventionDate, preAdmitFlag);
                    return true;
                }
            }
            messages.AddNotApplicableMessageKey("11 02 68_2015");
            return false;
        }

        #endregion

        #region 12 - Anaesthetic

        public override void AnaestheticTechnique_11_12_05(IMessages messages, int occurrenceNumber, List<IFieldEdit> anaestheticTechniques)
        {
            if (occurrenceNumber > 0)
            {
                CheckAnaestheticTechnique_11_12_05(messages, anaestheticTechniques[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (var anaestheticTechnique in anaestheticTechniques)
                {
                    if (CheckAnaestheticTechnique_11_12_05(messages, anaestheticTechnique))
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// A blank technique passes; any other value must equal one of the listed strings exactly.
        /// Example: "U" passes, while "10" or "u" raises the message, since HashSet&lt;string&gt;
        /// compares whole strings with case.
        /// </summary>
        private bool CheckAnaestheticTechnique_11_12_05(IMessages messages, IFieldEdit anaestheticTechnique)
        {
            HashSet<string> lookupList = ["0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "U", "C"];

            if (anaestheticTechnique.ValidateValue.Length > 0 && !lookupList.Contains(anaestheticTechnique.ValidateValue))
            {
                messages.Create("11 12 05_2015", anaestheticTechnique);
                return true;
            }
            messages.AddNotApplicableMessageKey("11 12 05_2015");
            return false;
        }

        public override void AnaestheticTechnique_11_12_10(IMessages messages, int occurrenceNumber, List<IFieldEdit> anaestheticTechniques, List<IFieldEdit> preAdmitFlags)
        {
            if (occurrenceNumber > 0)
            {
                CheckAnaestheticTechnique_11_12_10(messages, anaestheticTechniques[occurrenceNumber - 1], preAdmitFlags[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (var anaestheticTechnique in anaestheticTechniques)
                {
                    // Pre-admit flags are matched by the technique's occurrence number, so the two
                    // lists must run parallel.
                    if (CheckAnaestheticTechnique_11_12_10(messages, anaestheticTechnique, preAdmitFlags[anaestheticTechnique.OccurrenceNumber - 1]))
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Flag Y requires technique 8. Any other flag value, blank included, records not
        /// applicable.
        /// </summary>
        private bool CheckAnaestheticTechnique_11_12_10(IMessages messages, IFieldEdit anaestheticTechnique, IFieldEdit preAdmitFlag)
        {
            if (preAdmitFlag.ValidateValue == "Y" && anaestheticTechnique.ValidateValue != "8")
            {
                messages.Create("11 12 10", anaestheticTechnique, preAdmitFlag);
                return true;
            }
            messages.AddNotApplicableMessageKey("11 12 10");
            return false;
        }
        #endregion

        #region 16 - Project

        public override void ProjectField1_16_01_05_B(IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField1s, List<IFieldEdit> projectNumbers)
        {
            if (occurrenceNumber > 0)
            {
                CheckProjectField1_16_01_05_B(messages, projectField1s[occurrenceNumber - 1], projectNumbers[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (var projectField1 in projectField1s)
                {
                    if (CheckProjectField1_16_01_05_B(messages, projectField1, projectNumbers[projectField1.OccurrenceNumber - 1]))
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Applies only when the project number is exactly "340". Field 1 must then be Y, N or P,
        /// so a blank field 1 also raises the message.
        /// </summary>
        private bool CheckProjectField1_16_01_05_B(IMessages messages, IFieldEdit projectField1, IFieldEdit projectNumber)
        {
            if (projectNumber.ValidateValue == "340" && projectField1.ValidateValue != "Y" && projectField1.ValidateValue != "N" && projectField1.ValidateValue != "P")
            {
                messages.Create("16 01 05B", projectNumber, projectField1);
                return true;
            }
            messages.AddNotApplicableMessageKey("16 01 05B");
            return false;
        }

        public override void ProjectField2_16_02_05_B(IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField2s, List<IFieldEdit> projectNumbers)
        {
            if (occurrenceNumber > 0)
            {
                CheckProjectField2_16_02_05_B(messages, projectField2s[occurrenceNumber - 1], projectNumbers[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (var projectField2 in projectField2s)
                {
                    if (CheckProjectField2_16_02_05_B(messages, projectField2, projectNumbers[projectField2.OccurrenceNumber - 1]))
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Same shape as the field 1 rule, but the third allowed value is 8 instead of P.
        /// </summary>
        private bool CheckProjectField2_16_02_05_B(IMessages messages, IFieldEdit projectField2, IFieldEdit projectNumber)
        {
            if (projectNumber.ValidateValue == "340" && projectField2.ValidateValue != "Y" && projectField2.ValidateValue != "N" && projectField2.ValidateValue != "8")
            {
                messages.Create("16 02 05B", projectNumber, projectField2);
                return true;
            }
            messages.AddNotApplicableMessageKey("16 02 05B");
            return false;
        }

        public override void ProjectField3_16_03_05_B(IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField3s, List<IFieldEdit> projectNumbers)
        {
            if (occurrenceNumber > 0)
            {
                CheckProjectField3_16_03_05_B(messages, projectField3s[occurrenceNumber - 1], projectNumbers[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (var projectField3 in projectField3s)
                {
                    if (CheckProjectField3_16_03_05_B(messages, projectField3, projectNumbers[projectField3.OccurrenceNumber - 1]))
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Field 3 allows Y, N, P, X or 8. Its Y and P values also switch on the paired checks for
        /// fields 4 through 11.
        /// </summary>
        private bool CheckProjectField3_16_03_05_B(IMessages messages, IFieldEdit projectField3, IFieldEdit projectNumber)
        {
            HashSet<string> lookupList = ["Y", "N", "P", "X", "8"];

            if (projectNumber.ValidateValue == "340" && !lookupList.Contains(projectField3.ValidateValue))
            {
                messages.Create("16 03 05B", projectNumber, projectField3);
                return true;
            }
            messages.AddNotApplicableMessageKey("16 03 05B");
            return false;
        }

        public override void ProjectField4_16_04_05_B(IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField4s, List<IFieldEdit> projectField3s, List<IFieldEdit> projectField5s, List<IFieldEdit> projectNumbers)
        {
            if (occurrenceNumber > 0)
            {
                CheckProjectField4_16_04_05_B(messages, projectField4s[occurrenceNumber - 1], projectField3s[occurrenceNumber - 1], projectField5s[occurrenceNumber - 1], projectNumbers[occurrenceNumber - 1]);

            }
            else if (occurrenceNumber == 0)
            {
                foreach (var projectField4 in projectField4s)
                {
                    if (CheckProjectField4_16_04_05_B(messages, projectField4, projectField3s[projectField4.OccurrenceNumber - 1], projectField5s[projectField4.OccurrenceNumber - 1], projectNumbers[projectField4.OccurrenceNumber - 1]))
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// For project 340 with field 3 Y or P, fields 4 and 5 must both be filled. Their
        /// concatenation, read as an integer, must lie in 1–12 or be 88 or 99. Example: "0" and "7"
        /// give 7 and pass, "1" and "3" give 13 and raise the message, and "9" and "9" give 99 and
        /// pass.
        /// </summary>
        private bool CheckProjectField4_16_04_05_B(IMessages messages, IFieldEdit projectField4, IFieldEdit projectField3, IFieldEdit projectField5, IFieldEdit projectNumber)
        {
            if (projectNumber.ValidateValue == "340")
            {
                IFieldEdit projectField3Str = projectField3;
                IFieldEdit projectField4Str = projectField4;
                IFieldEdit projectField5Str = projectField5;

                // The separate blank tests below are needed because one blank field still leaves a
                // concatenated string. For example, "" and "5" give "5", which would parse to a
                // value in range.
                int projectNumberInt = cCommonMethods.ParseInteger(projectField4.ValidateValue + projectField5.ValidateValue);

                if (projectField3Str.ValidateValue == "Y" || projectField3Str.ValidateValue == "P")
                {
                    if (projectField4Str.ValidateValue == "" || projectField5Str.ValidateValue == "" || projectNumberInt < 1 || (projectNumberInt > 12 && projectNumberInt != 88 && projectNumberInt != 99))
                    {
                        messages.Create("16 04 05B", projectNumber, projectField3, projectField4, projectField5);
                        return true;
                    }
                }
            }
            messages.AddNotApplicableMessageKey("16 04 05B");
            return false;
        }

        public override void ProjectField6_16_06_05_B(IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField6s, List<IFieldEdit> projectField3s, List<IFieldEdit> projectField7s, List<IFieldEdit> projectNumbers)
        {
            if (occurrenceNumber > 0)
            {
                CheckProjectField6_16_06_05_B(messages, projectField6s[occurrenceNumber - 1], projectField3s[occurrenceNumber - 1], projectField7s[occurrenceNumber - 1], projectNumbers[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (var projectField6 in projectField6s)
                {
                    if (CheckProjectField6_16_06_05_B(messages, projectField6, projectField3s[projectField6.OccurrenceNumber - 1], projectField7s[projectField6.OccurrenceNumber - 1], projectNumbers[projectField6.OccurrenceNumber - 1]))
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Same scheme as fields 4 and 5, with the range 1–31 plus 88 and 99. Example: "3" and "2"
        /// give 32 and raise the message.
        /// </summary>
        private bool CheckProjectField6_16_06_05_B(IMessages messages, IFieldEdit projectField6, IFieldEdit projectField3, IFieldEdit projectField7, IFieldEdit projectNumber)
        {
            if (projectNumber.ValidateValue == "340")
            {
                IFieldEdit projectField3Str = projectField3;
                IFieldEdit projectField6Str = projectField6;
                IFieldEdit projectField7Str = projectField7;

                int projectNumberInt = cCommonMethods.ParseInteger(projectField6Str.ValidateValue + projectField7Str.ValidateValue);

                if (projectField3Str.ValidateValue == "Y" || projectField3Str.ValidateValue == "P")
                {
                    if (projectField6Str.ValidateValue == "" || projectField7Str.ValidateValue == "" || projectNumberInt < 1 || (projectNumberInt > 31 && projectNumberInt != 88 && projectNumberInt != 99))
                    {
                        messages.Create("16 06 05B", projectNumber, projectField3, projectField6, projectField7);
                        return true;
                    }
                }

            }
            messages.AddNotApplicableMessageKey("16 06 05B");
            return false;
        }

        public override void ProjectField8_16_08_05_B(IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField8s, List<IFieldEdit> projectField3s, List<IFieldEdit> projectField9s, List<IFieldEdit> projectNumbers)
        {
            if (occurrenceNumber > 0)
            {
                CheckProjectField8_16_08_05_B(messages, projectField8s[occurrenceNumber - 1], projectField3s[occurrenceNumber - 1], projectField9s[occurrenceNumber - 1], projectNumbers[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (var projectField8 in projectField8s)
                {
                    if (CheckProjectField8_16_08_05_B(messages, projectField8, projectField3s[projectField8.OccurrenceNumber - 1], projectField9s[projectField8.OccurrenceNumber - 1], projectNumbers[projectField8.OccurrenceNumber - 1]))
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Parses with ParseIntegerNegative, and the range starts at 0. Example: "0" and "0" pass,
        /// "2" and "4" give 24 and raise the message, and 88 or 99 pass. Reported under the _H key.
        /// </summary>
        private bool CheckProjectField8_16_08_05_B(IMessages messages, IFieldEdit projectField8, IFieldEdit projectField3, IFieldEdit projectField9, IFieldEdit projectNumber)
        {
            if (projectNumber.ValidateValue == "340")
            {
                IFieldEdit projectField3Str = projectField3;
                IFieldEdit projectField8Str = projectField8;
                IFieldEdit projectField9Str = projectField9;

                int projectNumberInt = ParseIntegerNegative(projectField8.ValidateValue + projectField9.ValidateValue);

                if (projectField3Str.ValidateValue == "Y" || projectField3Str.ValidateValue == "P")
                {
                    if (projectField8Str.ValidateValue == "" || projectField9Str.ValidateValue == "" || projectNumberInt < 0 || (projectNumberInt > 23 && projectNumberInt != 88 && projectNumberInt != 99))
                    {
                        messages.Create("16 08 05B_H", projectNumber, projectField3, projectField8, projectField9);
                        return true;
                    }
                }
            }
            messages.AddNotApplicableMessageKey("16 08 05B_H");
            return false;
        }

        public override void ProjectField10_16_10_05_B(IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField10s, List<IFieldEdit> projectField3s, List<IFieldEdit> projectField11s, List<IFieldEdit> projectNumbers)
        {
            if (occurrenceNumber > 0)
            {
                CheckProjectField10_16_10_05_B(messages, projectField10s[occurrenceNumber - 1], projectField3s[occurrenceNumber - 1], projectField11s[occurrenceNumber - 1], projectNumbers[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (var projectField10 in projectField10s)
                {
                    if (CheckProjectField10_16_10_05_B(messages, projectField10, projectField3s[projectField10.OccurrenceNumber - 1], projectField11s[projectField10.OccurrenceNumber - 1], projectNumbers[projectField10.OccurrenceNumber - 1]))
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Fields 10 and 11 follow the same scheme with 0–59 plus 88 and 99. They are reported
        /// under "16 08 05B_M", which shares the key stem used for fields 8 and 9.
        /// </summary>
        private bool CheckProjectField10_16_10_05_B(IMessages messages, IFieldEdit projectField10, IFieldEdit projectField3, IFieldEdit projectField11, IFieldEdit projectNumber)
        {
            if (projectNumber.ValidateValue == "340")
            {
                IFieldEdit projectField3Str = projectField3;
                IFieldEdit projectField10Str = projectField10;
                IFieldEdit projectField11Str = projectField11;

                int projectNumberInt = ParseIntegerNegative(projectField10Str.ValidateValue + projectField11Str.ValidateValue);

                if (projectField3Str.ValidateValue == "Y" || projectField3Str.ValidateValue == "P")
                {
                    if (projectField10Str.ValidateValue == "" || projectField11Str.ValidateValue == "" || projectNumberInt < 0 || (projectNumberInt > 59 && projectNumberInt != 88 && projectNumberInt != 99))
                    {
                        messages.Create("16 08 05B_M", projectNumber, projectField3, projectField10, projectField11);
                        return true;
                    }
                }

            }
            messages.AddNotApplicableMessageKey("16 08 05B_M");
            return false;
        }

        /// <summary>
        /// Unlike the other project rules, one discharge disposition field is passed for every row
        /// rather than being indexed by occurrence.
        /// </summary>
        public override void ProjectField12_16_12_05_B(IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField12s, List<IFieldEdit> projectNumbers, IFieldEdit dischargeDisposition)
        {
            if (occurrenceNumber > 0)
            {
                CheckProjectField12_16_12_05_B(messages, projectField12s[occurrenceNumber - 1], projectNumbers[occurrenceNumber - 1], dischargeDisposition);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (var projectField12 in projectField12s)
                {
                    // Rows are matched to project numbers by occurrence number, and the loop stops
                    // at the first row whose check returns true.
                    if (CheckProjectField12_16_12_05_B(messages, projectField12, projectNumbers[projectField12.OccurrenceNumber - 1], dischargeDisposition))
                    {
                        break;
                    }
                }
            }
        }

        #endregion
        #endregion
    }
}
