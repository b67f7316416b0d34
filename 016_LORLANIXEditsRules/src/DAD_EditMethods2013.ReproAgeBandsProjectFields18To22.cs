/*
 * Runs edit rules for the DAD 2013 class: each override reads field values, tests one condition,
 * and either raises a message under the rule key with the fields involved through messages.Create,
 * or records that key through AddNotApplicableMessageKey. The count rules parse a numeric field,
 * defaulting to 0, and compare it with an age band. The gestational age rules add a day
 * difference, divided by 7, to the weeks. The chart number rules scan characters one at a time.
 * Several overrides return at once without touching messages. The project field 18 to 22 rules
 * check either one 1-based occurrence or every occurrence until the first hit.
 */
using System;
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public partial class DAD_EditMethods2013 : DAD_EditMethodsBase
    {
        /// <summary>
        /// Raises 18 02 51C when the parsed count is above 3 and the age is 17 or less; for example
        /// "4" at age 17 raises it, while "4" at age 18 or "3" at any age records the key as not
        /// applicable.
        /// </summary>
        public override void PreviousPreTermDeliveries_18_02_51_C(IMessages messages, int ageYears, IFieldEdit previousPreTermDeliveries)
        {
            // Starting at 0 means an empty or non-numeric value can never trigger the rule,
            // because every threshold in these count rules is above 0.
            int deliveries = 0;
            // The length test comes first and && short-circuits, so IsNumber and ParseInteger only
            // see non-empty text.
            if (previousPreTermDeliveries.ValidateValue.Length > 0 && cCommonMethods.IsNumber(previousPreTermDeliveries.ValidateValue))
            {
                deliveries = cCommonMethods.ParseInteger(previousPreTermDeliveries.ValidateValue);
            }

            if (deliveries > 3 && ageYears <= 17)
            {
                messages.Create("18 02 51C", previousPreTermDeliveries);
            }
            else
            {
                // Every path that raises no message records the key, so each call leaves exactly
                // one outcome for 18 02 51C.
                messages.AddNotApplicableMessageKey("18 02 51C");
            }
        }

        /// <summary>
        /// Same parse-then-compare pattern with a wider band: above 7 deliveries at age 22 or less,
        /// so "8" at 22 raises 18 02 51D and "7" never does.
        /// </summary>
        public override void PreviousPreTermDeliveries_18_02_51_D(IMessages messages, int ageYears, IFieldEdit previousPreTermDeliveries)
        {
            int deliveries = 0;
            if (previousPreTermDeliveries.ValidateValue.Length > 0 && cCommonMethods.IsNumber(previousPreTermDeliveries.ValidateValue))
            {
                deliveries = cCommonMethods.ParseInteger(previousPreTermDeliveries.ValidateValue);
            }

            // Both bounds must hold together; a count of 8 at age 23 falls to the not-applicable
            // branch.
            if (deliveries > 7 && ageYears <= 22)
            {
                messages.Create("18 02 51D", previousPreTermDeliveries);
            }
            else
            {
                messages.AddNotApplicableMessageKey("18 02 51D");
            }
        }

        /// <summary>
        /// Count-only rule with no age term: any parsed value of 6 or more raises 18 03 52, and an
        /// empty or non-numeric field counts as 0.
        /// </summary>
        public override void PreviousSpontaneousAbortions_18_03_52(IMessages messages, IFieldEdit previousSpontaneousAbortions)
        {
            int abortions = 0;
            if (previousSpontaneousAbortions.ValidateValue.Length > 0 && cCommonMethods.IsNumber(previousSpontaneousAbortions.ValidateValue))
            {
                abortions = cCommonMethods.ParseInteger(previousSpontaneousAbortions.ValidateValue);
            }

            if (abortions > 5)
            {
                messages.Create("18 03 52", previousSpontaneousAbortions);
            }
            else
            {
                messages.AddNotApplicableMessageKey("18 03 52");
            }
        }

        /// <summary>
        /// Lowest band of three: any count above 0 at age 12 or less raises 18 03 51A.
        /// </summary>
        public override void PreviousSpontaneousAbortions_18_03_51_A(IMessages messages, int ageYears, IFieldEdit previousSpontaneousAbortions)
        {
            int abortions = 0;
            if (previousSpontaneousAbortions.ValidateValue.Length > 0 && cCommonMethods.IsNumber(previousSpontaneousAbortions.ValidateValue))
            {
                abortions = cCommonMethods.ParseInteger(previousSpontaneousAbortions.ValidateValue);
            }

            // Ages of 13 and over are never flagged here, whatever the count; they are left to the
            // B and C bands.
            if (abortions > 0 && ageYears <= 12)
            {
                messages.Create("18 03 51A", previousSpontaneousAbortions);
            }
            else
            {
                messages.AddNotApplicableMessageKey("18 03 51A");
            }
        }

        /// <summary>
        /// Middle band: more than 1 at age 13 or less. A count of 2 at age 13 raises only 18 03
        /// 51B, because A needs age 12 or less and C needs a count above 2.
        /// </summary>
        public override void PreviousSpontaneousAbortions_18_03_51_B(IMessages messages, int ageYears, IFieldEdit previousSpontaneousAbortions)
        {
            int abortions = 0;
            if (previousSpontaneousAbortions.ValidateValue.Length > 0 && cCommonMethods.IsNumber(previousSpontaneousAbortions.ValidateValue))
            {
                abortions = cCommonMethods.ParseInteger(previousSpontaneousAbortions.ValidateValue);
            }

            if (abortions > 1 && ageYears <= 13)
            {
                messages.Create("18 03 51B", previousSpontaneousAbortions);
            }
            else
            {
                messages.AddNotApplicableMessageKey("18 03 51B");
            }
        }

        /// <summary>
        /// Widest band: more than 2 at age 15 or less, so 3 at age 15 raises 18 03 51C, and also B
        /// if the age is 13 or less.
        /// </summary>
        public override void PreviousSpontaneousAbortions_18_03_51_C(IMessages messages, int ageYears, IFieldEdit previousSpontaneousAbortions)
        {
            int abortions = 0;
            if (previousSpontaneousAbortions.ValidateValue.Length > 0 && cCommonMethods.IsNumber(previousSpontaneousAbortions.ValidateValue))
            {
                abortions = cCommonMethods.ParseInteger(previousSpontaneousAbortions.ValidateValue);
            }

            if (abortions > 2 && ageYears <= 15)
            {
                messages.Create("18 03 51C", previousSpontaneousAbortions);
            }
            else
            {
                messages.AddNotApplicableMessageKey("18 03 51C");
            }
        }

        /// <summary>
        /// Count-only rule like 18 03 52 but on the therapeutic field: 6 or more raises 18 04 52.
        /// </summary>
        public override void PreviousTherapeuticAbortions_18_04_52(IMessages messages, IFieldEdit previousTherapeuticAbortions)
        {
            int abortions = 0;
            if (previousTherapeuticAbortions.ValidateValue.Length > 0 && cCommonMethods.IsNumber(previousTherapeuticAbortions.ValidateValue))
            {
                abortions = cCommonMethods.ParseInteger(previousTherapeuticAbortions.ValidateValue);
            }

            if (abortions > 5)
            {
                messages.Create("18 04 52", previousTherapeuticAbortions);
            }
            else
            {
                messages.AddNotApplicableMessageKey("18 04 52");
            }
        }

        /// <summary>
        /// Same band as 18 03 51A applied to the therapeutic field: any count above 0 at age 12 or
        /// less.
        /// </summary>
        public override void PreviousTherapeuticAbortions_18_04_51_A(IMessages messages, int ageYears, IFieldEdit previousTherapeuticAbortions)
        {
            int abortions = 0;
            if (previousTherapeuticAbortions.ValidateValue.Length > 0 && cCommonMethods.IsNumber(previousTherapeuticAbortions.ValidateValue))
            {
                abortions = cCommonMethods.ParseInteger(previousTherapeuticAbortions.ValidateValue);
            }

            if (abortions > 0 && ageYears <= 12)
            {
                messages.Create("18 04 51A", previousTherapeuticAbortions);
            }
            else
            {
                messages.AddNotApplicableMessageKey("18 04 51A");
            }
        }

        /// <summary>
        /// Same band as 18 03 51B: more than 1 at age 13 or less raises 18 04 51B.
        /// </summary>
        public override void PreviousTherapeuticAbortions_18_04_51_B(IMessages messages, int ageYears, IFieldEdit previousTherapeuticAbortions)
        {
            int abortions = 0;
            if (previousTherapeuticAbortions.ValidateValue.Length > 0 && cCommonMethods.IsNumber(previousTherapeuticAbortions.ValidateValue))
            {
                abortions = cCommonMethods.ParseInteger(previousTherapeuticAbortions.ValidateValue);
            }

            if (abortions > 1 && ageYears <= 13)
            {
                messages.Create("18 04 51B", previousTherapeuticAbortions);
            }
            else
            {
                messages.AddNotApplicableMessageKey("18 04 51B");
            }
        }

        /// <summary>
        /// Same band as 18 03 51C: more than 2 at age 15 or less raises 18 04 51C.
        /// </summary>
        public override void PreviousTherapeuticAbortions_18_04_51_C(IMessages messages, int ageYears, IFieldEdit previousTherapeuticAbortions)
        {
            int abortions = 0;
            if (previousTherapeuticAbortions.ValidateValue.Length > 0 && cCommonMethods.IsNumber(previousTherapeuticAbortions.ValidateValue))
            {
                abortions = cCommonMethods.ParseInteger(previousTherapeuticAbortions.ValidateValue);
            }

            if (abortions > 2 && ageYears <= 15)
            {
                messages.Create("18 04 51C", previousTherapeuticAbortions);
            }
            else
            {
                messages.AddNotApplicableMessageKey("18 04 51C");
            }
        }

        /// <summary>
        /// Applies only when the care level is exactly "3", the weeks value is 1 to 45 and the
        /// admission date parses; it then walks the intervention codes and raises 18 06 51A for the
        /// first matching code whose derived gestation falls outside 18 to 45.
        /// </summary>
        public override void GestationalAge_18_06_51_A(IMessages messages, string reproductiveCareLevel, IFieldEdit gestationalAge, IFieldEdit admissionDate, List<IFieldEdit> interventionCodes, List<IFieldEdit> interventionDates)
        {
            // There is no IsNumber test before parsing here; the 1 to 45 range below is what gates
            // the value.
            int weeks = cCommonMethods.ParseInteger(gestationalAge.ValidateValue);
            if (reproductiveCareLevel == "3" &&
                weeks >= 1 && weeks <= 45 &&
                cCommonMethods.IsDate(admissionDate.ValidateValue))
            {
                // Holds the date used for the current code; it is null only until the first code
                // is read.
                IFieldEdit interventionDate = null;
                foreach (IFieldEdit interventionCode in interventionCodes)
                {
                    // The first code always takes its own date entry. A later code replaces it
                    // only if that code's date parses, so a code with a bad date keeps the last
                    // date taken. OccurrenceNumber is treated as 1-based, and a number outside 1
                    // to interventionDates.Count throws from the list indexer.
                    if (interventionDate == null ||
                        cCommonMethods.IsDate(interventionDates[interventionCode.OccurrenceNumber-1].ValidateValue))
                    {
                        interventionDate = interventionDates[interventionCode.OccurrenceNumber-1];
                    }

                    string left4 = interventionCode.Left(4);
                    string left5 = interventionCode.Left(5);
                    // Only codes whose first four characters are "5MD5" or whose first five are
                    // "5MD60" are tested; the date tracking above still runs for every code.
                    if (left4 == "5MD5" || left5 == "5MD60")
                    {
                        // The carried date may still be one that does not parse, if no valid date
                        // has been seen yet, so it is checked again before the difference is
                        // taken.
                        if (cCommonMethods.IsDate(interventionDate.ValidateValue))
                        {
                            // The result is in weeks: the weeks at admission plus the day
                            // difference divided by 7. For example, 20 weeks with a DateDiffDays
                            // result of 14 gives 20 + 2 = 22, and 7d forces floating division, so
                            // 3 days adds about 0.43.
                            double gestationDays = weeks + (cCommonMethods.DateDiffDays(admissionDate.ValidateValue, interventionDate.ValidateValue) / 7d);
                            if (gestationDays < 18 || gestationDays > 45)
                            {
                                messages.Create("18 06 51A", gestationalAge, admissionDate, interventionDate, interventionCode);
                                // Returning after the first message means at most one 18 06 51A
                                // per call and no not-applicable key in that case.
                                return;
                            }
                        }
                    }                    
                }
            }

            // Reached when a precondition fails, when the list is empty, or when no matching code
            // falls out of range.
            messages.AddNotApplicableMessageKey("18 06 51A");
        }

        /// <summary>
        /// Applies only to care level "5" with weeks 1 to 45 and both dates parsing; weeks plus the
        /// admission-to-discharge day difference over 7 must stay within 1 to 45.
        /// </summary>
        public override void GestationalAge_18_06_51_B(IMessages messages, string reproductiveCareLevel, IFieldEdit gestationalAge, IFieldEdit admissionDate, IFieldEdit dischargeDate)
        {
            int weeks = cCommonMethods.ParseInteger(gestationalAge.ValidateValue);
            if (reproductiveCareLevel == "5" && 
                weeks >= 1 && weeks <= 45 && 
                cCommonMethods.IsDate(admissionDate.ValidateValue) && 
                cCommonMethods.IsDate(dischargeDate.ValidateValue))
            {
                double gestationDays = weeks + (cCommonMethods.DateDiffDays(admissionDate.ValidateValue, dischargeDate.ValidateValue) / 7d);
                // For example, 44 weeks with a 14-day difference gives 46 and raises 18 06 51B,
                // and 1 week with a -7 day difference gives 0, which is also flagged.
                if (gestationDays < 1 || gestationDays > 45)
                {
                    messages.Create("18 06 51B", gestationalAge, admissionDate, dischargeDate);
                    return;
                }
            }

            messages.AddNotApplicableMessageKey("18 06 51B");
        }

        /// <summary>
        /// Checks the value one character at a time, and stops at the first character for which
        /// both IsAlphaUpper and IsNumber are false, raising Defect 0325_1 once; for example
        /// "AB-12" stops at the '-'.
        /// </summary>
        public override void SecondChartNumber_Defect_0325(IMessages messages, IFieldEdit secondChartNumber)
        {
            // An empty value skips the scan and goes straight to the not-applicable key.
            if (secondChartNumber.ValidateValue.Length > 0)
            {
                for (int index = 0; index < secondChartNumber.ValidateValue.Length; index++)
                {
                    // Substring(index, 1) passes each character to the helpers as a one-character
                    // string.
                    string charValue = secondChartNumber.ValidateValue.Substring(index, 1);
                    if (!cCommonMethods.IsAlphaUpper(charValue) && !cCommonMethods.IsNumber(charValue))
                    {
                        messages.Create("Defect 0325_1", secondChartNumber);
                        return;
                    }
                }
            }

            messages.AddNotApplicableMessageKey("Defect 0325_1");
        }

        /// <summary>
        /// Same character scan as SecondChartNumber_Defect_0325, on the register number and under
        /// key Defect 0325_2.
        /// </summary>
        public override void Maternal_Newborn_Chart_Register_Number_Defect_0325(IMessages messages, IFieldEdit maternal_Newborn_Chart_Register_Number)
        {
            if (maternal_Newborn_Chart_Register_Number.ValidateValue.Length > 0)
            {
                for (int index = 0; index < maternal_Newborn_Chart_Register_Number.ValidateValue.Length; index++)
                {
                    string charValue = maternal_Newborn_Chart_Register_Number.ValidateValue.Substring(index, 1);
                    if (!cCommonMethods.IsAlphaUpper(charValue) && !cCommonMethods.IsNumber(charValue))
                    {
                        messages.Create("Defect 0325_2", maternal_Newborn_Chart_Register_Number);
                        return;
                    }
                }
            }

            messages.AddNotApplicableMessageKey("Defect 0325_2");
        }

        /// <summary>
        /// Raises AB07 01 52 only when all three hold: the institution number starts with "8", the
        /// entry code is exactly "N", and the main patient service does not start with "54". For
        /// example, an "8..." institution with entry "N" and service "54..." is not applicable.
        /// </summary>
        public override void AB_MainPatientService_07_01_52(IMessages messages, IFieldEdit institutionNumber, IFieldEdit entryCode, IFieldEdit mainPatientService)
        {
            if (institutionNumber.Left(1) == "8" &&
                entryCode.ValidateValue == "N" &&
                cCommonMethods.Left(mainPatientService.ValidateValue, 2) != "54"
               )
            {
                messages.Create("AB07 01 52", institutionNumber, mainPatientService, entryCode);
            }
            else
            {
                messages.AddNotApplicableMessageKey("AB07 01 52");
            }
        }

        /// <summary>
        /// Raises AB07 01 52B for an "8" institution whose service passes CheckAdultPatientService
        /// for the submitting province, when the age is 12 or less.
        /// </summary>
        public override void AB_MainPatientService_07_01_52_B(IMessages messages, IFieldEdit institutionNumber, string submittingProvince, int ageYears, IFieldEdit mainPatientService, IFieldEdit birthDate)
        {
            if (institutionNumber.Left(1) == "8" &&
                CheckAdultPatientService(submittingProvince, mainPatientService.ValidateValue) &&
                ageYears <= 12
               )
            {
                messages.Create("AB07 01 52B", institutionNumber, mainPatientService);
            }
            else
            {
                messages.AddNotApplicableMessageKey("AB07 01 52B");
            }
        }

        /// <summary>
        /// Mirror of the B rule: a paediatric service at an "8" institution with age above 12. The
        /// bands meet at 12, so age 12 can only meet B's age test and age 13 only C's.
        /// </summary>
        public override void AB_MainPatientService_07_01_52_C(IMessages messages, IFieldEdit institutionNumber, string submittingProvince, int ageYears, IFieldEdit mainPatientService, IFieldEdit birthDate)
        {
            if (institutionNumber.Left(1) == "8" &&
                CheckPaediatricPatientService(submittingProvince, mainPatientService.ValidateValue) &&
                ageYears > 12
               )
            {
                messages.Create("AB07 01 52C", institutionNumber, mainPatientService);
            }
            else
            {
                messages.AddNotApplicableMessageKey("AB07 01 52C");
            }
        }

        /// <summary>
        /// Overridden to return at once, so in this class this rule adds neither a message nor a
        /// not-applicable key.
        /// </summary>
        public override void ProviderService_09_03_05_E(IMessages messages, int occurrenceNumber, List<IFieldEdit> providerServices, List<IFieldEdit> providerTypes)
        {
            return;
        }

        public override void TransfusionIndicator_17_01_16(IMessages messages, string submittingProvince, string institutionType, IFieldEdit transfusionIndicator, IFieldEdit institutionNumber, IFieldEdit admitCategory)
        {
            return;
        }

        /// <summary>
        /// Also returns at once, ignoring every project field list it receives.
        /// </summary>
        public override void ProjectNumber_16_00_16(IMessages messages, int occurrenceNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectField1s, List<IFieldEdit> projectField2s, List<IFieldEdit> projectField3s, List<IFieldEdit> projectField4s, List<IFieldEdit> projectField5s, List<IFieldEdit> projectField6s, List<IFieldEdit> projectField7s, List<IFieldEdit> projectField8s, List<IFieldEdit> projectField9s, List<IFieldEdit> projectField10s, List<IFieldEdit> projectField11s, List<IFieldEdit> projectField12s, List<IFieldEdit> projectField13s, List<IFieldEdit> projectField14s, List<IFieldEdit> projectField15s, List<IFieldEdit> projectField16s, List<IFieldEdit> projectField17s, List<IFieldEdit> projectField18s, List<IFieldEdit> projectField19s, List<IFieldEdit> projectField20s, List<IFieldEdit> projectField21s, List<IFieldEdit> projectField22s, List<IFieldEdit> projectField23s, List<IFieldEdit> projectField24s)
        {
            return;
        }

        public override void TotalLengthOfStay_02_02_60(IMessages messages, string institutionType, IFieldEdit admissionDate, IFieldEdit dischargeDate)
        {
            return;
        }

        public override void DiagnosisCode_10_02_05(IMessages messages, int occurrenceNumber, List<IFieldEdit> diagnosisCodes, List<IFieldEdit> diagnosisTypes, List<IFieldEdit> patientServices, List<IFieldEdit> transferTypes)
        {
            return;
        }

        public override void AnaestheticTechnique_11_12_10(IMessages messages, int occurrenceNumber, List<IFieldEdit> anaestheticTechniques, List<IFieldEdit> preAdmitFlags)
        {
            return;
        }

        /// <summary>
        /// The 05_B project field rules from here through 16 13 19 all return at once with no
        /// outcome recorded.
        /// </summary>
        public override void ProjectField1_16_01_05_B(IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField1s, List<IFieldEdit> projectNumbers)
        {
            return;
        }

        public override void ProjectField2_16_02_05_B(IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField2s, List<IFieldEdit> projectNumbers)
        {
            return;
        }

        public override void ProjectField3_16_03_05_B(IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField3s, List<IFieldEdit> projectNumbers)
        {
            return;
        }

        public override void ProjectField4_16_04_05_B(IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField4s, List<IFieldEdit> projectField3s, List<IFieldEdit> projectField5s, List<IFieldEdit> projectNumbers)
        {
            return;
        }

        public override void ProjectField6_16_06_05_B(IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField6s, List<IFieldEdit> projectField3s, List<IFieldEdit> projectField7s, List<IFieldEdit> projectNumbers)
        {
            return;
        }

        public override void ProjectField8_16_08_05_B(IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField8s, List<IFieldEdit> projectField3s, List<IFieldEdit> projectField9s, List<IFieldEdit> projectNumbers)
        {
            return;
        }

        public override void ProjectField10_16_10_05_B(IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField10s, List<IFieldEdit> projectField3s, List<IFieldEdit> projectField11s, List<IFieldEdit> projectNumbers)
        {
            return;
        }

        public override void ProjectField12_16_12_05_B(IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField12s, List<IFieldEdit> projectNumbers, IFieldEdit dischargeDisposition)
        {
            return;
        }

        public override void ProjectField12_16_12_05_C(IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField12s, List<IFieldEdit> projectNumbers)
        {
            return;
        }

        public override void ProjectField13_16_13_05_B(IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField13s, List<IFieldEdit> projectField14s, List<IFieldEdit> projectField15s, List<IFieldEdit> projectField16s, List<IFieldEdit> projectField17s, List<IFieldEdit> projectField18s, List<IFieldEdit> projectField19s, List<IFieldEdit> projectField20s, List<IFieldEdit> projectNumbers)
        {
            return;
        }

        public override void ProjectField13_16_13_19(IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField13s, List<IFieldEdit> projectField14s, List<IFieldEdit> projectField15s, List<IFieldEdit> projectField16s, List<IFieldEdit> projectField17s, List<IFieldEdit> projectField18s, List<IFieldEdit> projectField19s, List<IFieldEdit> projectField20s, List<IFieldEdit> projectNumbers, IFieldEdit dischargeDate)
        {
            return;
        }

        /// <summary>
        /// A positive occurrenceNumber checks one 1-based entry, so 2 checks projectField18s[1].
        /// Zero checks every entry in order until the first message. A negative value does nothing.
        /// </summary>
        public override void ProjectField18_16_18_05(IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField18s)
        {
            if (occurrenceNumber > 0)
            {
                CheckProjectField18_16_18_05(messages, projectField18s[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit projectField18 in projectField18s)
                {
                    // Stopping at the first hit gives at most one 16 18 05 message. Each entry
                    // before it has already added the not-applicable key.
                    if (CheckProjectField18_16_18_05(messages, projectField18))
                    {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Returns true exactly when it creates the message, which lets the loop in the caller stop
        /// early.
        /// </summary>
        private bool CheckProjectField18_16_18_05(IMessages messages, IFieldEdit projectField18)
        {
            bool result = false;
            // Flags a non-empty value that fails both IsAlphaUpper and IsNumber, and also any
            // value equal to "Z" after ToUpper, so "z" is flagged whatever the helpers return. An
            // empty value fails both tests and is marked not applicable.
            if (
                ((projectField18.ValidateValue.Length > 0) &&
                (!cCommonMethods.IsAlphaUpper(projectField18.ValidateValue) && (!cCommonMethods.IsNumber(projectField18.ValidateValue)))) ||
                (projectField18.ValidateValue.ToUpper() == "Z")
               )
            {
                messages.Create("16 18 05", projectField18);
                result = true;
            }
            else
            {
                messages.AddNotApplicableMessageKey("16 18 05");
            }
            return result;
        }

        /// <summary>
        /// Same dispatch as ProjectField18_16_18_05: a positive occurrence checks one entry, and
        /// zero scans until the first hit.
        /// </summary>
        public override void ProjectField19_16_19_05(IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField19s)
        {
            if (occurrenceNumber > 0)
            {
                CheckProjectField19_16_19_05(messages, projectField19s[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit projectField19 in projectField19s)
                {
                    if (CheckProjectField19_16_19_05(messages, projectField19))
                    {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Same test as the field 18 check under key 16 19 05, including the case-insensitive "Z"
        /// rejection.
        /// </summary>
        private bool CheckProjectField19_16_19_05(IMessages messages, IFieldEdit projectField19)
        {
            bool result = false;
            if (
                ((projectField19.ValidateValue.Length > 0) &&
                (!cCommonMethods.IsAlphaUpper(projectField19.ValidateValue) && (!cCommonMethods.IsNumber(projectField19.ValidateValue)))) ||
                (projectField19.ValidateValue.ToUpper() == "Z")
               )
            {
                messages.Create("16 19 05", projectField19);
                result = true;
            }
            else
            {
                messages.AddNotApplicableMessageKey("16 19 05");
            }
            return result;
        }

        /// <summary>
        /// Same dispatch pattern for field 20; an occurrence number past the list end throws from
        /// the indexer.
        /// </summary>
        public override void ProjectField20_16_20_05(IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField20s)
        {
            if (occurrenceNumber > 0)
            {
                CheckProjectField20_16_20_05(messages, projectField20s[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit projectField20 in projectField20s)
                {
                    if (CheckProjectField20_16_20_05(messages, projectField20))
                    {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Same test under key 16 20 05; true signals the caller that a message was raised.
        /// </summary>
        private bool CheckProjectField20_16_20_05(IMessages messages, IFieldEdit projectField20)
        {
            bool result = false;
            if (
                ((projectField20.ValidateValue.Length > 0) &&
                (!cCommonMethods.IsAlphaUpper(projectField20.ValidateValue) && (!cCommonMethods.IsNumber(projectField20.ValidateValue)))) ||
                (projectField20.ValidateValue.ToUpper() == "Z")
               )
            {
                messages.Create("16 20 05", projectField20);
                result = true;
            }
            else
            {
                messages.AddNotApplicableMessageKey("16 20 05");
            }
            return result;
        }

        /// <summary>
        /// Same dispatch pattern for field 21.
        /// </summary>
        public override void ProjectField21_16_21_05(IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField21s)
        {
            if (occurrenceNumber > 0)
            {
                CheckProjectField21_16_21_05(messages, projectField21s[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit projectField21 in projectField21s)
                {
                    if (CheckProjectField21_16_21_05(messages, projectField21))
                    {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Same test under key 16 21 05: empty passes, "Z" or "z" fails.
        /// </summary>
        private bool CheckProjectField21_16_21_05(IMessages messages, IFieldEdit projectField21)
        {
            bool result = false;
            if (
                ((projectField21.ValidateValue.Length > 0) &&
                (!cCommonMethods.IsAlphaUpper(projectField21.ValidateValue) && (!cCommonMethods.IsNumber(projectField21.ValidateValue)))) ||
                (projectField21.ValidateValue.ToUpper() == "Z")
               )
            {
                messages.Create("16 21 05", projectField21);
                result = true;
            }
            else
            {
                messages.AddNotApplicableMessageKey("16 21 05");
            }
            return result;
        }


        /// <summary>
        /// Returns at once, so the cross-check between fields 21 and 22 records nothing here.
        /// </summary>
        public override void ProjectField21_16_21_05_B(IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField21s, List<IFieldEdit> projectField22s, List<IFieldEdit> projectNumbers)
        {
            return;
        }

        /// <summary>
        /// Same dispatch pattern for field 22, checking the 1-based entry or scanning all entries
        /// when the occurrence is zero.
        /// </summary>
        public override void ProjectField22_16_22_05(IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField22s)
        {
            if (occurrenceNumber > 0)
            {
                CheckProjectField22_16_22_05(messages, projectField22s[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit projectField22 in projectField22s)
                {
                    if (CheckProjectField22_16_22_05(messages, projectField22))
                    {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Same test under key 16 22 05, mirroring the checks for fields 18 to 21.
        /// </summary>
        private bool CheckProjectField22_16_22_05(IMessages messages, IFieldEdit projectField22)
        {
            bool result = false;
            if (
                ((projectField22.ValidateValue.Length > 0) &&
                (!cCommonMethods.IsAlphaUpper(projectField22.ValidateValue) && (!cCommonMethods.IsNumber(projectField22.ValidateValue)))) ||
                (projectField22.ValidateValue.ToUpper() == "Z")
               )
            {
                messages.Create("16 22 05", projectField22);
                result = true;
            }
            else
            {
                messages.AddNotApplicableMessageKey("16 22 05");
            }
            return result;
        }

    }
}
