/*
 * Applies year-specific validation edits to a single record: each public override receives the
 * fields it needs as IFieldEdit values and tests their ValidateValue text against one rule. When
 * the rule fails, it raises the edit's message key through messages.Create, attaching the fields
 * involved; when the rule passes, it records the key through messages.AddNotApplicableMessageKey.
 * Repeating fields arrive as parallel lists indexed by a 1-based occurrence number. The public
 * method either checks one occurrence or walks them all, delegating to a private Check method that
 * returns true once it has raised the message. Most edits here apply only when the institution
 * number's Left(1) value is "5", and many also require institution type "1" and a project number
 * of "100".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	/// <summary>
	/// This DAD_EditMethodsBase inheritor will incorporate edits specific to the year 2013
	/// </summary>
	public partial class DAD_EditMethods2013 : DAD_EditMethodsBase
	{
        /// <summary>
        /// Edit 23/16/23.05: Preferred Accident Code Data Element - Ambiguity Check (Year 2013)
        /// </summary>
        public override void ProjectField23_16_23_05(IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField23s)
		{
            // A positive occurrenceNumber checks only that occurrence, and because it is 1-based,
            // 1 reads index 0. Zero checks every entry. A negative value does nothing at all, not
            // even recording the not-applicable key.
            if (occurrenceNumber > 0)
            {
                CheckProjectField23_16_23_05(messages, projectField23s[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                // The loop stops at the first entry that raises 16 23 05, so one call creates at
                // most one message. Each passing entry before it has already recorded the
                // not-applicable key. If the first entry passes and the second fails, the third is
                // never examined.
                foreach (var projectField23 in projectField23s)
                {
                    if (this.CheckProjectField23_16_23_05(messages, projectField23))
                    {
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Returns true only when it has created the 16 23 05 message, which is what lets the
        /// caller's loop stop early.
        /// </summary>
        private bool CheckProjectField23_16_23_05(IMessages messages, IFieldEdit projectField23)
        {
            // Because && binds tighter than ||, the test reads as (non-empty and rejected by both
            // IsAlphaUpper and IsNumber) or (upper-cased value equals "Z"). So "z" raises through
            // the second branch whatever the helpers decide. An empty value satisfies neither
            // branch and never raises.
            if ((projectField23.ValidateValue.Length > 0) &&
                (!cCommonMethods.IsAlphaUpper(projectField23.ValidateValue)) &&
                (!cCommonMethods.IsNumber(projectField23.ValidateValue)) ||
                (projectField23.ValidateValue.ToUpper() == "Z"))
            {
                messages.Create("16 23 05", new IFieldEdit[] { projectField23 });
                return true;
            }
            else
            {
                messages.AddNotApplicableMessageKey("16 23 05");
                return false;
            }
        }
        /// <summary>
        /// Edit 23/16/23.05B: no check is applied for this year (Year 2013)
        /// </summary>
        public override void ProjectField23_16_23_05_B(IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField23s, List<IFieldEdit> projectField24s, List<IFieldEdit> projectNumbers)
        {
        }

        /// <summary>
        /// Edit 24/16/24.05: Project Field 24 Data Element - Ambiguity Check (Year 2013)
        /// </summary>
        public override void ProjectField24_16_24_05(IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField24s)
        {
            // Occurrence handling matches the field 23 edit: positive selects one 1-based entry,
            // zero walks all of them, and negative does nothing.
            if (occurrenceNumber > 0)
            {
                CheckProjectField24_16_24_05(messages, projectField24s[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                // Stops after the first entry that raises 16 24 05, so at most one message comes
                // from a call.
                foreach (var projectField24 in projectField24s)
                {
                    if (this.CheckProjectField24_16_24_05(messages, projectField24))
                    {
                        break;
                    }
                }
            }
        }

        private bool CheckProjectField24_16_24_05(IMessages messages, IFieldEdit projectField24)
        {
            // Same precedence as the field 23 check: a non-empty value rejected by both helpers
            // raises, and so does "Z" in either case. Empty input never raises.
            if ((projectField24.ValidateValue.Length > 0) &&
                (!cCommonMethods.IsAlphaUpper(projectField24.ValidateValue)) &&
                (!cCommonMethods.IsNumber(projectField24.ValidateValue)) ||
                (projectField24.ValidateValue.ToUpper() == "Z"))
            {
                messages.Create("16 24 05", new IFieldEdit[] { projectField24 });
                return true;
            }
            else
            {
                messages.AddNotApplicableMessageKey("16 24 05");
                return false;
            }
        }
        /// <summary>
        /// Edit 01/10/16: Register Number - Ontario File Specific (Year 2013)
        /// </summary>
        public override void ON_RegisterNumber_01_10_16(IMessages messages, IFieldEdit institutionNumber, IFieldEdit registerNumber, IFieldEdit entryCode, IFieldEdit admitCategory)
        {
            // Raises only when all four hold: the leading institution character is "5", the entry
            // code is not S, the admit category is not R, and the register number is empty. The S
            // and R comparisons upper-case first, so an entry code of "s" also skips the edit.
            if ((institutionNumber.Left(1) == "5") &&
                (entryCode.ValidateValue.ToUpper() != "S") &&
                (admitCategory.ValidateValue.ToUpper() != "R") &&
                (registerNumber.ValidateValue.Length == 0))
            {
                // All four fields are attached so the message can point at each one that took part
                // in the decision.
                messages.Create("ON01 10 16", new IFieldEdit[] { institutionNumber, registerNumber, entryCode, admitCategory });
            }
            else
            {
                messages.AddNotApplicableMessageKey("ON01 10 16");
            }
        }

        /// <summary>
        /// Edit 03/01/09A: Health Care Number - Ontario File Specific (Year 2013)
        /// </summary>
        public override void ON_HealthCareNumber_03_01_09_A(IMessages messages, string submittingProvince, IFieldEdit healthCareNumber, IFieldEdit hcnVersion, IFieldEdit provinceIssuingHCN, IFieldEdit entryCode)
        {
            // Outer guard: submittingProvince must equal "ON" exactly, while provinceIssuingHCN
            // and entry code are upper-cased before comparing. A health care number of exactly "0"
            // skips the edit. When any guard fails, the key is recorded as not applicable in the
            // else branch.
            if ((submittingProvince == "ON") &&
                (provinceIssuingHCN.ValidateValue.ToUpper() == "ON") &&
                (entryCode.ValidateValue.ToUpper() != "S") &&
                (healthCareNumber.ValidateValue != "0"))
            {
                // Any single failure raises. The number must be exactly 10 characters, pass
                // IsNumber, not start with "0" and not be "9999999999". The version must be at
                // most 2 characters and pass IsAlphaSpace, and if it is not blank after Trim it
                // must also pass IsAlphaNumber. For example, "0123456789" has ten digits but still
                // raises for its leading zero.
                if ((healthCareNumber.ValidateValue.Length != 10) || (hcnVersion.ValidateValue.Length > 2) ||
                    (!cCommonMethods.IsAlphaSpace(hcnVersion.ValidateValue)) ||
                    (hcnVersion.ValidateValue.Trim().Length > 0 && !cCommonMethods.IsAlphaNumber(hcnVersion.ValidateValue)) ||
                    (!cCommonMethods.IsNumber(healthCareNumber.ValidateValue)) ||
                    (healthCareNumber.Left(1) == "0") ||
                    (healthCareNumber.ValidateValue == "9999999999"))
                {
                    // The entry code is not attached here even though it took part in the outer
                    // guard.
                    messages.Create("ON03 01 09A", new IFieldEdit[] { healthCareNumber, hcnVersion, provinceIssuingHCN });
                }
                else
                {
                    messages.AddNotApplicableMessageKey("ON03 01 09A");
                }
            }
            else
            {
                messages.AddNotApplicableMessageKey("ON03 01 09A");
            }
        }

        /// <summary>
        /// Edit 03/01/09B: Health Care Number - Ontario File Specific (Year 2013)
        /// </summary>
        public override void ON_HealthCareNumber_03_01_09_B(IMessages messages, string submittingProvince, IFieldEdit healthCareNumber, IFieldEdit provinceIssuingHCN, IFieldEdit entryCode)
        {
            // Check_None_HCN_9_EntryCode_S must return true for the edit to apply. The last clause
            // raises only when cHealthCareNumberProvincialValidations.Execute rejects the number
            // for the issuing province. Short-circuit evaluation means Execute is not called once
            // an earlier guard has failed.
            if ((submittingProvince == "ON") &&
                (provinceIssuingHCN.ValidateValue.ToUpper() == "ON") &&
                (Check_None_HCN_9_EntryCode_S(healthCareNumber, entryCode)) &&
                (healthCareNumber.ValidateValue != "0") &&
                (!cHealthCareNumberProvincialValidations.Execute(healthCareNumber.ValidateValue, provinceIssuingHCN.ValidateValue)))
            {
                // Only the number and the issuing province are attached; the entry code is used in
                // the guard but not reported.
                messages.Create("ON03 01 09B", new IFieldEdit[] { healthCareNumber, provinceIssuingHCN });
            }
            else
            {
                messages.AddNotApplicableMessageKey("ON03 01 09B");
            }
        }

        /// <summary>
        /// Edit 03/03/16: Residence Code Data Element - Ontario File Specific (Year 2013)
        /// </summary>
        public override void ON_ResidenceCode_03_03_16(IMessages messages, IFieldEdit institutionNumber, string institutionType, IFieldEdit residenceCode)
        {
            // institutionType is a plain string compared exactly with "1". The edit raises only
            // when the residence code is empty for such an institution whose number starts with
            // "5".
            if ((institutionNumber.Left(1) == "5") &&
                (institutionType == "1") &&
                (residenceCode.ValidateValue.Length == 0))
            {
                messages.Create("ON03 03 16", new IFieldEdit[] { institutionNumber, residenceCode });
            }
            else
            {
                messages.AddNotApplicableMessageKey("ON03 03 16");
            }
        }

        /// <summary>
        /// Edit 04/13/16: Date Patient Left ED - Ontario File Specific (Year 2013)
        /// </summary>
        public override void ON_DatePatientLeftED_04_13_16(IMessages messages, IFieldEdit institutionNumber, string institutionType, IFieldEdit datePatientLeftED, IFieldEdit entryCode)
        {
            // The date patient left ED is required only when the entry code is E, compared after
            // upper-casing, for a type "1" institution whose number starts with "5". An empty
            // value raises.
            if ((institutionNumber.Left(1) == "5") &&
                (institutionType == "1") && (entryCode.ValidateValue.ToUpper() == "E") &&
                (datePatientLeftED.ValidateValue.Length == 0))
            {
                messages.Create("ON04 13 16", new IFieldEdit[] { institutionNumber, datePatientLeftED, entryCode });
            }
            else
            {
                messages.AddNotApplicableMessageKey("ON04 13 16");
            }
        }

        /// <summary>
        /// Edit 07/01/56: Main Patient Service Code Data Element - Ontario File Specific (Year 2013)
        /// </summary>
        public override void ON_MainPatient_Service_07_01_56(IMessages messages, IFieldEdit institutionNumber, IFieldEdit mainPatientService, IFieldEdit admissionCategory)
        {
            // cCommonMethods.Left takes the first two characters of the main patient service. When
            // the admission category is N, the value must begin with "54". For example, "5401"
            // passes and "6401" raises.
            if ((institutionNumber.Left(1) == "5") && (admissionCategory.ValidateValue.ToUpper() == "N") && (cCommonMethods.Left(mainPatientService.ValidateValue, 2) != "54"))
            {
                messages.Create("ON07 01 56", new IFieldEdit[] { institutionNumber, mainPatientService, admissionCategory });
            }
            else
            {
                messages.AddNotApplicableMessageKey("ON07 01 56");
            }
        }

        /// <summary>
        /// Edit 11/11/16: Anaesthetist Number Data Element - Ontario File Specific (Year 2013)
        /// </summary>
        public override void ON_Anaesthetist_11_11_16(IMessages messages, int occurrenceNumber, IFieldEdit institutionNumber, List<IFieldEdit> anaesthetists, List<IFieldEdit> episodeStartDates, List<IFieldEdit> anaestheticTechniques, List<IFieldEdit> interventionAttributeStatuses, List<IFieldEdit> oohIndicators, List<IFieldEdit> interventionCodes)
        {
            // A positive occurrence indexes every parallel list at the same position, so each list
            // must hold at least that many entries.
            if (occurrenceNumber > 0)
            {
                CheckON_Anaesthetist_11_11_16(messages, institutionNumber, anaesthetists[occurrenceNumber - 1], episodeStartDates[occurrenceNumber - 1], anaestheticTechniques[occurrenceNumber - 1], interventionAttributeStatuses[occurrenceNumber - 1], oohIndicators[occurrenceNumber - 1], interventionCodes[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (var anaesthetist in anaesthetists)
                {
                    // In the all-occurrences path, each anaesthetist's own OccurrenceNumber, not
                    // its loop position, selects the matching entries from the other six lists.
                    // This relies on that property being 1-based and within every list's range.
                    if (CheckON_Anaesthetist_11_11_16(messages, institutionNumber, anaesthetist, episodeStartDates[anaesthetist.OccurrenceNumber - 1], anaestheticTechniques[anaesthetist.OccurrenceNumber - 1], interventionAttributeStatuses[anaesthetist.OccurrenceNumber - 1], oohIndicators[anaesthetist.OccurrenceNumber - 1], interventionCodes[anaesthetist.OccurrenceNumber - 1]))
                    {
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Returns true only when it raised ON11 11 16, so the caller's loop can stop at the first
        /// failing occurrence.
        /// </summary>
        private bool CheckON_Anaesthetist_11_11_16(IMessages messages, IFieldEdit institutionNumber, IFieldEdit anaesthetist, IFieldEdit episodeStartDate, IFieldEdit anaestheticTechnique, IFieldEdit interventionAttributeStatus, IFieldEdit oohIndicator, IFieldEdit interventionCode)
        {
            // Technique codes in this set exempt the occurrence from needing an anaesthetist. The
            // set is rebuilt on every call.
            HashSet<string> collection = new HashSet<string>() { "5", "7", "8", "9", "U" };
            // Raises only when every condition holds: a non-empty episode start date, a technique
            // outside the exempt set, an attribute status whose Left(1) is not "A"
            // (case-sensitive), an oohIndicator not Y, an intervention code not CANCELLED, and an
            // empty anaesthetist value.
            if ((institutionNumber.Left(1) == "5") &&
                 (episodeStartDate.ValidateValue.Length > 0) &&
                 (!collection.Contains(anaestheticTechnique.ValidateValue)) &&
                 (interventionAttributeStatus.Left(1) != "A") &&
                 (oohIndicator.ValidateValue.ToUpper() != "Y") &&
                 (interventionCode.ValidateValue.ToUpper() != "CANCELLED") &&
                 (anaesthetist.ValidateValue.Length == 0))
            {
                messages.Create("ON11 11 16", new IFieldEdit[] { institutionNumber, anaesthetist, episodeStartDate, anaestheticTechnique, interventionAttributeStatus, oohIndicator, interventionCode });
                return true;
            }
            else
            {
                messages.AddNotApplicableMessageKey("ON11 11 16");
                return false;
            }
        }
        /// <summary>
        /// Edit 15/03/05: Mental Health Admission Method Data Element - Ontario File Specific (Year 2013)
        /// </summary>
        public override void ON_MentalHealthAdmissionMethod_15_03_05(IMessages messages, string submittingProvince, string mentalHealthFlag, IFieldEdit mentalHealthAdmissionMethod)
        {
            // The accepted admission method codes are "1" through "7". HashSet matching is exact,
            // so an empty value or " 1" with a space falls outside the set and raises when the
            // province is ON and mentalHealthFlag is "1".
            HashSet<string> collection = new HashSet<string> { "1", "2", "3", "4", "5", "6", "7" };
            if ((submittingProvince == "ON") && (mentalHealthFlag == "1") && (!collection.Contains(mentalHealthAdmissionMethod.ValidateValue)))
            {
                messages.Create("ON15 03 05", new IFieldEdit[] { mentalHealthAdmissionMethod });
            }
            else
            {
                messages.AddNotApplicableMessageKey("ON15 03 05");
            }
        }

        /// <summary>
        /// Edit 15/04/05: Mental Health Legal Status Data Element - Ontario File Specific (Year 2013)
        /// </summary>
        public override void ON_MentalHealthLegalStatus_15_04_05(IMessages messages, string submittingProvince, string mentalHealthFlag, IFieldEdit mentalHealthLegalStatus)
        {
            // The legal status set stops at "6", so a "7" that the admission method edit would
            // accept raises here.
            HashSet<string> collection = new HashSet<string> { "1", "2", "3", "4", "5", "6" };
            if ((submittingProvince == "ON") && (mentalHealthFlag == "1") && (!collection.Contains(mentalHealthLegalStatus.ValidateValue)))
            {
                messages.Create("ON15 04 05", new IFieldEdit[] { mentalHealthLegalStatus });
            }
            else
            {
                messages.AddNotApplicableMessageKey("ON15 04 05");
            }
        }

        /// <summary>
        /// Edit 16/01/16: Project Field 1 - Ontario File Specific (Year 2013)
        /// </summary>
        public override void ON_ProjectField1_16_01_16(IMessages messages, int occurrenceNumber, IFieldEdit institutionNumber, string institutionType, List<IFieldEdit> projectField1s, List<IFieldEdit> projectNumbers)
        {
            // Same occurrence dispatch as the other repeating edits; the project number at the
            // same index is paired with each field 1 entry.
            if (occurrenceNumber > 0)
            {
                CheckON_ProjectField1_16_01_16(messages, institutionType, institutionNumber, projectField1s[occurrenceNumber - 1], projectNumbers[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (var projectField1 in projectField1s)
                {
                    // The entry's own OccurrenceNumber picks its project number, so the two lists
                    // must line up by occurrence.
                    if (CheckON_ProjectField1_16_01_16(messages, institutionType, institutionNumber, projectField1, projectNumbers[projectField1.OccurrenceNumber - 1]))
                    {
                        break;
                    }
                }
            }
        }
        private bool CheckON_ProjectField1_16_01_16(IMessages messages, string institutionType, IFieldEdit institutionNumber, IFieldEdit projectField1, IFieldEdit projectNumber)
        {
            // This edit handles a missing value, and 16 01 05 handles a present but invalid one.
            // Between them, a field 1 under project "100" that is empty, or anything other than Y
            // or N, raises one of the two keys.
            if ((institutionNumber.Left(1) == "5") &&
                (institutionType == "1") &&
                (projectNumber.ValidateValue == "100") &&
                (projectField1.ValidateValue.Length == 0))
            {
                messages.Create("ON16 01 16", new IFieldEdit[] { institutionNumber, projectNumber, projectField1 });
                return true;
            }
            else
            {
                messages.AddNotApplicableMessageKey("ON16 01 16");
                return false;
            }
        }
        /// <summary>
        /// Edit 16/01/05: Project Field 1 - Ontario File Specific (Year 2013)
        /// </summary>
        public override void ON_ProjectField1_16_01_05(IMessages messages, int occurrenceNumber, IFieldEdit institutionNumber, string institutionType, List<IFieldEdit> projectField1s, List<IFieldEdit> projectNumbers)
        {
            if (occurrenceNumber > 0)
            {
                CheckON_ProjectField1_16_01_05(messages, institutionType, institutionNumber, projectField1s[occurrenceNumber - 1], projectNumbers[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (var projectField1 in projectField1s)
                {
                    if (CheckON_ProjectField1_16_01_05(messages, institutionType, institutionNumber, projectField1, projectNumbers[projectField1.OccurrenceNumber - 1]))
                    {
                        break;
                    }
                }
            }
        }
        private bool CheckON_ProjectField1_16_01_05(IMessages messages, string institutionType, IFieldEdit institutionNumber, IFieldEdit projectField1, IFieldEdit projectNumber)
        {
            // The Length > 0 clause leaves empty values to 16 01 16. Y and N are compared after
            // ToUpper, so "y" and "n" pass.
            if ((institutionNumber.Left(1) == "5") &&
                (projectField1.ValidateValue.Length > 0) &&
                (institutionType == "1") &&
                (projectNumber.ValidateValue == "100") && (projectField1.ValidateValue.ToUpper() != "Y") && (projectField1.ValidateValue.ToUpper() != "N"))
            {
                messages.Create("ON16 01 05", new IFieldEdit[] { institutionNumber, projectNumber, projectField1 });
                return true;
            }
            else
            {
                messages.AddNotApplicableMessageKey("ON16 01 05");
                return false;
            }
        }
        /// <summary>
        /// Edit 16/07/05: Project Field 7 - Ontario File Specific (Year 2013)
        /// </summary>
        public override void ON_ProjectField7_16_07_05(IMessages messages, int occurrenceNumber, IFieldEdit institutionNumber, string institutionType, List<IFieldEdit> projectField7s, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectField1s)
        {
            // Field 1 at the same index is also passed, because field 7's rule depends on it.
            if (occurrenceNumber > 0)
            {
                CheckON_ProjectField7_16_07_05(messages, institutionType, institutionNumber, projectField7s[occurrenceNumber - 1], projectNumbers[occurrenceNumber - 1], projectField1s[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (var projectField7 in projectField7s)
                {
                    if (CheckON_ProjectField7_16_07_05(messages, institutionType, institutionNumber, projectField7, projectNumbers[projectField7.OccurrenceNumber - 1], projectField1s[projectField7.OccurrenceNumber - 1]))
                    {
                        break;
                    }
                }
            }
        }
        private bool CheckON_ProjectField7_16_07_05(IMessages messages, string institutionType, IFieldEdit institutionNumber, IFieldEdit projectField7, IFieldEdit projectNumber, IFieldEdit projectField1)
        {
            // There is no length check here, so an empty field 7 raises whenever field 1 is N. For
            // example, field 1 "n" with field 7 "" raises, while field 1 "Y" leaves the edit not
            // applicable whatever field 7 holds.
            if ((institutionNumber.Left(1) == "5") &&
                (institutionType == "1") &&
                (projectNumber.ValidateValue == "100") &&
                (projectField1.ValidateValue.ToUpper() == "N") &&
                (projectField7.ValidateValue.ToUpper() != "Y") &&
                (projectField7.ValidateValue.ToUpper() != "N"))
            {
                messages.Create("ON16 07 05", new IFieldEdit[] { institutionNumber, projectNumber, projectField7, projectField1 });
                return true;
            }
            else
            {
                messages.AddNotApplicableMessageKey("ON16 07 05");
                return false;
            }
        }
        /// <summary>
        /// Edit 16/08/05: Project Field 8 - Ontario File Specific (Year 2013)
        /// </summary>
        public override void ON_ProjectField8_16_08_05(IMessages messages, int occurrenceNumber, IFieldEdit institutionNumber, string institutionType, List<IFieldEdit> projectField8s, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectField7s)
        {
            // Field 7 at the same index is passed, because field 8 is validated only when field 7
            // is Y.
            if (occurrenceNumber > 0)
            {
                CheckON_ProjectField8_16_08_05(messages, institutionType, institutionNumber, projectField8s[occurrenceNumber - 1], projectNumbers[occurrenceNumber - 1], projectField7s[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (var projectField8 in projectField8s)
                {
                    if (CheckON_ProjectField8_16_08_05(messages, institutionType, institutionNumber, projectField8, projectNumbers[projectField8.OccurrenceNumber - 1], projectField7s[projectField8.OccurrenceNumber - 1]))
                    {
                        break;
                    }
                }
            }
        }
        private bool CheckON_ProjectField8_16_08_05(IMessages messages, string institutionType, IFieldEdit institutionNumber, IFieldEdit projectField8, IFieldEdit projectNumber, IFieldEdit projectField7)
        {
            // This edit chains from 16 07 05: when field 7 is Y (any case), field 8 must be Y or
            // N. An empty field 8 raises, since no length check guards it.
            if ((institutionNumber.Left(1) == "5") &&
                (institutionType == "1") &&
                (projectNumber.ValidateValue == "100") &&
                (projectField7.ValidateValue.ToUpper() == "Y") &&
                (projectField8.ValidateValue.ToUpper() != "Y") &&
                (projectField8.ValidateValue.ToUpper() != "N"))
            {
                messages.Create("ON16 08 05", new IFieldEdit[] { institutionNumber, projectNumber, projectField8, projectField7 });
                return true;
            }
            else
            {
                messages.AddNotApplicableMessageKey("ON16 08 05");
                return false;
            }
        }
        /// <summary>
        /// Edit 16/09/05: Project Field 9 - Ontario File Specific (Year 2013)
        /// </summary>
        public override void ON_ProjectField9_16_09_05(IMessages messages, int occurrenceNumber, IFieldEdit institutionNumber, string institutionType, List<IFieldEdit> projectField9s, List<IFieldEdit> projectNumbers)
        {
            if (occurrenceNumber > 0)
            {
                CheckON_ProjectField9_16_09_05(messages, institutionType, institutionNumber, projectField9s[occurrenceNumber - 1], projectNumbers[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (var projectField9 in projectField9s)
                {
                    if (CheckON_ProjectField9_16_09_05(messages, institutionType, institutionNumber, projectField9, projectNumbers[projectField9.OccurrenceNumber - 1]))
                    {
                        break;
                    }
                }
            }
        }
        private bool CheckON_ProjectField9_16_09_05(IMessages messages, string institutionType, IFieldEdit institutionNumber, IFieldEdit projectField9, IFieldEdit projectNumber)
        {
            // Like 16 01 05, an empty field 9 is skipped here, and only a present value other than
            // Y or N raises.
            if ((institutionNumber.Left(1) == "5") &&
                (projectField9.ValidateValue.Length > 0) &&
                (institutionType == "1") &&
                (projectNumber.ValidateValue == "100") &&
                (projectField9.ValidateValue.ToUpper() != "Y") &&
                (projectField9.ValidateValue.ToUpper() != "N"))
            {
                messages.Create("ON16 09 05", new IFieldEdit[] { institutionNumber, projectNumber, projectField9 });
                return true;
            }
            else
            {
                messages.AddNotApplicableMessageKey("ON16 09 05");
                return false;
            }
        }
        /// <summary>
        /// Edit 16/14/01: Project Start Date - Ontario File Specific (Year 2013)
        /// </summary>
        public override void ON_ProjectField14_16_14_01(IMessages messages, int occurrenceNumber, IFieldEdit institutionNumber, string institutionType, List<IFieldEdit> projectField14s, List<IFieldEdit> projectField15s, List<IFieldEdit> projectField16s, List<IFieldEdit> projectField17s, List<IFieldEdit> projectField21s, List<IFieldEdit> projectField22s, List<IFieldEdit> projectField23s, List<IFieldEdit> projectField24s, List<IFieldEdit> projectNumbers)
        {
            // A positive occurrence indexes all nine lists at the same position, so each must
            // reach that length.
            if (occurrenceNumber > 0)
            {
                CheckON_ProjectField14_16_14_01(messages, institutionType, institutionNumber, projectField14s[occurrenceNumber - 1], projectField15s[occurrenceNumber - 1], projectField16s[occurrenceNumber - 1], projectField17s[occurrenceNumber - 1], projectField21s[occurrenceNumber - 1], projectField22s[occurrenceNumber - 1], projectField23s[occurrenceNumber - 1], projectField24s[occurrenceNumber - 1], projectNumbers[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (var projectField14 in projectField14s)
                {
                    // Field 14's OccurrenceNumber selects the matching entries from the other
                    // eight lists.
                    if (CheckON_ProjectField14_16_14_01(messages, institutionType, institutionNumber, projectField14, projectField15s[projectField14.OccurrenceNumber - 1], projectField16s[projectField14.OccurrenceNumber - 1], projectField17s[projectField14.OccurrenceNumber - 1], projectField21s[projectField14.OccurrenceNumber - 1], projectField22s[projectField14.OccurrenceNumber - 1], projectField23s[projectField14.OccurrenceNumber - 1], projectField24s[projectField14.OccurrenceNumber - 1], projectNumbers[projectField14.OccurrenceNumber - 1]))
                    {
                        break;
                    }
                }
            }
        }
        private bool CheckON_ProjectField14_16_14_01(IMessages messages, string institutionType, IFieldEdit institutionNumber, IFieldEdit projectField14, IFieldEdit projectField15, IFieldEdit projectField16, IFieldEdit projectField17, IFieldEdit projectField21, IFieldEdit projectField22, IFieldEdit projectField23, IFieldEdit projectField24, IFieldEdit projectNumber)
        {
            // Checks only when all eight parts are non-empty, so an incomplete set is recorded as
            // not applicable rather than raised. The parts are concatenated as fields 21 to 24,
            // "/", fields 16 and 17, "/", then fields 14 and 15, and passed to IsDate. For
            // example, "1","2","3","4", "5","6" and "7","8" yield "1234/56/78".
            if ((institutionNumber.Left(1) == "5") &&
                (projectField14.ValidateValue.Length > 0) &&
                (projectField15.ValidateValue.Length > 0) &&
                (projectField16.ValidateValue.Length > 0) &&
                (projectField17.ValidateValue.Length > 0) &&
                (projectField21.ValidateValue.Length > 0) &&
                (projectField22.ValidateValue.Length > 0) &&
                (projectField23.ValidateValue.Length > 0) &&
                (projectField24.ValidateValue.Length > 0) &&
                (institutionType == "1") &&
                (projectNumber.ValidateValue == "100") &&
                (!cCommonMethods.IsDate(projectField21.ValidateValue + projectField22.ValidateValue + projectField23.ValidateValue + projectField24.ValidateValue + "/" + projectField16.ValidateValue + projectField17.ValidateValue + "/" + projectField14.ValidateValue + projectField15.ValidateValue)))
            {
                // Every part of the assembled value is attached, so the message can refer to
                // whichever part made IsDate fail.
                messages.Create("ON16 14 01", new IFieldEdit[] { institutionNumber, projectNumber, projectField14, projectField15, projectField16, projectField17, projectField21, projectField22, projectField23, projectField24 });
                return true;
            }
            else
            {
                messages.AddNotApplicableMessageKey("ON16 14 01");
                return false;
            }
        }
        /// <summary>
        /// Edit 16/00/61: Project Area Data Element - Ontario File Specific (Year 2013)
        /// </summary>
        public override void ON_ProjectArea_16_00_61(IMessages messages, IFieldEdit institutionNumber, string institutionType, List<IFieldEdit> projectNumbers)
        {
            // Applies only to a type "1" institution whose number starts with "5". It then
            // requires at least one project number equal to "100" anywhere in the list.
            if (institutionNumber.Left(1) == "5" && institutionType == "1")
            {
                bool found = false;
                // The scan does not break on a match; later entries cannot clear the flag, so the
                // outcome is the same.
                foreach (var projectNumber in projectNumbers)
                {
                    if (projectNumber.ValidateValue == "100")
                    {
                        found = true;
                    }
                }
                if (!found)
                {
                    // projectNumbers[0] is attached as the representative field, so the list must
                    // hold at least one entry when this branch is reached.
                    messages.Create("ON16 00 61", new IFieldEdit[] { institutionNumber, projectNumbers[0] });
                }
                else
                {
                    messages.AddNotApplicableMessageKey("ON16 00 61");
                }
            }
            else
            {
                messages.AddNotApplicableMessageKey("ON16 00 61");
            }
        }
        /// <summary>
        /// Edit 18/01/05A: Previous Term Delivieres Data Element - Ontario File Specific (Year 2013)
        /// </summary>
        public override void ON_PreviousTermDeliveries_18_01_05_A(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previousTermDeliveries)
        {
            if (institutionNumber.Left(1) == "5")
            {
                // The ParseInteger result is replaced by -1 for anything IsNumber rejects, which
                // places non-numeric text inside the error range below.
                int value = cCommonMethods.ParseInteger(previousTermDeliveries.ValidateValue);
                if (!cCommonMethods.IsNumber(previousTermDeliveries.ValidateValue))
                {
                    value = -1;
                }
                // Only reproductive care level "3" is checked; any other level falls through to
                // the not-applicable key.
                if (reproductiveCareLevel == "3")
                {
                    // The accepted values are 0 to 20, plus 99. For example, "20" passes, "21"
                    // raises, "99" passes, and "abc" becomes -1 and raises.
                    if ((value < 0) || (value > 20))
                    {
                        if (value != 99)
                        {
                            messages.Create("ON18 01 05A", new IFieldEdit[] { institutionNumber, previousTermDeliveries });
                            // The return skips the not-applicable key. Every other path, including
                            // an institution number not starting with "5", reaches the final line.
                            return;
                        }
                    }
                }
            }
            messages.AddNotApplicableMessageKey("ON18 01 05A");
        }
        /// <summary>
        /// Edit 18/02/05A: Previous Pre-Term Delivieres Data Element - Ontario File Specific (Year 2013)
        /// </summary>
        public override void ON_PreviousPreTermDeliveries_18_02_05_A(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previousPreTermDeliveries)
        {
            if (institutionNumber.Left(1) == "5")
            {
                // Same parsing as the term deliveries edit: non-numeric input becomes -1, so it
                // lands in the failing range.
                int value = cCommonMethods.ParseInteger(previousPreTermDeliveries.ValidateValue);
                if (!cCommonMethods.IsNumber(previousPreTermDeliveries.ValidateValue))
                {
                    value = -1;
                }
                if (reproductiveCareLevel == "3")
                {
                    // This edit accepts 0 to 20 or 99. A value such as "30" raises ON18 02 05A
                    // when the care level is "3".
                    if ((value < 0) || (value > 20))
                    {
                        if (value != 99)
                        {
                            messages.Create("ON18 02 05A", new IFieldEdit[] { institutionNumber, previousPreTermDeliveries });
                            // The early return keeps the not-applicable key from also being
                            // recorded after the message is created.
                            return;
                        }
                    }
                }
            }
            messages.AddNotApplicableMessageKey("ON18 02 05A");
        }
        /// <summary>
        /// Edit 18/03/05A: Previous SpontaneousAbortions Data Element - Ontario File Specific (Year 2013)
        /// </summary>
        public override void ON_PreviousSpontaneousAbortions_18_03_05_A(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previousSpontaneousAbortions)
        {
            if (institutionNumber.Left(1) == "5")
            {
                // Non-numeric text is forced to -1 so that the range check treats it as an error.
                int value = cCommonMethods.ParseInteger(previousSpontaneousAbortions.ValidateValue);
                if (!cCommonMethods.IsNumber(previousSpontaneousAbortions.ValidateValue))
                {
                    value = -1;
                }
                if (reproductiveCareLevel == "3")
                {
                    // The range is the same as the other 18-series edits: 0 to 20 and 99 pass, and
                    // everything else raises when the level is "3".
                    if ((value < 0) || (value > 20))
                    {
                        if (value != 99)
                        {
                            messages.Create("ON18 03 05A", new IFieldEdit[] { institutionNumber, previousSpontaneousAbortions });
                            return;
                        }
                    }
                }
            }
            messages.AddNotApplicableMessageKey("ON18 03 05A");
        }
        /// <summary>
        /// Edit 18/04/05A: Previous TherapeuticAbortions Data Element - Ontario File Specific (Year 2013)
        /// </summary>
        public override void ON_PreviousTherapeuticAbortions_18_04_05_A(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previousTherapeuticAbortions)
        {
            if (institutionNumber.Left(1) == "5")
            {
                // The -1 substitution makes non-numeric input fail the range check below.
                int value = cCommonMethods.ParseInteger(previousTherapeuticAbortions.ValidateValue);
                if (!cCommonMethods.IsNumber(previousTherapeuticAbortions.ValidateValue))
                {
                    value = -1;
                }
                if (reproductiveCareLevel == "3")
                {
                    // A value of 99 is accepted alongside 0 to 20, so "99" passes while "98"
                    // raises ON18 04 05A.
                    if ((value < 0) || (value > 20))
                    {
                        if (value != 99)
                        {
                            messages.Create("ON18 04 05A", new IFieldEdit[] { institutionNumber, previousTherapeuticAbortions });
                            return;
                        }
                    }
                }
            }
            // Reached by every path that did not create the message, including care levels other
            // than "3".
            messages.AddNotApplicableMessageKey("ON18 04 05A");
        }
    }
}
