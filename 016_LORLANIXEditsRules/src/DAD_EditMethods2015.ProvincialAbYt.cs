/*
 * Applies release-year validation edits to discharge abstract fields, overriding rule methods
 * inherited from DAD_EditMethods2014 in a partial class. A rule reads ValidateValue or Left from
 * its IFieldEdit inputs and, through the shared IMessages sink, either creates a message under its
 * rule key citing the fields involved, or records that key as not applicable. The AB rules apply
 * when the institution number starts with "8" and the YT rules when it starts with "Y". The
 * repeating project-area rules pair a public override with a private Check helper. The override
 * picks one occurrence or walks all of them, and the helper's bool result tells the walk to stop
 * after the first message. Parsing and number tests come from cCommonMethods, and the methods
 * shown keep no fields.
 */
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    #region A-Series Edits

    /***********************************************************************/
    // Methods for Edit rules of Release 16 (FY2015)
    /***********************************************************************/

    public partial class DAD_EditMethods2015 : DAD_EditMethods2014
    {
        // AB10 02 83
        private bool CheckAB_DiagnosisCode_10_02_83(IMessages messages, IFieldEdit diagnosisCode, IFieldEdit institutionNumber, int ageDays, IFieldEdit diagnosisType)
        {
            // All four conditions must hold. ageDays is compared strictly, so an age of exactly 28
            // days stays not applicable while 29 raises the message.
            if (institutionNumber.Left(1) == "8" && diagnosisType.ValidateValue == "M" && ageDays > 28 && diagnosisCode.Left(1) == "P")
            {
                messages.Create("AB10 02 83", institutionNumber, diagnosisCode, diagnosisType);
                return true;
            }
            // A call that does not create the message records the key as not applicable, so a call
            // gives one of the two outcomes and the bool reports which.
            messages.AddNotApplicableMessageKey("AB10 02 83");
            return false;
        }

        /// <summary>
        /// Raises AB13 02 08 when an institution starting with "8" reports special care unit "40".
        /// The two institution numbers excluded by exact match fall through to the not-applicable
        /// key whatever their unit.
        /// </summary>
        public override void AB_SpecialCareUnit_13_02_8(IMessages messages, IFieldEdit institutionNumber, IFieldEdit specialCareUnit)
        {
            if (institutionNumber.Left(1) == "8" && institutionNumber.ValidateValue != "80016" && institutionNumber.ValidateValue != "80044" && specialCareUnit.ValidateValue == "40")
                messages.Create("AB13 02 08", institutionNumber, specialCareUnit);
            else
                messages.AddNotApplicableMessageKey("AB13 02 08");
        }

        /// <summary>
        /// A positive occurrenceNumber is treated as 1-based, so occurrence 2 checks
        /// projectNumbers[1] only. Zero scans the project numbers in order and stops at the first
        /// that produces a message. A negative value makes no call, and zero with an empty list
        /// records neither a message nor a not-applicable key.
        /// </summary>
        public override void AB_ProjectArea_16_00_52(IMessages messages, int occurrenceNumber, IFieldEdit institutionNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> patientServices)
        {
            if (occurrenceNumber > 0)
            {
                CheckAB_ProjectArea_16_00_52(messages, institutionNumber, projectNumbers[occurrenceNumber - 1], patientServices);
                return;
            }
            if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit field in projectNumbers)
                {
                    // Each project number that does not fire adds a not-applicable key before the
                    // next is tried, so one scan can record that key several times, before a
                    // message or instead of one.
                    if (CheckAB_ProjectArea_16_00_52(messages, institutionNumber, field, patientServices))
                        return;
                }
            }
        }

        /// <summary>
        /// Raises the message when project number "311" appears under an institution starting with
        /// "8" but no patient service begins with "51" or "54". Returns true only when the message
        /// was created.
        /// </summary>
        private bool CheckAB_ProjectArea_16_00_52(IMessages messages, IFieldEdit institutionNumber, IFieldEdit projectNumber, List<IFieldEdit> patientService)
        {
            if (institutionNumber.Left(1) == "8" && projectNumber.ValidateValue == "311")
            {
                bool service = false;
                // Matching uses the first two characters, so "5102" counts as well as "51". The
                // loop does not break, but once set the flag never resets, so only presence
                // matters.
                foreach (IFieldEdit field in patientService)
                {
                    if (cCommonMethods.Left(field.ValidateValue, 2) == "51" || cCommonMethods.Left(field.ValidateValue, 2) == "54")
                        service = true;
                }
                if (!service)
                {
                    messages.Create("AB16 01 52", institutionNumber, projectNumber);
                    return true;
                }
            }
            messages.AddNotApplicableMessageKey("AB16 01 52");
            return false;
        }

        /// <summary>
        /// Mirror of the previous check: if any patient service begins with "51" or "54", at least
        /// one project number must equal "311". With no such service, or an institution not
        /// starting with "8", the key is recorded as not applicable.
        /// </summary>
        public override void AB_ProjectArea_16_00_51(IMessages messages, IFieldEdit institutionNumber, List<IFieldEdit> patientServices, List<IFieldEdit> projectNumbers)
        {
            bool foundProject = false;
            bool foundPatientService = false;
            List<IFieldEdit> fieldList = new List<IFieldEdit>();
            if (institutionNumber.Left(1) == "8")
            {
                // fieldList collects the fields cited in the message. It starts with the
                // institution and then only the first matching service, because of the break
                // below.
                fieldList.Add(institutionNumber);
                foreach (IFieldEdit patientService in patientServices)
                {
                    if (cCommonMethods.Left(patientService.ValidateValue, 2) == "51" || cCommonMethods.Left(patientService.ValidateValue, 2) == "54")
                    {
                        foundPatientService = true;
                        fieldList.Add(patientService);
                        break;
                    }
                }
                if (foundPatientService)
                {
                    // Each project number examined is appended before it is tested, so when no
                    // "311" is found the message cites all of them. An empty project list together
                    // with a matching service also raises the message.
                    foreach (IFieldEdit projectNumber in projectNumbers)
                    {
                        fieldList.Add(projectNumber);
                        if (projectNumber.ValidateValue == "311")
                        {
                            foundProject = true;
                            break;
                        }
                    }
                    if (!foundProject)
                    {
                        messages.Create("AB16 01 51", fieldList.ToArray());
                        return;
                    }
                }
            }
            messages.AddNotApplicableMessageKey("AB16 01 51");
        }

        /// <summary>
        /// Same occurrence dispatch as the 16 00 52 rule, with the companion list indexed in
        /// parallel. While scanning, the index comes from each project number's own
        /// OccurrenceNumber, not its position, so a project number with OccurrenceNumber 3 is
        /// checked against projectFields11[2].
        /// </summary>
        public override void AB_ProjectArea_16_11_05(IMessages messages, int occurrenceNumber, IFieldEdit institutionNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectFields11, List<IFieldEdit> patientServices)
        {
            if (occurrenceNumber > 0)
            {
                CheckAB_ProjectArea_16_11_05(messages, institutionNumber, projectNumbers[occurrenceNumber - 1], projectFields11[occurrenceNumber - 1], patientServices);
                return;
            }
            if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit field in projectNumbers)
                {
                    if (CheckAB_ProjectArea_16_11_05(messages, institutionNumber, field, projectFields11[field.OccurrenceNumber - 1], patientServices))
                        return;
                }
            }
        }

        /// <summary>
        /// Raises AB16 11 05 when project "311" appears under an institution starting with "8", a
        /// patient service equals exactly "51", and projectField11 is neither "0" nor "1".
        /// </summary>
        private bool CheckAB_ProjectArea_16_11_05(IMessages messages, IFieldEdit institutionNumber, IFieldEdit projectNumber, IFieldEdit projectField11, List<IFieldEdit> patientServices)
        {
            bool foundPatientService = false;
            List<IFieldEdit> fieldList = new List<IFieldEdit>();
            if (institutionNumber.Left(1) == "8" && projectNumber.ValidateValue == "311")
            {
                fieldList.Add(institutionNumber);
                fieldList.Add(projectNumber);
                foreach (IFieldEdit patientService in patientServices)
                {
                    // Unlike the prefix match in the 16 00 rules, this compares the whole value,
                    // so "5102" does not qualify.
                    if (patientService.ValidateValue == "51")
                    {
                        fieldList.Add(patientService);
                        foundPatientService = true;
                        break;
                    }
                }
                // Any other value fires, including an empty string. The project field is appended
                // last, so the cited fields read institution, project, service, project field.
                if (foundPatientService && projectField11.ValidateValue != "0" && projectField11.ValidateValue != "1")
                {
                    fieldList.Add(projectField11);
                    messages.Create("AB16 11 05", fieldList.ToArray());
                    return true;
                }
            }
            messages.AddNotApplicableMessageKey("AB16 11 05");
            return false;
        }

        /// <summary>
        /// Dispatches to the field-12 check the same way as the field-11 rule, pairing each project
        /// number with projectFields12 by its 1-based occurrence.
        /// </summary>
        public override void AB_ProjectArea_16_12_05(IMessages messages, int occurrenceNumber, IFieldEdit institutionNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectFields12, List<IFieldEdit> patientServices)
        {
            if (occurrenceNumber > 0)
            {
                CheckAB_ProjectArea_16_12_05(messages, institutionNumber, projectNumbers[occurrenceNumber - 1], projectFields12[occurrenceNumber - 1], patientServices);
                return;
            }
            if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit field in projectNumbers)
                {
                    if (CheckAB_ProjectArea_16_12_05(messages, institutionNumber, field, projectFields12[field.OccurrenceNumber - 1], patientServices))
                        return;
                }
            }
        }

        /// <summary>
        /// Same shape as the field-11 check, but projectField12 may hold any of "0" through "3".
        /// </summary>
        private bool CheckAB_ProjectArea_16_12_05(IMessages messages, IFieldEdit institutionNumber, IFieldEdit projectNumber, IFieldEdit projectField12, List<IFieldEdit> patientServices)
        {
            bool foundPatientService = false;
            List<IFieldEdit> fieldList = new List<IFieldEdit>();
            if (institutionNumber.Left(1) == "8" && projectNumber.ValidateValue == "311")
            {
                fieldList.Add(institutionNumber);
                fieldList.Add(projectNumber);

                foreach (IFieldEdit patientService in patientServices)
                {
                    if (patientService.ValidateValue == "51")
                    {
                        foundPatientService = true;
                        fieldList.Add(patientService);
                        break;
                    }
                }

                // The accepted values are kept in a set built on each call. A value such as "4",
                // or an empty string, is not in it and raises the message when a "51" service
                // exists.
                HashSet<string> projectField12Set = new HashSet<string> { "0", "1", "2", "3" };

                if (foundPatientService && !projectField12Set.Contains(projectField12.ValidateValue))
                {
                    fieldList.Add(projectField12);
                    messages.Create("AB16 12 05", fieldList.ToArray());
                    return true;
                }
            }
            messages.AddNotApplicableMessageKey("AB16 12 05");
            return false;
        }

        /// <summary>
        /// Dispatches to the field-13 check, pairing project numbers with projectFields13 by
        /// 1-based occurrence.
        /// </summary>
        public override void AB_ProjectArea_16_13_05(IMessages messages, int occurrenceNumber, IFieldEdit institutionNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectFields13, List<IFieldEdit> patientServices)
        {
            if (occurrenceNumber > 0)
            {
                CheckAB_ProjectArea_16_13_05(messages, institutionNumber, projectNumbers[occurrenceNumber - 1], projectFields13[occurrenceNumber - 1], patientServices);
                return;
            }
            if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit field in projectNumbers)
                {
                    if (CheckAB_ProjectArea_16_13_05(messages, institutionNumber, field, projectFields13[field.OccurrenceNumber - 1], patientServices))
                        return;
                }
            }
        }

        private bool CheckAB_ProjectArea_16_13_05(IMessages messages, IFieldEdit institutionNumber, IFieldEdit projectNumber, IFieldEdit projectField13, List<IFieldEdit> patientServices)
        {
            bool foundPatientService = false;
            List<IFieldEdit> fieldList = new List<IFieldEdit>();
            if (institutionNumber.Left(1) == "8" && projectNumber.ValidateValue == "311")
            {
                fieldList.Add(institutionNumber);
                fieldList.Add(projectNumber);

                foreach (IFieldEdit patientService in patientServices)
                {
                    if (patientService.ValidateValue == "51")
                    {
                        foundPatientService = true;
                        fieldList.Add(patientService);
                        break;
                    }
                }

                // Only "1" to "3" are accepted here. So "0", which the field-11 and field-12
                // checks accept, raises this message.
                List<string> projectField13List = new List<string> { "1", "2", "3" };

                if (foundPatientService && !projectField13List.Contains(projectField13.ValidateValue))
                {
                    fieldList.Add(projectField13);
                    messages.Create("AB16 13 05", fieldList.ToArray());
                    return true;
                }
            }
            messages.AddNotApplicableMessageKey("AB16 13 05");
            return false;
        }

        /// <summary>
        /// Both companion lists, projectFields14 and projectFields15, are indexed with the same
        /// occurrence. Each must hold an entry for every occurrence that is used.
        /// </summary>
        public override void AB_ProjectArea_16_14_05(IMessages messages, int occurrenceNumber, IFieldEdit institutionNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectFields14, List<IFieldEdit> projectFields15, List<IFieldEdit> patientServices)
        {
            if (occurrenceNumber > 0)
            {
                CheckAB_ProjectArea_16_14_05(messages, institutionNumber, projectNumbers[occurrenceNumber - 1], projectFields14[occurrenceNumber - 1], projectFields15[occurrenceNumber - 1], patientServices);
                return;
            }
            if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit field in projectNumbers)
                {
                    if (CheckAB_ProjectArea_16_14_05(messages, institutionNumber, field, projectFields14[field.OccurrenceNumber - 1], projectFields15[field.OccurrenceNumber - 1], patientServices))
                        return;
                }
            }
        }

        /// <summary>
        /// Joins the texts of fields 14 and 15 before parsing, so "0" and "7" give "07" and a week
        /// number of 7, and "1" and "2" give 12. The message is created when that number is from 0
        /// to 99 inclusive and a patient service equals "51". The first such service is the one
        /// cited.
        /// </summary>
        private bool CheckAB_ProjectArea_16_14_05(IMessages messages, IFieldEdit institutionNumber, IFieldEdit projectNumber, IFieldEdit projectField14, IFieldEdit projectField15, List<IFieldEdit> patientServices)
        {
            if (institutionNumber.Left(1) == "8" && projectNumber.ValidateValue == "311")
            {
                int weekNumber = cCommonMethods.ParseInteger(projectField14.ValidateValue + projectField15.ValidateValue);
                if (weekNumber >= 0 && weekNumber <= 99)
                {
                    foreach (IFieldEdit patientService in patientServices)
                    {
                        if (patientService.ValidateValue == "51")
                        {
                            messages.Create("AB16 14 05", institutionNumber, projectNumber, projectField14, projectField15, patientService);
                            return true;
                        }
                    }
                }
            }
            messages.AddNotApplicableMessageKey("AB16 14 05");
            return false;
        }

        /// <summary>
        /// Dispatches to the field-16/17 check, pairing both companion lists with each project
        /// number by 1-based occurrence.
        /// </summary>
        public override void AB_ProjectArea_16_16_05(IMessages messages, int occurrenceNumber, IFieldEdit institutionNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectFields16, List<IFieldEdit> projectFields17, List<IFieldEdit> patientServices)
        {
            if (occurrenceNumber > 0)
            {
                CheckAB_ProjectArea_16_16_05(messages, institutionNumber, projectNumbers[occurrenceNumber - 1], projectFields16[occurrenceNumber - 1], projectFields17[occurrenceNumber - 1], patientServices);
                return;
            }
            if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit field in projectNumbers)
                {
                    if (CheckAB_ProjectArea_16_16_05(messages, institutionNumber, field, projectFields16[field.OccurrenceNumber - 1], projectFields17[field.OccurrenceNumber - 1], patientServices))
                        return;
                }
            }
        }

        /// <summary>
        /// Raises AB16 16 05 when project "311" appears under an institution starting with "8", a
        /// patient service begins with "54", and the dose number built from fields 16 and 17 is not
        /// "01", "02" or "03".
        /// </summary>
        private bool CheckAB_ProjectArea_16_16_05(IMessages messages, IFieldEdit institutionNumber, IFieldEdit projectNumber, IFieldEdit projectField16, IFieldEdit projectField17, List<IFieldEdit> patientServices)
        {
            bool foundPatientService = false;
            List<IFieldEdit> fieldList = new List<IFieldEdit>();
            if (institutionNumber.Left(1) == "8" && projectNumber.ValidateValue == "311")
            {
                fieldList.Add(institutionNumber);
                fieldList.Add(projectNumber);

                foreach (IFieldEdit patientService in patientServices)
                {
                    if (cCommonMethods.Left(patientService.ValidateValue, 2) == "54")
                    {
                        foundPatientService = true;
                        fieldList.Add(patientService);
                        break;
                    }
                }

                // The dose number is compared as text and never parsed. "0" and "2" give "02",
                // which passes, while "2" with an empty field 17 gives "2", which fires.
                string doseNumber = projectField16.ValidateValue + projectField17.ValidateValue;
                if (foundPatientService && doseNumber != "01" && doseNumber != "02" && doseNumber != "03")
                {
                    fieldList.Add(projectField16);
                    fieldList.Add(projectField17);
                    messages.Create("AB16 16 05", fieldList.ToArray());
                    return true;
                }
            }
            messages.AddNotApplicableMessageKey("AB16 16 05");
            return false;
        }

        /// <summary>
        /// For level "3" under an institution starting with "8", the count must be numeric and
        /// either from 0 to 20 or exactly 99. For example "25" and "abc" raise the message, while
        /// "0", "20" and "99" do not.
        /// </summary>
        public override void AB_PreviousTermDeliveries_18_01_05(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previousTermDeliveries)
        {
            if (institutionNumber.Left(1) == "8" && reproductiveCareLevel == "3")
            {
                int prevTermDeliveryCount = cCommonMethods.ParseInteger(previousTermDeliveries.ValidateValue);
                // ParseInteger runs before IsNumber, but the parsed count is read only when
                // IsNumber succeeds, because || stops at its first true operand.
                if (!cCommonMethods.IsNumber(previousTermDeliveries.ValidateValue) || ((prevTermDeliveryCount < 0 || prevTermDeliveryCount > 20) && prevTermDeliveryCount != 99))
                {
                    messages.Create("AB18 01 05", institutionNumber, previousTermDeliveries);
                    return;
                }
            }
            messages.AddNotApplicableMessageKey("AB18 01 05");
        }

        /// <summary>
        /// Same test as the level-3 term-deliveries rule, applied to previous pre-term deliveries
        /// under key AB18 02 05.
        /// </summary>
        public override void AB_PreviousPreTermDeliveries_18_02_05(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previousPreTermDeliveries)
        {
            if (institutionNumber.Left(1) == "8" && reproductiveCareLevel == "3")
            {
                int prevPreTermDeliveryCount = cCommonMethods.ParseInteger(previousPreTermDeliveries.ValidateValue);
                if (!cCommonMethods.IsNumber(previousPreTermDeliveries.ValidateValue) || ((prevPreTermDeliveryCount < 0 || prevPreTermDeliveryCount > 20) && prevPreTermDeliveryCount != 99))
                {
                    messages.Create("AB18 02 05", institutionNumber, previousPreTermDeliveries);
                    return;
                }
            }
            messages.AddNotApplicableMessageKey("AB18 02 05");
        }

        /// <summary>
        /// Same numeric and 0 to 20 or 99 test, applied to previous spontaneous abortions under key
        /// AB18 03 05.
        /// </summary>
        public override void AB_PreviousSpontaneousAbortions_18_03_05(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previousSpontaneousAbortions)
        {
            if (institutionNumber.Left(1) == "8" && reproductiveCareLevel == "3")
            {
                int prevSpontAbortionCount = cCommonMethods.ParseInteger(previousSpontaneousAbortions.ValidateValue);
                if (!cCommonMethods.IsNumber(previousSpontaneousAbortions.ValidateValue) || ((prevSpontAbortionCount < 0 || prevSpontAbortionCount > 20) && prevSpontAbortionCount != 99))
                {
                    messages.Create("AB18 03 05", institutionNumber, previousSpontaneousAbortions);
                    return;
                }
            }
            messages.AddNotApplicableMessageKey("AB18 03 05");
        }

        /// <summary>
        /// Same numeric and 0 to 20 or 99 test, applied to previous therapeutic abortions under key
        /// AB18 04 05.
        /// </summary>
        public override void AB_PreviousTherapeuticAbortions_18_04_05(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previosuTherapeuticAbortions)
        {
            if (institutionNumber.Left(1) == "8" && reproductiveCareLevel == "3")
            {
                int prevTherapAbortionCount = cCommonMethods.ParseInteger(previosuTherapeuticAbortions.ValidateValue);
                if (!cCommonMethods.IsNumber(previosuTherapeuticAbortions.ValidateValue) || ((prevTherapAbortionCount < 0 || prevTherapAbortionCount > 20) && prevTherapAbortionCount != 99))
                {
                    messages.Create("AB18 04 05", institutionNumber, previosuTherapeuticAbortions);
                    return;
                }
            }
            messages.AddNotApplicableMessageKey("AB18 04 05");
        }

        /// <summary>
        /// Same numeric and 0 to 20 or 99 test, applied to previous live births under key AB18 05
        /// 05.
        /// </summary>
        public override void AB_PreviousLiveBirths_18_05_05(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previousLiveBirths)
        {
            if (institutionNumber.Left(1) == "8" && reproductiveCareLevel == "3")
            {
                int prevLiveBirthCount = cCommonMethods.ParseInteger(previousLiveBirths.ValidateValue);
                if (!cCommonMethods.IsNumber(previousLiveBirths.ValidateValue) || ((prevLiveBirthCount < 0 || prevLiveBirthCount > 20) && prevLiveBirthCount != 99))
                {
                    messages.Create("AB18 05 05", institutionNumber, previousLiveBirths);
                    return;
                }
            }
            messages.AddNotApplicableMessageKey("AB18 05 05");
        }

        /// <summary>
        /// For level "3" under an institution starting with "8", the message is raised whenever
        /// cCommonMethods.IsTimeUnknown returns false for the delivery time. The outcome depends
        /// entirely on that helper.
        /// </summary>
        public override void AB_DeliveryTime_18_07_05(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit deliveryTime)
        {
            if (institutionNumber.Left(1) == "8" && reproductiveCareLevel == "3")
            {
                if (!cCommonMethods.IsTimeUnknown(deliveryTime.ValidateValue))
                {
                    messages.Create("AB18 07 05", institutionNumber, deliveryTime);
                    return;
                }
            }
            messages.AddNotApplicableMessageKey("AB18 07 05");
        }

        // Story: 1057577 - Tech Story: FY2014/2015 R16
        // Edit Category: Single
        // Rule Logic: When the Institution Number Field 10 is equal to an RCN Hospital Number (Starts with 8) and
        // the Reproductive Care Level Field 176 is equal to ‘4’, the Number of Previous Term Deliveries
        // Field 180 must be numeric.
        public override void AB_PreviousTermDeliveries_18_01_05_B(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previousTermDeliveries)
        {
            // condition #1 - hospital number is RCN
            if (institutionNumber.Left(1) == "8" && reproductiveCareLevel == "4")
            {
                // Besides being numeric, the count must be from 0 to 20 or exactly 99, the same
                // test as the level-3 rule, reported under the B-suffixed key.
                int prevTermDeliveryCount = cCommonMethods.ParseInteger(previousTermDeliveries.ValidateValue);
                if (!cCommonMethods.IsNumber(previousTermDeliveries.ValidateValue) || ((prevTermDeliveryCount < 0 || prevTermDeliveryCount > 20) && prevTermDeliveryCount != 99))
                {
                    messages.Create("AB18 01 05B", institutionNumber, previousTermDeliveries);
                    return;
                }
            }
            messages.AddNotApplicableMessageKey("AB18 01 05B");
        }

        // Story: 1057577 - Tech Story: FY2014/2015 R16
        // Edit Category: Single
        // Rule Logic: When the Institution Number Field 10 is equal to an RCN Hospital Number (Starts with 8) and
        // the Reproductive Care Level Field 176 is equal to ‘4’, the Number of Previous Pre-Term Deliveries
        // Field 181 must be numeric.
        public override void AB_PreviousPreTermDeliveries_18_02_05_B(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previousPreTermDeliveries)
        {
            // condition #1 - hospital number is RCN
            if (institutionNumber.Left(1) == "8" && reproductiveCareLevel == "4")
            {
                // As with term deliveries at level "4", the range 0 to 20 or 99 applies in
                // addition to the numeric test.
                int prevPreTermDeliveryCount = cCommonMethods.ParseInteger(previousPreTermDeliveries.ValidateValue);
                if (!cCommonMethods.IsNumber(previousPreTermDeliveries.ValidateValue) || ((prevPreTermDeliveryCount < 0 || prevPreTermDeliveryCount > 20) && prevPreTermDeliveryCount != 99))
                {
                    messages.Create("AB18 02 05B", institutionNumber, previousPreTermDeliveries);
                    return;
                }
            }
            messages.AddNotApplicableMessageKey("AB18 02 05B");
        }

        // Story: 1057577 - Tech Story: FY2014/2015 R16
        // Edit Category: Single
        // Rule Logic: When the Institution Number Field 10 is equal to an RCN Hospital Number (Starts with 8) and
        // the Reproductive Care Level Field 176 is equal to ‘4’, the Number of Previous Spontaneous
        // Abortions Field 182 must be numeric.
        public override void AB_PreviousSpontaneousAbortions_18_03_05_B(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previousSpontaneousAbortions)
        {
            // condition #1 - hospital number is RCN
            if (institutionNumber.Left(1) == "8" && reproductiveCareLevel == "4")
            {
                // Same level-4 numeric and range test as the other B rules; for example "21" fires
                // and "99" passes.
                int prevSpontAbortionCount = cCommonMethods.ParseInteger(previousSpontaneousAbortions.ValidateValue);
                if (!cCommonMethods.IsNumber(previousSpontaneousAbortions.ValidateValue) || ((prevSpontAbortionCount < 0 || prevSpontAbortionCount > 20) && prevSpontAbortionCount != 99))
                {
                    messages.Create("AB18 03 05B", institutionNumber, previousSpontaneousAbortions);
                    return;
                }
            }
            messages.AddNotApplicableMessageKey("AB18 03 05B");
        }

        // Story: 1057577 - Tech Story: FY2014/2015 R16
        // Edit Category: Single
        // Rule Logic: When the Institution Number Field 10 is equal to an RCN Hospital Number (Starts with 8) and
        // the Reproductive Care Level Field 176 is equal to ‘4’, the Number of Previous Therapeutic
        // Abortions Field 183 must be numeric.
        public override void AB_PreviousTherapeuticAbortions_18_04_05_B(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previosuTherapeuticAbortions)
        {
            // condition #1 - hospital number is RCN
            if (institutionNumber.Left(1) == "8" && reproductiveCareLevel == "4")
            {
                // Same level-4 numeric and range test, reported under AB18 04 05B.
                int prevTherapAbortionCount = cCommonMethods.ParseInteger(previosuTherapeuticAbortions.ValidateValue);
                if (!cCommonMethods.IsNumber(previosuTherapeuticAbortions.ValidateValue) || ((prevTherapAbortionCount < 0 || prevTherapAbortionCount > 20) && prevTherapAbortionCount != 99))
                {
                    messages.Create("AB18 04 05B", institutionNumber, previosuTherapeuticAbortions);
                    return;
                }
            }
            messages.AddNotApplicableMessageKey("AB18 04 05B");
        }

        // Story: 1057577 - Tech Story: FY2014/2015 R16
        // Edit Category: Single
        // Rule Logic: When the Institution Number Field 10 is equal to an RCN Hospital Number (Starts with 8) and
        // the Reproductive Care Level Field 176 is equal to ‘4’, the Gestational Age Field 190 is numeric
        // and in a range from 01 to 45, or 99.
        public override void AB_GestationalAge_18_06_05(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit gestationalAge)
        {
            // condition #1 - hospital number is RCN
            if (institutionNumber.Left(1) == "8" && reproductiveCareLevel == "4")
            {
                // There is no IsNumber test here, so the outcome rests on what ParseInteger
                // returns for the text. Values 1 to 45 pass, and 99 passes through the nested
                // check. For example "00" parses to 0 and "46" to 46, and both raise the message.
                int gestAge = cCommonMethods.ParseInteger(gestationalAge.ValidateValue);
                if (gestAge < 1 || gestAge > 45)
                {
                    if (gestAge != 99)
                    {
                        messages.Create("AB18 06 05", institutionNumber, gestationalAge);
                        return;
                    }
                }
            }
            messages.AddNotApplicableMessageKey("AB18 06 05");
        }

        # region 010116

        /*
         * Status: Added
         * REQUIREMENT: DRR Release 16
         * Edit Category: Compound
         * Logic: When the “Institution Number Discharge Abstract” field begins with “Y” (Yukon Hospital), 
         *        and when the “Entry Code Discharge Abstract” field is not equal to S and
         *        when the "Admit Category Discharge Abstract" field is not equal to “R” 
         *        the “Register Number Discharge Abstract” field must not be blank.
        */
        public override void YT_RegisterNumber_01_10_16(IMessages messages,
            IFieldEdit institutionNumber, IFieldEdit registerNumber, IFieldEdit entryCode, IFieldEdit admitCategory)
        {
            // Entry code and admit category are upper-cased, so "s" and "r" exempt the record just
            // as "S" and "R" do. Blank means length zero: a register number made only of spaces
            // has a nonzero length and does not raise the message.
            if (institutionNumber.Left(1) == "Y" && 
                entryCode.ValidateValue.ToUpper() != "S" &&
                admitCategory.ValidateValue.ToUpper() != "R" &&
                (registerNumber.ValidateValue.Length == 0))
            {
                messages.Create("YT01 10 16", institutionNumber, registerNumber, entryCode, admitCategory);
            }
            else
            {
                messages.AddNotApplicableMessageKey("YT01 10 16");
            }
        }

        # endregion

        #region 031006

        /* Status: New
         * Work Effort/Release Number: R16
         * REQUIREMENT: DRR | FY2015 | NR14 | 016 - Health Care File Validations
         * Edit Category: Compound
         
         * Logic: When the “Institution Number Discharge Abstract” field begins with “Y xxxxx” (Yukon Hospital) and 
         *        the Submitting Province is equal to “YT” and
         *        the “Province Issuing Health Care Number” Field 30 is equal to “YT” and
         *        the “Health Care Number” Field 22 is not equal to a value of 0 (Zero)
         *        the “Health Care Number” Field 22 must pass validation for province YT.
         */
        public override void YT_HealthCareNumber_03_01_06(IMessages messages,
            IFieldEdit institutionNumber, string submittingProvince, IFieldEdit healthCareNumber, IFieldEdit provinceIssuingHCN)
        {
            // The conditions are checked left to right with short-circuiting. So
            // cHealthCareNumberProvincialValidations.Execute runs only for an institution starting
            // with "Y", a submitting province of exactly "YT", an issuing province of "YT" in any
            // case, and a number other than "0". The message is raised when Execute returns false.
            // The submitting province is compared without upper-casing here.
            if (institutionNumber.Left(1) == "Y" && 
                submittingProvince == "YT" && 
                provinceIssuingHCN.ValidateValue.ToUpper() == "YT" &&
                healthCareNumber.ValidateValue != "0" &&
                (!cHealthCareNumberProvincialValidations.Execute(healthCareNumber.ValidateValue, provinceIssuingHCN.ValidateValue)))
            {
                messages.Create("YT03 01 06", institutionNumber, healthCareNumber, provinceIssuingHCN);
            }
            else
            {
                messages.AddNotApplicableMessageKey("YT03 01 06");
            }
        }
        #endregion

        #region 031009

        /*
         * Status: New
         * Work Effort/Release Number: R16
         * REQUIREMENT: DRR | FY2015 | NR14 | 016 - Health Care File Validations
         * Edit Category: Single
         
         * Logic: When the “Institution Number Discharge Abstract” field begins with “Y xxxxx” (Yukon Hospital) and
         *        the “Province Issuing Health Care Number” Field 30 is equal to “YT” and
         *        the Submitting Province is equal to “YT” and
         *        the “Health Care Number” Field 22 is not equal to “1” (One) must be 9 occurrences in length 
         *        and must contain only characters from the set [0-9].
         */
        public override void YT_HealthCareNumber_03_01_09(IMessages messages,
            IFieldEdit institutionNumber, string submittingProvince, IFieldEdit healthCareNumber, IFieldEdit provinceIssuingHCN)
        {
            // Here submittingProvince is upper-cased and compared with the upper-cased issuing
            // province, which the previous test already fixes to "YT". A health care number of
            // exactly "1" is exempt.
            if (institutionNumber.Left(1) == "Y" && 
                provinceIssuingHCN.ValidateValue.ToUpper() == "YT" &&
                submittingProvince.ToUpper() == provinceIssuingHCN.ValidateValue.ToUpper() &&
                healthCareNumber.ValidateValue != "1")
            {
                // Length is measured after Trim, while the digit test uses the first nine
                // characters of the untrimmed value. For example "12345678" (eight long) and
                // "12345678A" both raise the message, and "123456789" passes.
                if (healthCareNumber.ValidateValue.Trim().Length != 9 || (!cCommonMethods.IsNumber(healthCareNumber.Left(9))))
                {
                    messages.Create("YT03 01 09", new IFieldEdit[] { institutionNumber, healthCareNumber, provinceIssuingHCN });
                    return;
                }
            }
            messages.AddNotApplicableMessageKey("YT03 01 09");
        }

        #endregion


        #region YT_Ancillary_03_11_08
        /*
         * Date: 2015-08-03
         * Work Effort/Release Number: FY15/16 R16
         * Edit Category: Compound
         * Logic: When the 
         *      "Institution Number Discharge Abstract" Field 10 Begins with “Y xxxxx” (Yukon Hospitals)
         *      the "First Occurrence of Ancillary Diagnosis Code Discharge Abstract"
         *      the "Second Occurrence of Ancillary Diagnosis Code Discharge Abstract"
         *      the "Third Occurrence of Ancillary Diagnosis Code Discharge Abstract"
         *      the "Fourth Occurrence of Ancillary Diagnosis Code Discharge Abstract"
         *      must be blank.
         */
        # endregion
        public override void YT_Ancillary_03_11_08(IMessages messages,
            IFieldEdit institutionNumber, IFieldEdit ancillary11, IFieldEdit ancillary12,
            IFieldEdit ancillary13, IFieldEdit ancillary14)
        {
            // Any non-empty ancillary occurrence under an institution starting with "Y" raises one
            // message citing all four occurrences. A value made only of spaces counts as
            // non-empty.
            if (institutionNumber.Left(1) == "Y")
            {
                if (ancillary11.ValidateValue.Length > 0 ||
                    ancillary12.ValidateValue.Length > 0 ||
                    ancillary13.ValidateValue.Length > 0 ||
                    ancillary14.ValidateValue.Length > 0)
                {
                    messages.Create("YT03 11 08", institutionNumber, ancillary11, ancillary12, ancillary13, ancillary14);
                    return;
                }
            }
            messages.AddNotApplicableMessageKey("YT03 11 08");
        }
        #endregion
    }
}
