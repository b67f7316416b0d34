using LORLANIX.DataAccess.Cache.LookUps;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using System;
using System.Collections.Generic;
using System.Linq;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// This class will contain the abstract rule methods specific to 2016.
    /// </summary>
    public class DAD_EditMethods2016 : DAD_EditMethods2015
    {
        internal DAD_EditMethods2016(CachedLookUps cachedLookUps) : base(cachedLookUps) { }


        /// <summary>
        /// Section/Article M10 02 level 5
        /// Diagnosis Code Main Val
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="occurrenceNumber"></param>
        /// <param name="diagnosisCodes"></param>
        /// <param name="diagnosisTypes"></param>
        /// <param name="patientServices"></param>
        /// <param name="transferTypes"></param>
        public override void DiagnosisCode_10_02_05(IMessages messages, int occurrenceNumber, List<IFieldEdit> diagnosisCodes, List<IFieldEdit> diagnosisTypes, List<IFieldEdit> patientServices, List<IFieldEdit> transferTypes)
        {
            // Occurrence 0 checks every diagnosis, occurrence 1 checks only the main diagnosis,
            // and any higher number runs the other-diagnosis check across all codes.
            switch (occurrenceNumber)
            {
                case 0:
                    foreach (var diagnosisCode in diagnosisCodes)
                    {
                        if (diagnosisCode.OccurrenceNumber == 1)
                        {
                            // Occurrence 1 is the main diagnosis. Its type is taken from the same
                            // position in the types list.
                            this.CheckMainDiagnosisCode_10_02_05(messages, diagnosisCode, diagnosisTypes[diagnosisCode.OccurrenceNumber - 1], patientServices, transferTypes);
                        }
                        else if (diagnosisCode.OccurrenceNumber == 2)
                        {
                            this.CheckOtherDiagnosisCode_10_02_05(messages, diagnosisCodes, diagnosisTypes, patientServices, transferTypes);
                        }
                    }
                    break;
                case 1:
                    this.CheckMainDiagnosisCode_10_02_05(messages, diagnosisCodes[0], diagnosisTypes[0], patientServices, transferTypes);
                    break;
                default:
                    this.CheckOtherDiagnosisCode_10_02_05(messages, diagnosisCodes, diagnosisTypes, patientServices, transferTypes);
                    break;
            }
            return;
        }

        /// <summary>
        /// The main diagnosis code edit checker
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="diagnosisCode"></param>
        /// <param name="diagnosisType"></param>
        /// <param name="patientServices"></param>
        /// <param name="transferTypes"></param>
        private void CheckMainDiagnosisCode_10_02_05(IMessages messages, IFieldEdit diagnosisCode, IFieldEdit diagnosisType, List<IFieldEdit> patientServices, List<IFieldEdit> transferTypes)
        {
            /**
             * For 2016, the 'F' (new) and 'O' (old) within the original Edit has been removed for 2016 (2016-01-27)
             * List is based on December 2015 Diagnosis codes of note. This is not based on the decision support update.
             */
            HashSet<string> dxCodesOfNote = new HashSet<string>()
            {
               "Z590", "Z591", "Z598" , "Z650", "Z651", "Z653", "Z740", "Z741", "Z742", "Z743", "Z748", "Z751", "Z752", "Z753", "Z754", "Z755", "Z758", "Z762", "Z763", "Z764"
            };
            // Codes of note are matched on the category plus one subcode. For example, Z7420 and
            // Z742 both give Z742.
            var diagCodeLeft4 = diagnosisCode.Left(4);  // get the first 4 characters

            // Only the first patient service decides this edit. A main diagnosis under service 99
            // must be one of the codes of note, otherwise the record is flagged.
            if (patientServices[0].ValidateValue == "99" && !dxCodesOfNote.Contains(diagCodeLeft4))
            {
                // The message carries the first transfer type along with the diagnosis and its
                // type.
                messages.Create("M10 02 05_2016", new IFieldEdit[] { diagnosisCode, diagnosisType, transferTypes[0] });
            }
            else
            {
                // Any pass records the key as not applicable so the edit still appears as
                // evaluated.
                messages.AddNotApplicableMessageKey("M10 02 05_2016");
            }

            return;
        }

        /// <summary>
        /// The other diagnosis code checker
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="diagnosisCodes"></param>
        /// <param name="diagnosisTypes"></param>
        /// <param name="patientServices"></param>
        /// <param name="transferTypes"></param>
        private void CheckOtherDiagnosisCode_10_02_05(IMessages messages, List<IFieldEdit> diagnosisCodes, List<IFieldEdit> diagnosisTypes, List<IFieldEdit> patientServices, List<IFieldEdit> transferTypes)
        {
            // Set while a later service of 99 has no matching code of note. Until then the edit is
            // not applicable.
            var editCriteriaMet = false;
            var tranferOnDx = "";
            var tranferOnTt = "";
            /**
             * For 2016, the 'F' (new) and 'O' (old) within the original Edit has been removed for 2016 (2016-01-27)
             * List is based on December 2015 Diagnosis codes of note. This is not based on the decision support update.
             */
            HashSet<string> dxCodesOfNote = new HashSet<string>()
            {
               "Z590", "Z591", "Z598" , "Z650", "Z651", "Z653", "Z740", "Z741", "Z742", "Z743", "Z748", "Z751", "Z752", "Z753", "Z754", "Z755", "Z758", "Z762", "Z763", "Z764"
            };
            var diagCode4 = "";
            var diagCode5 = "";
            var p_occ = 0;

            // Check for previous Patient Service 99
            foreach (var patientService in patientServices)
            {
                // Patient services are walked by their own occurrence number, so p_occ is the
                // zero-based index of the current service. Index 0, the first service, is skipped,
                // so only services after the first can meet this edit.
                p_occ = cCommonMethods.ParseInteger(patientServices[patientService.OccurrenceNumber - 1].OccurrenceNumber) - 1;
                if (p_occ > 0)
                {
                    if (patientServices[p_occ].ValidateValue == "99")
                    {
                        editCriteriaMet = true;
                        // Upper-cased so the W, X and Y comparisons below ignore case.
                        tranferOnTt = transferTypes[p_occ].ValidateValue.ToUpper();

                        foreach (var diagnosis in diagnosisCodes)
                        {
                            if (diagnosis.OccurrenceNumber > 1)
                            {
                                diagCode4 = diagnosis.Left(4); // Get the First 4 characters
                                diagCode5 = diagnosis.Left(5); // Get the First 5 characters
                                // The diagnosis type is looked up by the diagnosis occurrence
                                // number, which is 1-based, so the two lists are expected to line
                                // up by position.
                                tranferOnDx = diagnosisTypes[diagnosis.OccurrenceNumber - 1].ValidateValue.ToUpper();
                                // Only transfer types W, X and Y count, and only when a later
                                // diagnosis carries the same type letter. For example, service 2
                                // is 99 with type X, and diagnosis 3 has type X and code Z7420.
                                // That diagnosis is checked against the codes of note on its first
                                // four characters, Z742.
                                if (((tranferOnTt == "W") && (tranferOnDx == tranferOnTt)) || ((tranferOnTt == "X") && (tranferOnDx == tranferOnTt)) || ((tranferOnTt == "Y") && (tranferOnDx == tranferOnTt)))
                                {
                                    if (dxCodesOfNote.Contains(diagCode4))
                                    {
                                        // A matching code of note clears the flag set for this
                                        // service.
                                        editCriteriaMet = false;
                                    }
                                }
                            }
                        }
                        // The first service of 99 without a code of note decides; later services
                        // are not examined.
                        if (editCriteriaMet) break;
                    }
                }
            }
            if (editCriteriaMet)
            {
                // p_occ holds the index of the service that met the edit, so the message names
                // that service and its transfer type.
                messages.Create("O10 02 05_2016", new IFieldEdit[] { patientServices[p_occ], transferTypes[p_occ] });
            }
            else
            {
                messages.AddNotApplicableMessageKey("O10 02 05_2016");
            }

            return;
        }


        /// <summary>
        /// Section/Article 18 01 05 varient A
        /// Previous Term Deliveries
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="reproductiveCareLevel"></param>
        /// <param name="previousTermDeliveries"></param>
        public override void PreviousTermDeliveries_18_01_05_A(IMessages messages, string reproductiveCareLevel, IFieldEdit previousTermDeliveries)
        {
            // ParseInteger is given the raw text. Its result for non-numeric input decides whether
            // that input falls inside 0 to 20.
            var dataValue = cCommonMethods.ParseInteger(previousTermDeliveries.ValidateValue);
            if (reproductiveCareLevel == "3")
            {
                // Values from 0 to 20 are accepted, and 99 is also accepted as a separate value.
                // For example, 21 and -1 are flagged, while 20 and 99 pass. The range is only
                // enforced at reproductive care level 3.
                if ((dataValue < 0 || dataValue > 20) && (dataValue != 99))
                {
                    messages.Create("18 01 05A_2016", new IFieldEdit[] { previousTermDeliveries });
                    return;
                }
            }
            messages.AddNotApplicableMessageKey("18 01 05A_2016");

            return;
        }

        /// <summary>
        /// Section/Article 18 01 04 varient A
        /// Previous Term Deliveries
        /// This version of the edit no longer exist
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="reproductiveCareLevel"></param>
        /// <param name="previousTermDeliveries"></param>
        public override void PreviousTermDeliveries_18_01_04_A(IMessages messages, string reproductiveCareLevel, IFieldEdit previousTermDeliveries)
        {
            // Intentionally empty. This override keeps the inherited 2015 rule from running for
            // 2016, and no message or not-applicable key is added.
            return;
        }

        /// <summary>
        /// Section/Article MB 18 01 05 varient B
        /// Previous Term Deliveries
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="institutionNumber"></param>
        /// <param name="reproductiveCareLevel"></param>
        /// <param name="previousTermDeliveries"></param>
        public override void MB_PreviousTermDeliveries_18_01_05_B(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previousTermDeliveries)
        {
            // Empty on purpose so the inherited rule does not run for 2016.
            return;
        }

        /// <summary>
        /// Section/Article ON 18 01 05 varient A
        /// Previous Term Deliveries
        /// ON version
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="institutionNumber"></param>
        /// <param name="reproductiveCareLevel"></param>
        /// <param name="previousTermDeliveries"></param>
        public override void ON_PreviousTermDeliveries_18_01_05_A(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previousTermDeliveries)
        {
            return;
        }

        /// <summary>
        /// Section/Article 18 02 05 varient A
        /// Previous Pre-Term Deliveries
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="reproductiveCareLevel"></param>
        /// <param name="previousPreTermDeliveries"></param>
        public override void PreviousPreTermDeliveries_18_02_05_A(IMessages messages, string reproductiveCareLevel, IFieldEdit previousPreTermDeliveries)
        {
            var dataValue = cCommonMethods.ParseInteger(previousPreTermDeliveries.ValidateValue);
            if (reproductiveCareLevel == "3")
            {
                // Same rule as previous term deliveries: 0 to 20 or 99, enforced only at care
                // level 3.
                if ((dataValue < 0 || dataValue > 20) && (dataValue != 99))
                {
                    messages.Create("18 02 05A_2016", new IFieldEdit[] { previousPreTermDeliveries });
                    return;
                }
            }
            messages.AddNotApplicableMessageKey("18 02 05A_2016");

            return;
        }

        /// <summary>
        /// Section/Article 18 02 04 varient A
        /// Previous Pre-Term Deliveries
        /// This version of the edit no longer exist
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="reproductiveCareLevel"></param>
        /// <param name="previousPreTermDeliveries"></param>
        public override void PreviousPreTermDeliveries_18_02_04_A(IMessages messages, string reproductiveCareLevel, IFieldEdit previousPreTermDeliveries)
        {
            // Empty on purpose so the inherited rule does not run for 2016.
            return;
        }

        private void CheckAncillaryBoxes(IMessages messages, string key, IFieldEdit ancillary)
        {
            // An empty ancillary box always passes.
            if (ancillary.ValidateValue.Length > 0)
            {
                // A value is flagged when it is a single character that is neither a digit nor
                // upper case, when it is exactly Z, or when it is longer than one character. For
                // example, a, Z and AB are flagged, while A and 5 pass.
                if ((ancillary.ValidateValue.Length == 1) && (!cCommonMethods.IsNumber(ancillary.ValidateValue)) && (!cCommonMethods.IsUpperCase(ancillary.ValidateValue)) || (ancillary.ValidateValue == "Z") || (ancillary.ValidateValue.Length > 1))
                {
                    // Every box reports under the shared code 03 11 05, with the per-box key
                    // telling boxes 11 to 27 apart.
                    messages.Create("03 11 05", key, "", 0, new IFieldEdit[] { ancillary, });
                    return;
                }
            }
            // Uses the per-box key so that each box is marked separately.
            messages.AddNotApplicableMessageKey(key);
            return;
        }

        /// <see cref="DAD_EditMethods2015.AncillaryField11_03_11_05(IMessages, IFieldEdit)"/>
        public override void AncillaryField11_03_11_05(IMessages messages, IFieldEdit ancillary11)
        {
            // Boxes 11 through 27 share one rule and differ only by the key suffix.
            CheckAncillaryBoxes(messages, "03 11 05 11", ancillary11);
            return;
        }

        /// <see cref="DAD_EditMethods2015.AncillaryField12_03_11_05(IMessages, IFieldEdit)"/>
        public override void AncillaryField12_03_11_05(IMessages messages, IFieldEdit ancillary12)
        {
            CheckAncillaryBoxes(messages, "03 11 05 12", ancillary12);
            return;
        }

        /// <see cref="DAD_EditMethods2015.AncillaryField13_03_11_05(IMessages, IFieldEdit)"/>
        public override void AncillaryField13_03_11_05(IMessages messages, IFieldEdit ancillary13)
        {
            CheckAncillaryBoxes(messages, "03 11 05 13", ancillary13);
            return;
        }

        /// <see cref="DAD_EditMethods2015.AncillaryField14_03_11_05(IMessages, IFieldEdit)"/>
        public override void AncillaryField14_03_11_05(IMessages messages, IFieldEdit ancillary14)
        {
            CheckAncillaryBoxes(messages, "03 11 05 14", ancillary14);
            return;
        }

        /// <see cref="DAD_EditMethods2015.AncillaryField15_03_11_05(IMessages, IFieldEdit)"/>
        public override void AncillaryField15_03_11_05(IMessages messages, IFieldEdit ancillary15)
        {
            CheckAncillaryBoxes(messages, "03 11 05 15", ancillary15);
            return;
        }

        /// <see cref="DAD_EditMethods2015.AncillaryField16_03_11_05(IMessages, IFieldEdit)"/>
        public override void AncillaryField16_03_11_05(IMessages messages, IFieldEdit ancillary16)
        {
            CheckAncillaryBoxes(messages, "03 11 05 16", ancillary16);
            return;
        }

        /// <see cref="DAD_EditMethods2015.AncillaryField17_03_11_05(IMessages, IFieldEdit)"/>
        public override void AncillaryField17_03_11_05(IMessages messages, IFieldEdit ancillary17)
        {
            CheckAncillaryBoxes(messages, "03 11 05 17", ancillary17);
            return;
        }

        /// <see cref="DAD_EditMethods2015.AncillaryField18_03_11_05(IMessages, IFieldEdit)"/>
        public override void AncillaryField18_03_11_05(IMessages messages, IFieldEdit ancillary18)
        {
            CheckAncillaryBoxes(messages, "03 11 05 18", ancillary18);
            return;
        }

        /// <see cref="DAD_EditMethods2015.AncillaryField19_03_11_05(IMessages, IFieldEdit)"/>
        public override void AncillaryField19_03_11_05(IMessages messages, IFieldEdit ancillary19)
        {
            CheckAncillaryBoxes(messages, "03 11 05 19", ancillary19);
            return;
        }

        /// <see cref="DAD_EditMethods2015.AncillaryField20_03_11_05(IMessages, IFieldEdit)"/>
        public override void AncillaryField20_03_11_05(IMessages messages, IFieldEdit ancillary20)
        {
            CheckAncillaryBoxes(messages, "03 11 05 20", ancillary20);
            return;
        }

        /// <see cref="DAD_EditMethods2015.AncillaryField21_03_11_05(IMessages, IFieldEdit)"/>
        public override void AncillaryField21_03_11_05(IMessages messages, IFieldEdit ancillary21)
        {
            CheckAncillaryBoxes(messages, "03 11 05 21", ancillary21);
            return;
        }

        /// <see cref="DAD_EditMethods2015.AncillaryField22_03_11_05(IMessages, IFieldEdit)"/>
        public override void AncillaryField22_03_11_05(IMessages messages, IFieldEdit ancillary22)
        {
            CheckAncillaryBoxes(messages, "03 11 05 22", ancillary22);
            return;
        }

        /// <see cref="DAD_EditMethods2015.AncillaryField23_03_11_05(IMessages, IFieldEdit)"/>
        public override void AncillaryField23_03_11_05(IMessages messages, IFieldEdit ancillary23)
        {
            CheckAncillaryBoxes(messages, "03 11 05 23", ancillary23);
            return;
        }

        /// <see cref="DAD_EditMethods2015.AncillaryField24_03_11_05(IMessages, IFieldEdit)"/>
        public override void AncillaryField24_03_11_05(IMessages messages, IFieldEdit ancillary24)
        {
            CheckAncillaryBoxes(messages, "03 11 05 24", ancillary24);
            return;
        }

        /// <see cref="DAD_EditMethods2015.AncillaryField25_03_11_05(IMessages, IFieldEdit)"/>
        public override void AncillaryField25_03_11_05(IMessages messages, IFieldEdit ancillary25)
        {
            CheckAncillaryBoxes(messages, "03 11 05 25", ancillary25);
            return;
        }

        /// <see cref="DAD_EditMethods2015.AncillaryField26_03_11_05(IMessages, IFieldEdit)"/>
        public override void AncillaryField26_03_11_05(IMessages messages, IFieldEdit ancillary26)
        {
            CheckAncillaryBoxes(messages, "03 11 05 26", ancillary26);
            return;
        }

        /// <see cref="DAD_EditMethods2015.AncillaryField27_03_11_05(IMessages, IFieldEdit)"/>
        public override void AncillaryField27_03_11_05(IMessages messages, IFieldEdit ancillary27)
        {
            CheckAncillaryBoxes(messages, "03 11 05 27", ancillary27);
            return;
        }



        /// <summary>
        /// Section/Article ON 18 01 05 varient B
        /// Previous Term Deliveries
        /// ON version
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="institutionNumber"></param>
        /// <param name="reproductiveCareLevel"></param>
        /// <param name="previousTermDeliveries"></param>
        public override void ON_PreviousTermDeliveries_18_01_05_B(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previousTermDeliveries)
        {
            return;
        }

        /// <summary>
        /// Section/Article ON 18 02 05 varient A
        /// Previous Pre-Term Deliveries
        /// ON version
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="institutionNumber"></param>
        /// <param name="reproductiveCareLevel"></param>
        /// <param name="previousPreTermDeliveries"></param>
        public override void ON_PreviousPreTermDeliveries_18_02_05_A(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previousPreTermDeliveries)
        {
            return;
        }

        /// <summary>
        /// Section/Article ON 18 02 05 varient B
        /// Previous Pre-Term Deliveries
        /// ON version
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="institutionNumber"></param>
        /// <param name="reproductiveCareLevel"></param>
        /// <param name="previousPreTermDeliveries"></param>
        public override void ON_PreviousPreTermDeliveries_18_02_05_B(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previousPreTermDeliveries)
        {
            return;
        }

        /// <summary>
        /// Section/Article 16 99 50 (All provinces)
        /// Project # Number
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="occurrenceNumber"></param>
        /// <param name="projectNumbers"></param>
        /// <param name="institutionNumber"></param>
        public override void ProjectNumber_16_99_50(IMessages messages, int occurrenceNumber, List<IFieldEdit> projectNumbers, IFieldEdit institutionNumber)
        {
            // A positive occurrence checks that single 1-based entry. Occurrence 0 checks each
            // entry in turn. A negative occurrence does nothing and adds no key.
            if (occurrenceNumber > 0)
            {
                this.CheckProjectNumber_16_99_50(messages, projectNumbers[occurrenceNumber - 1], institutionNumber);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (var projectNumber in projectNumbers)
                {
                    // Stops at the first failing project, so at most one 16 99 50 message is
                    // raised per call.
                    if (this.CheckProjectNumber_16_99_50(messages, projectNumber, institutionNumber))
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// The checker for the project number
        /// Fail when the institution number does not match its criteria.
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="projectNumber"></param>
        /// <param name="institutionNumber"></param>
        /// <returns></returns>
        private bool CheckProjectNumber_16_99_50(IMessages messages, IFieldEdit projectNumber, IFieldEdit institutionNumber)
        {
            var editCriteriaMet = false;

            // Only numeric project numbers below 500 are matched to an institution. Empty,
            // non-numeric or larger values pass.
            if ((projectNumber.ValidateValue.Length > 0) && cCommonMethods.IsNumber(projectNumber.ValidateValue) && (cCommonMethods.ParseInteger(projectNumber.ValidateValue) < 500))
            {
                // The first digit of the institution number decides which project numbers it may
                // use.
                var institutionNumberFirst = institutionNumber.Left(1);
                // Any number under 500 that is not listed here passes. For example, 303 with an
                // institution starting with 2 passes, but with one starting with 5 it fails.
                switch (cCommonMethods.ParseInteger(projectNumber.ValidateValue))
                {
                    // These projects are open to every institution.
                    case 50:
                    case 150:
                    case 202:
                    case 224:
                    case 340:
                        break;
                    case 303:
                    case 306:
                    case 308:
                        if (institutionNumberFirst != "2")
                        {
                            editCriteriaMet = true;
                        }
                        break;
                    case 360:
                    case 400:
                        if (institutionNumberFirst != "3")
                        {
                            editCriteriaMet = true;
                        }
                        break;
                    case 100:
                    case 260:
                    case 265:
                        if (institutionNumberFirst != "5")
                        {
                            editCriteriaMet = true;
                        }
                        break;
                    case 311:
                        if (institutionNumberFirst != "8")
                        {
                            editCriteriaMet = true;
                        }
                        break;
                    case 101:
                    case 325:
                        if (institutionNumberFirst != "9")
                        {
                            editCriteriaMet = true;
                        }
                        break;
                    case 225:
                        // Project 225 is the one project that allows two institution prefixes, 7
                        // or 9.
                        if ((institutionNumberFirst != "7") && (institutionNumberFirst != "9"))
                        {
                            editCriteriaMet = true;
                        }
                        break;
                }
            }
            if (editCriteriaMet)
            {
                messages.Create("16 99 50", new IFieldEdit[] { institutionNumber, projectNumber });
                // Returning true lets the all-occurrences loop stop after the first failure.
                return true;
            }
            else
            {
                messages.AddNotApplicableMessageKey("16 99 50");
                return false;
            }
        }


        /// <summary>
        /// Section/Article MB 18 01 05 varient A
        /// Previous Term Deliveries
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="institutionNumber"></param>
        /// <param name="reproductiveCareLevel"></param>
        /// <param name="previousTermDeliveries"></param>
        public override void MB_PreviousTermDeliveries_18_01_05_A(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previousTermDeliveries)
        {
            return;
        }

        /// <summary>
        /// Section/Article MB 18 02 05 varient A
        /// Previous Pre-term Deliveries
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="institutionNumber"></param>
        /// <param name="reproductiveCareLevel"></param>
        /// <param name="previousPreTermDeliveries"></param>
        public override void MB_PreviousPreTermDeliveries_18_02_05_A(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previousPreTermDeliveries)
        {
            return;
        }

        /// <summary>
        /// Section/Article MB 18 02 05 varient B
        /// Previous Pre-term Deliveries
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="institutionNumber"></param>
        /// <param name="reproductiveCareLevel"></param>
        /// <param name="previousPreTermDeliveries"></param>
        public override void MB_PreviousPreTermDeliveries_18_02_05_B(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previousPreTermDeliveries)
        {
            return;
        }

        /// <summary>
        /// Section/Article SK 18 01 05
        /// Previous Term Deliveries
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="institutionNumber"></param>
        /// <param name="reproductiveCareLevel"></param>
        /// <param name="previousTermDeliveries"></param>
        public override void SK_PreviousTermDeliveries_18_01_05(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previousTermDeliveries)
        {
            return;
        }

        /// <summary>
        /// Section/Article SK 18 02 05
        /// Previous Pre-term Deliveries
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="institutionNumber"></param>
        /// <param name="reproductiveCareLevel"></param>
        /// <param name="previousPreTermDeliveries"></param>
        public override void SK_PreviousPreTermDeliveries_18_02_05(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previousPreTermDeliveries)
        {
            return;
        }

        /// <summary>
        /// Section/Article AB 18 01 05
        /// Previous Term Deliveries
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="institutionNumber"></param>
        /// <param name="reproductiveCareLevel"></param>
        /// <param name="previousTermDeliveries"></param>
        public override void AB_PreviousTermDeliveries_18_01_05(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previousTermDeliveries)
        {
            return;
        }

        /// <summary>
        /// Section/Article AB 18 02 05
        /// Previous Pre-Term Deliveries
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="institutionNumber"></param>
        /// <param name="reproductiveCareLevel"></param>
        /// <param name="previousPreTermDeliveries"></param>
        public override void AB_PreviousPreTermDeliveries_18_02_05(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previousPreTermDeliveries)
        {
            return;
        }

        /// <summary>
        /// Section/Article AB 03 21 05
        /// Ancillary
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="institutionNumber"></param>
        /// <param name="institutionType"></param>
        /// <param name="ancillary21"></param>
        public override void AB_Ancillary_03_21_05(IMessages messages, IFieldEdit institutionNumber, string institutionType, IFieldEdit ancillary21)
        {
            return;
        }

        /// <summary>
        /// Section/Article AB 03 21 08
        /// Ancillary
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="institutionNumber"></param>
        /// <param name="institutionType"></param>
        /// <param name="ancillary21"></param>
        public override void AB_Ancillary_03_21_08(IMessages messages, IFieldEdit institutionNumber, string institutionType, IFieldEdit ancillary21)
        {
            return;
        }

        /// <summary>
        /// Section/Article NL 09 03 05
        /// Provide Services
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="occurrenceNumber"></param>
        /// <param name="institutionNumber"></param>
        /// <param name="providerServices"></param>
        /// <param name="providerTypes"></param>
        public override void NL_ProviderService_09_03_05(IMessages messages, int occurrenceNumber, IFieldEdit institutionNumber, List<IFieldEdit> providerServices, List<IFieldEdit> providerTypes)
        {
            // Provider types are indexed by the service's 1-based occurrence number, so both lists
            // are expected to line up.
            if (occurrenceNumber > 0)
            {
                CheckNL_ProviderService_09_03_05(messages, institutionNumber, providerServices[occurrenceNumber - 1], providerTypes[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (var providerService in providerServices)
                {
                    // Stops at the first failing provider service, so at most one message is
                    // raised per call.
                    if (CheckNL_ProviderService_09_03_05(messages, institutionNumber, providerService, providerTypes[providerService.OccurrenceNumber - 1]))
                    {
                        break;
                    }
                }
            }
            return;
        }

        /// <summary>
        /// The checker for NL 09 03 05
        /// This check if a Provider Service is valid
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="institutionNumber"></param>
        /// <param name="providerService"></param>
        /// <param name="providerType"></param>
        /// <returns></returns>
        private bool CheckNL_ProviderService_09_03_05(IMessages messages, IFieldEdit institutionNumber, IFieldEdit providerService, IFieldEdit providerType)
        {
            var editCriteriaMet = false;

            // Matched against the whole institution value, so leading zeros must be present.
            var exceptionInstitutionNumber = new HashSet<string>
            {
                "00030", "00031", "00032"
            };

            // These codes are accepted even though they fall outside 1 to 999.
            var exceptionProviderService = new HashSet<long>
            {
                1001, 1002, 1003, 11004, 2001, 1012, 1013, 11001, 11003
            };

            // Only provider type M, in any case, at the listed institutions is checked. Everything
            // else passes.
            if ((providerType.ValidateValue.ToUpper() == "M") && exceptionInstitutionNumber.Contains(institutionNumber.ValidateValue))
            {
                // A non-numeric service fails outright, before any range check.
                if (!cCommonMethods.IsNumber(providerService.ValidateValue))
                {
                    editCriteriaMet = true;
                }
                else
                {
                    var pService = cCommonMethods.ParseLong(providerService.ValidateValue);
                    // Checks first if it's in Range, then if it's a possible "standalone answer"
                    if ((pService < 1 || pService > 999) && (!exceptionProviderService.Contains(pService)))
                    {
                        editCriteriaMet = true;
                    }
                }
            }

            if (editCriteriaMet)
            {
                messages.Create("NL09 03 05_2016", new IFieldEdit[] { institutionNumber, providerService, providerType });
                return true;
            }
            else
            {
                messages.AddNotApplicableMessageKey("NL09 03 05_2016");
                return false;
            }
        }

        /// <summary>
        /// Section/Article NL 18 01 05 varient A
        /// Previous Term Deliveries
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="institutionNumber"></param>
        /// <param name="reproductiveCareLevel"></param>
        /// <param name="previousTermDeliveries"></param>
        public override void NL_PreviousTermDeliveries_18_01_05_A(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previousTermDeliveries)
        {
            return;
        }

        /// <summary>
        /// Section/Article NU 18 01 05 varient A
        /// Previous Term Deliveries
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="institutionNumber"></param>
        /// <param name="reproductiveCareLevel"></param>
        /// <param name="previousTermDeliveries"></param>
        public override void NU_PreviousTermDeliveries_18_01_05_A(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previousTermDeliveries)
        {
            return;
        }

        /// <summary>
        /// Section/Article NU 18 02 05 varient A
        /// Previous Pre-Term Deliveries
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="institutionNumber"></param>
        /// <param name="reproductiveCareLevel"></param>
        /// <param name="previousPreTermDeliveries"></param>
        public override void NU_PreviousPreTermDeliveries_18_02_05_A(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previousPreTermDeliveries)
        {
            return;
        }

        /// <summary>
        /// Section/Article NT 18 01 05 varient A
        /// Previous Term Deliveries
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="institutionNumber"></param>
        /// <param name="reproductiveCareLevel"></param>
        /// <param name="previousTermDeliveries"></param>
        public override void NT_PreviousTermDeliveries_18_01_05_A(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previousTermDeliveries)
        {
            return;
        }

        /// <summary>
        /// Section/Article NT 18 02 05 varient A
        /// Previous Pre-Term Deliveries
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="institutionNumber"></param>
        /// <param name="reproductiveCareLevel"></param>
        /// <param name="previousPreTermDeliveries"></param>
        public override void NT_PreviousPreTermDeliveries_18_02_05_A(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previousPreTermDeliveries)
        {
            return;
        }

        /// <summary>
        /// Section/Article YT 18 01 05
        /// Previous Term Deliveries
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="institutionNumber"></param>
        /// <param name="reproductiveCareLevel"></param>
        /// <param name="previousTermDeliveries"></param>
        public override void YT_PreviousTermDeliveries_18_01_05(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previousTermDeliveries)
        {
            return;
        }

        /// <summary>
        /// Section/Article YT 18 02 05
        /// Previous Pre-Term Deliveries
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="institutionNumber"></param>
        /// <param name="reproductiveCareLevel"></param>
        /// <param name="previousPreTermDeliveries"></param>
        public override void YT_PreviousPreTermDeliveries_18_02_05(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previousPreTermDeliveries)
        {
            return;
        }

        /// <summary>
        /// Section/Article PE 18 03 05
        /// Previous Spontaneous Abortions
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="institutionNumber"></param>
        /// <param name="reproductiveCareLevel"></param>
        /// <param name="previousSpontaneousAbortions"></param>
        public override void PE_PreviousSpontaneousAbortions_18_03_05(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previousSpontaneousAbortions)
        {
            // Only institutions whose number starts with 1 at care level 3 are checked. Every
            // other record passes.
            if ((institutionNumber.Left(1) == "1") && (reproductiveCareLevel == "3"))
            {
                var dataValue = cCommonMethods.ParseInteger(previousSpontaneousAbortions.ValidateValue);
                // Non-numeric text fails before the range test. Otherwise 0 to 20 or 99 is
                // accepted, so 21 fails and 99 passes.
                if (!cCommonMethods.IsNumber(previousSpontaneousAbortions.ValidateValue) || ((dataValue < 0 || dataValue > 20) && dataValue != 99))
                {
                    messages.Create("PE18 03 05", new IFieldEdit[] { institutionNumber, previousSpontaneousAbortions });
                    return;
                }
            }
            messages.AddNotApplicableMessageKey("PE18 03 05");
            return;
        }

        /// <summary>
        /// Section/Article PE 18 04 05
        /// Previous Therapeutic Abortions
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="institutionNumber"></param>
        /// <param name="reproductiveCareLevel"></param>
        /// <param name="previosuTherapeuticAbortions"></param>
        public override void PE_PreviousTherapeuticAbortions_18_04_05(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previosuTherapeuticAbortions)
        {
            if ((institutionNumber.Left(1) == "1") && (reproductiveCareLevel == "3"))
            {
                var dataValue = cCommonMethods.ParseInteger(previosuTherapeuticAbortions.ValidateValue);
                // Same rule as spontaneous abortions: numeric, and 0 to 20 or 99.
                if (!cCommonMethods.IsNumber(previosuTherapeuticAbortions.ValidateValue) || ((dataValue < 0 || dataValue > 20) && dataValue != 99))
                {
                    messages.Create("PE18 04 05", new IFieldEdit[] { institutionNumber, previosuTherapeuticAbortions });
                    return;
                }
            }
            messages.AddNotApplicableMessageKey("PE18 04 05");
            return;
        }

        /// <summary>
        /// Section/Article PE 18 05 05
        /// Previous Live Births
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="institutionNumber"></param>
        /// <param name="reproductiveCareLevel"></param>
        /// <param name="previousLiveBirths"></param>
        public override void PE_PreviousLiveBirths_18_05_05(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previousLiveBirths)
        {
            if ((institutionNumber.Left(1) == "1") && (reproductiveCareLevel == "3"))
            {
                var dataValue = cCommonMethods.ParseInteger(previousLiveBirths.ValidateValue);
                // Same rule: numeric, and 0 to 20 or 99.
                if (!cCommonMethods.IsNumber(previousLiveBirths.ValidateValue) || ((dataValue < 0 || dataValue > 20) && dataValue != 99))
                {
                    messages.Create("PE18 05 05", new IFieldEdit[] { institutionNumber, previousLiveBirths });
                    return;
                }
            }
            messages.AddNotApplicableMessageKey("PE18 05 05");
            return;
        }

        /// <summary>
        /// Section/Article PE 18 09 16
        /// Breastfeeding Discharge
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="institutionNumber"></param>
        /// <param name="reproductiveCareLevel"></param>
        /// <param name="breastfeedingDischarge"></param>
        public override void PE_BreastfeedingDischarge_18_09_16(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit breastfeedingDischarge)
        {
            if ((institutionNumber.Left(1) == "1") && (reproductiveCareLevel == "3"))
            {
                // This field only has to be present. Any non-empty value passes.
                if (breastfeedingDischarge.ValidateValue.Length == 0)
                {
                    messages.Create("PE18 09 16", new IFieldEdit[] { institutionNumber, breastfeedingDischarge });
                    return;
                }
            }
            messages.AddNotApplicableMessageKey("PE18 09 16");
            return;
        }
    }
}
