/*
 * Runs the 2018 data edits for project-number, blood-product, obstetric-supplement and
 * joint-identifier fields, overriding or adding to the rules this class takes over from its 2016
 * base. Each edit follows one pattern: when its condition fails it calls messages.Create with a
 * message key and the fields involved, and otherwise it records the same key through
 * AddNotApplicableMessageKey. For repeating fields, the public methods take an occurrenceNumber. A
 * value above zero checks that one 1-based occurrence, and zero walks every occurrence, calling a
 * private Check helper for each. Each helper returns true once it has created its message, and the
 * walk stops at the first such occurrence.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess.Cache;
using LORLANIX.DataAccess.Cache.LookUps;

namespace LORLANIX.EditsRules
{
    public partial class DAD_EditMethods2018 : DAD_EditMethods2016
    {
        /// <summary>
        /// Project number - field 16
        /// </summary>  
        private bool CheckBC_ProjectField16_16_21(IMessages messages, IFieldEdit institutionNumber, string institutionType, IFieldEdit projectNumber,
            IFieldEdit projectDataField16, IFieldEdit projectDataField17, IFieldEdit projectDataField18, IFieldEdit projectDataField19, IFieldEdit projectDataField20)
        {
            // The BC16 edit applies only when the institution number starts with "9", the
            // institution type is "A" and the project number is "225". Every other record goes
            // straight to the not-applicable key below.
            if ((institutionNumber.Left(1) == "9") &&
                (institutionType == "A") &&
                (projectNumber.ValidateValue == "225"))
            {
                // Builds a five-character code from the first trimmed character of each of fields
                // 16 to 20, so values "9","1","2","3","4" give "91234". A blank or whitespace
                // first character trims to nothing, which leaves the string shorter than 5
                // characters and makes the length test below fail.
                String combineValidation = projectDataField16.Left(1).Trim() + projectDataField17.Left(1).Trim() + projectDataField18.Left(1).Trim() + projectDataField19.Left(1).Trim() + projectDataField20.Left(1).Trim();
                // Starts as false, so every combination the condition below does not accept
                // creates the message.
                bool pass = false;
                // Passing needs all four tests: exactly five characters, a leading "9", all
                // digits, and a cached institution row for that code with a non-blank
                // InstitutionType and a ValidTo on or after the cutoff date. The first such row's
                // type must be "0". When no row matches, FirstOrDefault gives null, which is not
                // "0", so the record fails.
                if ((combineValidation.Length == 5) && (projectDataField16.Left(1) == "9") && (cCommonMethods.IsNumber(combineValidation)) && (CachedLookUps.GetInstance().LookUpInstitutionsTable.Rows.WhereEquals(c => c.ValidateCode, combineValidation).Where(c => !string.IsNullOrWhiteSpace(c.InstitutionType) && c.ValidTo >= new DateTime(2018, 04, 01)).Select(c => c.InstitutionType).FirstOrDefault() == "0"))
                {
                    pass = true;
                }

                if (!pass)

                {
                    // The message lists the institution, the project number and all five project
                    // data fields, so each of them is flagged.
                    messages.Create("BC16 16 21_2018", institutionNumber, projectNumber, projectDataField16, projectDataField17, projectDataField18, projectDataField19, projectDataField20);
                    // Returning true tells the caller that a message was raised for this record.
                    return true;
                }
            }

            // Reached both when the rule does not apply and when the combined code passed, so the
            // caller cannot tell these two cases apart from the key alone.
            messages.AddNotApplicableMessageKey("BC16 16 21_2018");
            return false;
        }

        /// <summary>
        /// Project number - field 99 - occurrence # 50
        /// </summary>
        public override void ProjectNumber_16_99_50(IMessages messages, int occurrenceNumber, List<IFieldEdit> projectNumbers, IFieldEdit institutionNumber)
        {
            // Call for a single instance
            if (occurrenceNumber > 0)
            {
                // occurrenceNumber is 1-based, so occurrence 1 reads index 0. A number larger than
                // the list size throws.
                CheckProjectNumber_16_99_50(messages, projectNumbers[occurrenceNumber - 1], institutionNumber);
                return;
            }

            // Call for all instances
            if (occurrenceNumber == 0)
            {
                // A negative occurrenceNumber matches neither branch, so nothing is checked and no
                // key is recorded.
                foreach (var projectNumber in projectNumbers)
                {
                    // Occurrences that pass each add the not-applicable key before the loop
                    // reaches a failing one, so the key can be recorded several times.
                    if (CheckProjectNumber_16_99_50(messages, projectNumber, institutionNumber))
                    {
                        // Stopping here limits this edit to one message per record, even if later
                        // occurrences would also fail.
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Project number - field 99 - occurrence #50
        /// </summary>  
        private bool CheckProjectNumber_16_99_50(IMessages messages, IFieldEdit projectNumber, IFieldEdit institutionNumber)
        {
            // Stays false for project numbers the switch does not list, so those are never
            // flagged.
            bool failed = false;

            // Only numeric project numbers below 500 are checked. A blank, non-numeric or large
            // value such as "612" skips the switch and ends as not applicable.
            if (projectNumber.ValidateValue.Length > 0 && cCommonMethods.IsNumber(projectNumber.ValidateValue) && cCommonMethods.ParseInteger(projectNumber.ValidateValue) < 500)
            {
                // The first character of the institution number is what each project number is
                // matched against.
                string firstChar = institutionNumber.Left(1);
                // Each listed project number needs a specific leading institution digit. For
                // example, project 360 with institution "2xxxx" gives firstChar "2", which is not
                // "3", so the record fails.
                switch (cCommonMethods.ParseInteger(projectNumber.ValidateValue))
                {
                    // 303 and 306 share the rule that the institution must start with "2".
                    case 303:
                    case 306:
                        if (firstChar != "2")
                        {
                            failed = true;
                        }

                        break;
                    // 360 and 400 require an institution starting with "3".
                    case 360:
                    case 400:
                        if (firstChar != "3")
                        {
                            failed = true;
                        }

                        break;
                    // 225 is the only case that accepts two leading digits, "7" or "9".
                    case 225:
                        if (firstChar != "7" && firstChar != "9")
                        {
                            failed = true;
                        }

                        break;
                    // 311 requires an institution starting with "8".
                    case 311:
                        if (firstChar != "8")
                        {
                            failed = true;
                        }

                        break;
                    // 101 and 325 require an institution starting with "9".
                    case 101:
                    case 325:
                        if (firstChar != "9")
                        {
                            failed = true;
                        }

                        break;
                }
            }

            if (failed)
            {
                // The message flags both the institution number and the project number, because
                // either one could be the field that is wrong.
                messages.Create("16 99 50", institutionNumber, projectNumber);
                return true;
            }

            messages.AddNotApplicableMessageKey("16 99 50");
            return false;
        }

        #region ** M 2018  [Blood Products]
        /// <summary>
        /// Transfusion indicator
        /// This error is generated if Transfusion indicator has been blank.
        /// </summary>
        public override void TransfusionIndicator_17_01_16(IMessages messages, string submittingProvince, string institutionType, IFieldEdit transfusionIndicator, IFieldEdit institutionNumber, IFieldEdit admitCategory)
        {
            // Two branches make the indicator mandatory. The first covers any institution not
            // starting with "4" whose type is "1". The second covers institutions starting with
            // "3" or "6", whatever their type. Both branches exclude admit categories "S" and "R",
            // so those records never need the indicator.
            if (
                  ((institutionNumber.Left(1) != "4") && (institutionType == "1") && (admitCategory.ValidateValue != "S") && (admitCategory.ValidateValue != "R"))
                            ||
                  (((institutionNumber.Left(1) == "3") || (institutionNumber.Left(1) == "6")) && (admitCategory.ValidateValue != "S") && (admitCategory.ValidateValue != "R"))
                )
            {
                // Only a blank value fails; any non-blank value, whatever it is, satisfies this
                // edit.
                if (transfusionIndicator.ValidateValue.Length == 0)
                {
                    messages.Create("17 01 16_2018", transfusionIndicator, institutionNumber, admitCategory);
                    return;
                }
            }
            messages.AddNotApplicableMessageKey("17 01 16_2018");
        }

        /// <summary>
        /// Red blood cell - field 1
        /// </summary>
        public override void TransfusionIndicator_17_01_05_A(
            IMessages messages, IFieldEdit transfusionIndicator, IFieldEdit redBloodCell,
            IFieldEdit platelets, IFieldEdit plasma, IFieldEdit albumin, IFieldEdit otherBlood,
            IFieldEdit cryoprecipitatePlasma, IFieldEdit cryosupernatantPlasma,
            IFieldEdit intravenousSubcutaneousImmuneGlobulinIVIG_SCIG,
            IFieldEdit prothrombinComplexConcentratePCC, IFieldEdit antiInhibitorCoagulantFEIBA,
            IFieldEdit antithrombinIII, IFieldEdit fibrinogen, IFieldEdit c1Inhibitor,
            IFieldEdit proteinC_OtherFactors, IFieldEdit institutionNumber)
        {
            // Institutions whose number starts with "4" are exempt from this edit.
            if (institutionNumber.Left(1) != "4")
            {
                // Fires when any of the fourteen blood-product fields has a value, meaning some
                // product was recorded.
                if ((redBloodCell.ValidateValue.Length != 0) ||
                    (platelets.ValidateValue.Length != 0) ||
                    (plasma.ValidateValue.Length != 0) ||
                    (albumin.ValidateValue.Length != 0) ||
                    (otherBlood.ValidateValue.Length != 0) ||
                    (cryoprecipitatePlasma.ValidateValue.Length != 0) ||
                    (cryosupernatantPlasma.ValidateValue.Length != 0) ||
                    (intravenousSubcutaneousImmuneGlobulinIVIG_SCIG.ValidateValue.Length != 0) ||
                    (prothrombinComplexConcentratePCC.ValidateValue.Length != 0) ||
                    (antiInhibitorCoagulantFEIBA.ValidateValue.Length != 0) ||
                    (antithrombinIII.ValidateValue.Length != 0) ||
                    (fibrinogen.ValidateValue.Length != 0) ||
                    (c1Inhibitor.ValidateValue.Length != 0) ||
                    (proteinC_OtherFactors.ValidateValue.Length != 0)
                   )
                {
                    // ToUpper makes the comparison case-insensitive, so both "n" and "N" conflict
                    // with a recorded product. A blank indicator does not trigger this message.
                    if (transfusionIndicator.ValidateValue.ToUpper() == "N")
                    {
                        // All product fields are passed to the message, including empty ones,
                        // together with the indicator and the institution.
                        messages.Create("17 01 05A_2018", transfusionIndicator, redBloodCell,
            platelets, plasma, albumin, otherBlood, cryoprecipitatePlasma, cryosupernatantPlasma,
            intravenousSubcutaneousImmuneGlobulinIVIG_SCIG,
            prothrombinComplexConcentratePCC, antiInhibitorCoagulantFEIBA,
            antithrombinIII, fibrinogen, c1Inhibitor,
            proteinC_OtherFactors, institutionNumber);
                        return;
                    }
                }
            }
            // Also reached when products are recorded and the indicator is anything other than
            // "N".
            messages.AddNotApplicableMessageKey("17 01 05A_2018");
        }

        /// <summary>
        /// Cryoprecipitate Plasma - field 5
        /// </summary>
        public override void CryoprecipitatePlasma_17_08_05(IMessages messages, IFieldEdit cryoprecipitatePlasma)
        {
            // A value must be blank or exactly "Y". The comparison is case-sensitive, so "y" or
            // "N" raises the message.
            if (cryoprecipitatePlasma.ValidateValue.Length > 0 && cryoprecipitatePlasma.ValidateValue != "Y")
            {
                messages.Create("17 08 05", cryoprecipitatePlasma);
                return;
            }
            messages.AddNotApplicableMessageKey("17 08 05");
        }

        /// <summary>
        /// Cryosupernatant plasma - field 5
        /// </summary>
        public override void CryosupernatantPlasma_17_09_05(IMessages messages, IFieldEdit cryosupernatantPlasma)
        {
            // Uses the same blank-or-"Y" rule for cryosupernatant plasma. Any other non-blank
            // value is an error.
            if (cryosupernatantPlasma.ValidateValue.Length > 0 && cryosupernatantPlasma.ValidateValue != "Y")
            {
                messages.Create("17 09 05", cryosupernatantPlasma);
                return;
            }
            messages.AddNotApplicableMessageKey("17 09 05");
        }

        /// <summary>
        /// IVIG (Intravenous Immune Globulin) / SCIG (Subcutaneous Immune Globulin) - field 5
        /// </summary>
        public override void IVIG_SCIG_17_10_05(IMessages messages, IFieldEdit intravenousSubcutaneousImmuneGlobulinIVIG_SCIG)
        {
            // Uses the same blank-or-"Y" rule for the immune globulin field.
            if (intravenousSubcutaneousImmuneGlobulinIVIG_SCIG.ValidateValue.Length > 0 && intravenousSubcutaneousImmuneGlobulinIVIG_SCIG.ValidateValue != "Y")
            {
                messages.Create("17 10 05", intravenousSubcutaneousImmuneGlobulinIVIG_SCIG);
                return;
            }
            messages.AddNotApplicableMessageKey("17 10 05");
        }

        /// <summary>
        /// Fibrinogen - field 5
        /// </summary>
        public override void Fibrinogen_17_11_05(IMessages messages, IFieldEdit fibrinogen)
        {
            // Fibrinogen accepts only blank or an exact uppercase "Y".
            if (fibrinogen.ValidateValue.Length > 0 && fibrinogen.ValidateValue != "Y")
            {
                messages.Create("17 11 05", fibrinogen);
                return;
            }
            messages.AddNotApplicableMessageKey("17 11 05");
        }

        /// <summary>
        /// Prothrombin Complex Concentrate (PCC) - field 5
        /// </summary>
        public override void ProthrombinComplexConcentrate_PCC_17_12_05(IMessages messages, IFieldEdit prothrombinComplexConcentrate)
        {
            // PCC accepts only blank or an exact uppercase "Y".
            if (prothrombinComplexConcentrate.ValidateValue.Length > 0 && prothrombinComplexConcentrate.ValidateValue != "Y")
            {
                messages.Create("17 12 05", prothrombinComplexConcentrate);
                return;
            }
            messages.AddNotApplicableMessageKey("17 12 05");
        }

        /// <summary>
        /// Anti Inhibitor Coagulant (FEIBA) - field 5
        /// </summary>
        public override void AntiInhibitorCoagulant_FEIBA_17_13_05(IMessages messages, IFieldEdit antiInhibitorCoagulant)
        {
            // FEIBA accepts only blank or an exact uppercase "Y".
            if (antiInhibitorCoagulant.ValidateValue.Length > 0 && antiInhibitorCoagulant.ValidateValue != "Y")
            {
                messages.Create("17 13 05", antiInhibitorCoagulant);
                return;
            }
            messages.AddNotApplicableMessageKey("17 13 05");
        }

        /// <summary>
        /// Antithrombin III - field 5
        /// </summary>
        public override void AntithrombinIII_17_14_05(IMessages messages, IFieldEdit antithrombin)
        {
            // Antithrombin III accepts only blank or an exact uppercase "Y".
            if (antithrombin.ValidateValue.Length > 0 && antithrombin.ValidateValue != "Y")
            {
                messages.Create("17 14 05", antithrombin);
                return;
            }
            messages.AddNotApplicableMessageKey("17 14 05");
        }

        /// <summary>
        /// C1 Inhibitor - field 5
        /// </summary>
        public override void C1Inhibitor_17_15_05(IMessages messages, IFieldEdit c1Inhibitor)
        {
            // C1 inhibitor accepts only blank or an exact uppercase "Y".
            if (c1Inhibitor.ValidateValue.Length > 0 && c1Inhibitor.ValidateValue != "Y")
            {
                messages.Create("17 15 05", c1Inhibitor);
                return;
            }
            messages.AddNotApplicableMessageKey("17 15 05");
        }

        /// <summary>
        /// Protein C / Other Factors - field 5
        /// </summary>
        public override void ProteinC_OtherFactors_17_16_05(IMessages messages, IFieldEdit proteinC_OtherFactors)
        {
            // Protein C / other factors accepts only blank or an exact uppercase "Y".
            if (proteinC_OtherFactors.ValidateValue.Length > 0 && proteinC_OtherFactors.ValidateValue != "Y")
            {
                messages.Create("17 16 05", proteinC_OtherFactors);
                return;
            }
            messages.AddNotApplicableMessageKey("17 16 05");
        }
        #endregion

        #region ** M 2018 [OB Supplement]

        /// <summary>
        /// Previous term deliveries must be left blank when the reproductive care level is "7"; any
        /// value at that level raises 18 01 10D. Other levels are not applicable.
        /// </summary>
        public override void PreviousTermDeliveries_18_01_10_D(IMessages messages, string reproductiveCareLevel, IFieldEdit previousTermDeliveries)
        {
            if (reproductiveCareLevel == "7" && previousTermDeliveries.ValidateValue.Length != 0)
            {
                messages.Create("18 01 10D", previousTermDeliveries);
                return;
            }
            messages.AddNotApplicableMessageKey("18 01 10D");
        }

        /// <summary>
        /// Previous pre-term deliveries must be left blank at reproductive care level "7".
        /// </summary>
        public override void PreviousPreTermDeliveries_18_02_10_D(IMessages messages, string reproductiveCareLevel, IFieldEdit previousPreTermDeliveries)
        {
            if (reproductiveCareLevel == "7" && previousPreTermDeliveries.ValidateValue.Length != 0)
            {
                messages.Create("18 02 10D", previousPreTermDeliveries);
                return;
            }
            messages.AddNotApplicableMessageKey("18 02 10D");
        }

        /// <summary>
        /// Previous spontaneous abortions must be left blank at reproductive care level "7".
        /// </summary>
        public override void PreviousSpontaneousAbortions_18_03_10_D(IMessages messages, string reproductiveCareLevel, IFieldEdit previousSpontaneousAbortions)
        {
            if (reproductiveCareLevel == "7" && previousSpontaneousAbortions.ValidateValue.Length != 0)
            {
                messages.Create("18 03 10D", previousSpontaneousAbortions);
                return;
            }
            messages.AddNotApplicableMessageKey("18 03 10D");
        }

        /// <summary>
        /// Previous therapeutic abortions must be left blank at reproductive care level "7".
        /// </summary>
        public override void PreviousTherapeuticAbortions_18_04_10_D(IMessages messages, string reproductiveCareLevel, IFieldEdit previousTherapeuticAbortions)
        {
            if (reproductiveCareLevel == "7" && previousTherapeuticAbortions.ValidateValue.Length != 0)
            {
                messages.Create("18 04 10D", previousTherapeuticAbortions);
                return;
            }
            messages.AddNotApplicableMessageKey("18 04 10D");
        }

        /// <summary>
        /// Previous live births must be left blank at reproductive care level "7".
        /// </summary>
        public override void PreviousLiveBirths_18_05_10_E(IMessages messages, string reproductiveCareLevel, IFieldEdit previousLiveBirths)
        {
            if (reproductiveCareLevel == "7" && previousLiveBirths.ValidateValue.Length != 0)
            {
                messages.Create("18 05 10E", previousLiveBirths);
                return;
            }
            messages.AddNotApplicableMessageKey("18 05 10E");
        }

        /// <summary>
        /// Works the opposite way from the neighbouring edits: at level "7", gestational age is
        /// required, and a blank value raises 18 06 05F.
        /// </summary>
        public override void GestationalAge_18_06_05_F(IMessages messages, string reproductiveCareLevel, IFieldEdit gestationalAge)
        {
            if (reproductiveCareLevel == "7" && gestationalAge.ValidateValue.Length == 0)
            {
                messages.Create("18 06 05F", gestationalAge);
                return;
            }
            messages.AddNotApplicableMessageKey("18 06 05F");
        }

        /// <summary>
        /// Delivery time must be left blank at reproductive care level "7".
        /// </summary>
        public override void DeliveryTime_18_07_10_F(IMessages messages, string reproductiveCareLevel, IFieldEdit deliveryTime)
        {
            if (reproductiveCareLevel == "7" && deliveryTime.ValidateValue.Length != 0)
            {
                messages.Create("18 07 10F", deliveryTime);
                return;
            }
            messages.AddNotApplicableMessageKey("18 07 10F");
        }

        /// <summary>
        /// Date of menses must be left blank at reproductive care level "7".
        /// </summary>
        public override void DateOfMenses_18_08_10_F(IMessages messages, string reproductiveCareLevel, IFieldEdit dateOfMenses)
        {
            if (reproductiveCareLevel == "7" && dateOfMenses.ValidateValue.Length != 0)
            {
                messages.Create("18 08 10F", dateOfMenses);
                return;
            }
            messages.AddNotApplicableMessageKey("18 08 10F");
        }

        /// <summary>
        /// Breastfeeding must be left blank at reproductive care level "7".
        /// </summary>
        public override void Breastfeeding_18_09_10_E(IMessages messages, string reproductiveCareLevel, IFieldEdit breastfeeding)
        {
            if (reproductiveCareLevel == "7" && breastfeeding.ValidateValue.Length != 0)
            {
                messages.Create("18 09 10E", breastfeeding);
                return;
            }
            messages.AddNotApplicableMessageKey("18 09 10E");
        }

        #endregion

        #region ** 11 22 16

        /// <summary>
        /// Institution specific pathway identifier 
        /// </summary>
        public override void InterventionJointIdentifier_11_22_16(IMessages messages, int occurrenceNumber, string cjrrFlag, List<IFieldEdit> interventionCodes, 
                      List<IFieldEdit> interventionAttributeStatuses, List<IFieldEdit> oohIndicators, List<IFieldEdit> revisionReasons, List<IFieldEdit> interventionJointIdentifiers)
        {
            // When the flag is anything but "1", the method returns before any check, so no
            // not-applicable key is recorded, unlike the other exits in this file.
            if (cjrrFlag != "1")
            {
               return;
            }

            // Call for a single instance
            if (occurrenceNumber > 0)
            {
                // Unlike the indexed lists, the whole list of joint identifiers is passed in,
                // because the check looks across every occurrence.
                CheckInterventionJointIdentifier_11_22_16(
                    messages, interventionCodes[occurrenceNumber - 1], interventionAttributeStatuses[occurrenceNumber - 1], 
                    oohIndicators[occurrenceNumber - 1], revisionReasons[occurrenceNumber - 1], interventionJointIdentifiers);
                return;
            }
 
            // Call for all instances
            if (occurrenceNumber == 0)
            {
                // In all-occurrences mode, the parallel lists are indexed by each code's own
                // 1-based OccurrenceNumber, not by its position in the loop, so the lists must
                // line up by that number.
                foreach (var interventionCode in interventionCodes)
                {
                    if (CheckInterventionJointIdentifier_11_22_16(
                        messages, interventionCode, interventionAttributeStatuses[interventionCode.OccurrenceNumber - 1], 
                        oohIndicators[interventionCode.OccurrenceNumber - 1], revisionReasons[interventionCode.OccurrenceNumber - 1], interventionJointIdentifiers))
                    {
                        // Stops at the first failing intervention, which gives at most one 11 22
                        // 16 message per record.
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Institution specific pathway identifier (Total knee arthroplasty procedures)
        /// Intervention code - field 1
        /// </summary>
        private bool CheckInterventionJointIdentifier_11_22_16(
            IMessages messages, IFieldEdit interventionCode, IFieldEdit interventionAttributeStatus, 
            IFieldEdit oohIndicator, IFieldEdit revisionReason, List<IFieldEdit> interventionJointIdentifiers)
        {
            // Only the first five characters of the intervention code are compared against the
            // joint replacement codes.
            string interventionCodeFiveChars = interventionCode.Left(5);

            // Statement B
            var listJointReplacement = new HashSet<string> { "1VA53", "1SQ53", "1VG53", "1VP53" };
            // Applies only to a listed joint-replacement code with status "R" (case-insensitive),
            // a blank out-of-hospital indicator and a populated revision reason.
            if (listJointReplacement.Contains(interventionCodeFiveChars) &&
                interventionAttributeStatus.ValidateValue.ToUpper() == "R" && 
                oohIndicator.ValidateValue.Length == 0 &&
                revisionReason.ValidateValue.Length > 0)
            {
                // Set once any joint identifier anywhere in the abstract has a value, not only the
                // one for this occurrence.
                bool jointIdentifierFlag = false;

                // >=1 instance of interventionJointIdentifier is populated
                foreach (var interventionJointIdentifier in interventionJointIdentifiers)
                {
                    // For example, identifiers ["", "", "2"] set the flag on the third entry, and
                    // the record passes.
                    if (interventionJointIdentifier.ValidateValue.Length > 0)
                    {
                        jointIdentifierFlag = true;
                        break;
                    }
                }

                if (!jointIdentifierFlag)
                {
                    // The message flags the intervention fields, but no joint identifier, since
                    // all of them are blank.
                    messages.Create("11 22 16", interventionCode, interventionAttributeStatus, oohIndicator, revisionReason);
                    return true;
                }
            }

            messages.AddNotApplicableMessageKey("11 22 16");
            return false;
        }

        #endregion 

        #region ** 11 22 05A

        /// <summary>
        /// Institution specific pathway identifier (Total knee arthroplasty procedures)
        /// Intervention code - field 1
        /// </summary>
        public override void InterventionJointIdentifier_11_22_05_A(IMessages messages, int occurrenceNumber, List<IFieldEdit> interventionCodes,
            List<IFieldEdit> interventionAttributeStatuses, List<IFieldEdit> oohIndicators, List<IFieldEdit> interventionJointIdentifiers)
        {
            // Call for a single instance
            if (occurrenceNumber > 0)
            {
                // Each indexed list must have at least occurrenceNumber entries, or the lookup
                // throws.
                CheckInterventionJointIdentifier_11_22_05_A(
                    messages, interventionCodes[occurrenceNumber - 1], interventionAttributeStatuses[occurrenceNumber - 1], oohIndicators[occurrenceNumber - 1], interventionJointIdentifiers[occurrenceNumber - 1]);
                return;
            }

            // Call for all instances
            if (occurrenceNumber == 0)
            {
                foreach (var interventionCode in interventionCodes)
                {
                    // Like the other walks, this indexes by each code's OccurrenceNumber and
                    // returns on the first failure.
                    if (CheckInterventionJointIdentifier_11_22_05_A(
                        messages, interventionCode, interventionAttributeStatuses[interventionCode.OccurrenceNumber - 1], oohIndicators[interventionCode.OccurrenceNumber - 1], interventionJointIdentifiers[interventionCode.OccurrenceNumber - 1]))
                    {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Institution specific pathway identifier (Total knee arthroplasty procedures)
        /// Intervention code - field 1
        /// </summary>
        private bool CheckInterventionJointIdentifier_11_22_05_A(
            IMessages messages, IFieldEdit interventionCode, IFieldEdit interventionAttributeStatus, IFieldEdit oohIndicator, IFieldEdit interventionJointIdentifier)
        {
            // Takes the five-character code prefix, which decides whether the intervention is a
            // joint replacement.
            string interventionCodeFiveChars = interventionCode.Left(5);

            // Statement A
            var listJointReplacement = new HashSet<string> { "1VA53", "1SQ53", "1VG53", "1VP53" };
            // The value check runs only when this occurrence's identifier is populated and the
            // code is a listed joint replacement; a blank identifier is left to 11 22 16.
            if (interventionJointIdentifier.ValidateValue.Length > 0 && listJointReplacement.Contains(interventionCodeFiveChars))
            {
                // With status "P" or "R" and a blank out-of-hospital indicator, the only valid
                // identifiers are "1" and "2". For example, "3" raises 11 22 05A.
                if ((interventionAttributeStatus.ValidateValue.ToUpper() == "P" ||
                     interventionAttributeStatus.ValidateValue.ToUpper() == "R") &&
                    oohIndicator.ValidateValue.Length == 0 &&
                    (interventionJointIdentifier.ValidateValue != "1" && interventionJointIdentifier.ValidateValue != "2"))
                {
                    // Flags only the code and the identifier, not the status or indicator that
                    // made the rule apply.
                    messages.Create("11 22 05A", interventionCode, interventionJointIdentifier);
                    return true;
                }
            }

            messages.AddNotApplicableMessageKey("11 22 05A");
            return false;
        }

        #endregion 

        #region ** 11 22 05B

        /// <summary>
        /// Institution specific pathway identifier (Total knee arthroplasty procedures)
        /// Intervention code - field 1
        /// </summary>
        public override void InterventionJointIdentifier_11_22_05_B(IMessages messages, int occurrenceNumber, List<IFieldEdit> interventionCodes,
            List<IFieldEdit> interventionAttributeStatuses, List<IFieldEdit> oohIndicators, List<IFieldEdit> interventionJointIdentifiers)
        {
            // Call for a single instance
            if (occurrenceNumber > 0)
            {
                // This occurrence's identifier and the full list are both passed: the first
                // decides whether the rule applies, and the second is searched for duplicates.
                CheckInterventionJointIdentifier_11_22_05_B(
                    messages, interventionCodes[occurrenceNumber - 1], interventionAttributeStatuses[occurrenceNumber - 1],
                    oohIndicators[occurrenceNumber - 1], interventionJointIdentifiers[occurrenceNumber - 1], interventionJointIdentifiers);
                return;
            }

            // Call for all instances
            if (occurrenceNumber == 0)
            {
                foreach (var interventionCode in interventionCodes)
                {
                    // Indexing follows the code's OccurrenceNumber, so a number of zero or one
                    // beyond the lists throws.
                    if (CheckInterventionJointIdentifier_11_22_05_B(
                        messages, interventionCode, interventionAttributeStatuses[interventionCode.OccurrenceNumber - 1],
                        oohIndicators[interventionCode.OccurrenceNumber - 1], interventionJointIdentifiers[interventionCode.OccurrenceNumber - 1], interventionJointIdentifiers))
                    {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Institution specific pathway identifier (Total knee arthroplasty procedures)
        /// Intervention code - field 1
        /// </summary>
        private bool CheckInterventionJointIdentifier_11_22_05_B(
            IMessages messages, IFieldEdit interventionCode, IFieldEdit interventionAttributeStatus, 
            IFieldEdit oohIndicator, IFieldEdit interventionJointIdentifier, List<IFieldEdit> interventionJointIdentifiers)
        {
            // Collects the fields the message will flag: the current intervention code first, then
            // every identifier equal to "1".
            List<IFieldEdit> failures = new List<IFieldEdit>();
            string interventionCodeFiveChars = interventionCode.Left(5);

            // Statement B
            var listJointReplacement = new HashSet<string> { "1VA53", "1SQ53", "1VG53", "1VP53" };
            // Codes outside the joint-replacement set skip the duplicate search entirely.
            if (listJointReplacement.Contains(interventionCodeFiveChars))
            {
                // The duplicate search runs only when status is "P" or "R", the out-of-hospital
                // indicator is blank, and this occurrence has any identifier value.
                if ((interventionAttributeStatus.ValidateValue.ToUpper() == "P" || interventionAttributeStatus.ValidateValue.ToUpper() == "R") &&
                     oohIndicator.ValidateValue.Length == 0 &&
                     interventionJointIdentifier.ValidateValue.Length > 0)
                {
                    failures.Add(interventionCode);

                    int jointIdentifierCount = 0;

                    // Check occurrences of interventionJointIdentifier
                    foreach (var jointIdentifier in interventionJointIdentifiers)
                    {
                        // Matches exactly "1" across all occurrences, including the current one.
                        if (jointIdentifier.ValidateValue == "1")
                        {
                            // For example, identifiers ["1", "", "1"] give a count of 2, so the
                            // message flags the code plus both "1" identifiers.
                            jointIdentifierCount++;
                            failures.Add(jointIdentifier);
                        }
                    }

                    // If > 1 yield error
                    if (jointIdentifierCount > 1)
                    {
                        // A single "1" leaves the count at 1 and the record passes; only a repeat
                        // is an error.
                        messages.Create("11 22 05B", failures.ToArray());
                        return true;
                    }
                }
            }

            // failures is discarded here, so collecting into it has no effect unless the count
            // exceeded one.
            messages.AddNotApplicableMessageKey("11 22 05B");
            return false;
        }

        #endregion 

        #region ** 11 22 05C

        /// <summary>
        /// Institution specific pathway identifier (Total knee arthroplasty procedures)
        /// Intervention code - field 1
        /// </summary>
        public override void InterventionJointIdentifier_11_22_05_C(IMessages messages, int occurrenceNumber, List<IFieldEdit> interventionCodes,
            List<IFieldEdit> interventionAttributeStatuses, List<IFieldEdit> oohIndicators, List<IFieldEdit> interventionJointIdentifiers)
        {
            // Call for a single instance
            if (occurrenceNumber > 0)
            {
                CheckInterventionJointIdentifier_11_22_05_C(
                    messages, interventionCodes[occurrenceNumber - 1], interventionAttributeStatuses[occurrenceNumber - 1],
                    oohIndicators[occurrenceNumber - 1], interventionJointIdentifiers[occurrenceNumber - 1], interventionJointIdentifiers);
                return;
            }

            // Call for all instances
            if (occurrenceNumber == 0)
            {
                foreach (var interventionCode in interventionCodes)
                {
                    if (CheckInterventionJointIdentifier_11_22_05_C(
                        messages, interventionCode, interventionAttributeStatuses[interventionCode.OccurrenceNumber - 1],
                        oohIndicators[interventionCode.OccurrenceNumber - 1], interventionJointIdentifiers[interventionCode.OccurrenceNumber - 1], interventionJointIdentifiers))
                    {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Institution specific pathway identifier (Total knee arthroplasty procedures)
        /// Intervention code - field 1
        /// </summary>
        private bool CheckInterventionJointIdentifier_11_22_05_C(
            IMessages messages, IFieldEdit interventionCode, IFieldEdit interventionAttributeStatus,
            IFieldEdit oohIndicator, IFieldEdit interventionJointIdentifier, List<IFieldEdit> interventionJointIdentifiers)
        {
            // Starts with the current occurrence's identifier; the intervention code is appended
            // once for each "2" found.
            List<IFieldEdit> failures = new List<IFieldEdit>();
            string interventionCodeFiveChars = interventionCode.Left(5);

            // Statement C
            var listJointReplacement = new HashSet<string> { "1VA53", "1SQ53", "1VG53", "1VP53" };
            // The same joint-replacement prefix test as 11 22 05B gates the search.
            if (listJointReplacement.Contains(interventionCodeFiveChars))
            {
                // The gate matches 11 22 05B: status "P" or "R", a blank out-of-hospital indicator
                // and a populated identifier on this occurrence.
                if ((interventionAttributeStatus.ValidateValue.ToUpper() == "P" || interventionAttributeStatus.ValidateValue.ToUpper() == "R") &&
                     oohIndicator.ValidateValue.Length == 0 &&
                     interventionJointIdentifier.ValidateValue.Length > 0)
                {
                    failures.Add(interventionJointIdentifier);

                    int identifierCount = 0;

                    // Check occurrences of interventionJointIdentifier
                    foreach (var jointIdentifier in interventionJointIdentifiers)
                    {
                        // Counts identifiers equal to exactly "2" across every occurrence.
                        if (jointIdentifier.ValidateValue == "2")
                        {
                            // For example, identifiers ["2", "2"] give a count of 2, and failures
                            // becomes [identifier, code, code], so the same code appears twice.
                            identifierCount++;
                            failures.Add(interventionCode); // Need to add code as well due to OR condition
                        }
                    }

                    // If > 1 yield error
                    if (identifierCount > 1)
                    {
                        // Raised only when "2" appears more than once; a single "2" passes.
                        messages.Create("11 22 05C", failures.ToArray());
                        return true;
                    }
                }
            }

            // Also reached for a code in the set whose status, out-of-hospital indicator or
            // identifier keeps the rule from applying.
            messages.AddNotApplicableMessageKey("11 22 05C");
            return false;
        }

        #endregion
    }
}
