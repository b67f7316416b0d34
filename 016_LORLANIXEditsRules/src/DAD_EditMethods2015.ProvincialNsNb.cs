/*
 * Runs a set of provincial edit rules on abstract fields for institutions whose number starts with
 * 2 (the NS rules) or 3 (the NB rules). Every rule ends in exactly one of two calls on the shared
 * IMessages: Create with the rule key and the fields involved when the error condition holds, or
 * AddNotApplicableMessageKey with the same key otherwise. Rules over repeating fields use a public
 * override that picks one occurrence or walks all of them. That override calls a private Check
 * method that returns true only when it has created a message, so the walk can stop at the first
 * error.
 */
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.EditsRules;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public partial class DAD_EditMethods2015 : DAD_EditMethods2014
    {

        #region NS16_18_06

        /// <summary>
        /// Error "NS16 18 06" for institution numbers starting with "2" (per Left(1)) and project
        /// "303", when the test on Left(1) and the single-space value passes for each of fields 18,
        /// 19 and 20 in turn. Returns true only when the message was created, in the same way as
        /// the other Check methods here.
        /// </summary>
        private bool CheckNS_ProjectField1_16_18_06(IMessages messages,
           IFieldEdit institutionNumber,
           IFieldEdit projectField18,
           IFieldEdit projectField19,
           IFieldEdit projectField20,
           IFieldEdit projectNumber)
        {
            // Both gates are exact string comparisons, so a project value such as " 303" or "0303"
            // does not match and the rule is reported as not applicable.
            if (institutionNumber.Left(1) == "2" && projectNumber.ValidateValue == "303")
            {
                // Because of ||, a field passes this test whenever its value is anything other
                // than a single space; only a value of exactly " " depends on what IsNumber
                // returns for a space.
                if (!cCommonMethods.IsNumber(projectField18.Left(1)) || projectField18.ValidateValue != " ")
                {
                    if (!cCommonMethods.IsNumber(projectField19.Left(1)) || projectField19.ValidateValue != " ")
                    {
                        if (!cCommonMethods.IsNumber(projectField20.Left(1)) || projectField20.ValidateValue != " ")
                        {
                            messages.Create("NS16 18 06",
                                          institutionNumber,
                                          projectField18,
                                          projectField19,
                                          projectField20,
                                          projectNumber);
                            return true;
                        }
                    }
                }
            }
            // Every path that does not create the message ends here, so each call records exactly
            // one outcome for the key.
            messages.AddNotApplicableMessageKey("NS16 18 06");
            return false;
        }

        #endregion

        #region NS16_18_16

        /// <summary>
        /// Dispatcher: an occurrenceNumber above zero checks that one occurrence, zero checks all
        /// of them, and a negative number records nothing, not even a not-applicable key. The lists
        /// are parallel and 1-based by occurrence, so each list must hold at least as many entries
        /// as the occurrence used or the indexer throws.
        /// </summary>
        public override void NS_ProjectField1_16_18_16(
           IMessages messages,
           int occurrenceNumber,
           IFieldEdit institutionNumber,
           IFieldEdit patientService,
           List<IFieldEdit> projectField1,
           List<IFieldEdit> projectField18,
           List<IFieldEdit> projectField19,
           List<IFieldEdit> projectField20,
           List<IFieldEdit> projectNumbers)
        {
            // Occurrence numbers are 1-based and list indexes are 0-based: occurrenceNumber 2
            // reads element [1] of every list.
            if (occurrenceNumber > 0) CheckNS_ProjectField1_16_18_16(
               messages,
               institutionNumber,
               patientService,
               projectField1[occurrenceNumber - 1],
               projectField18[occurrenceNumber - 1],
               projectField19[occurrenceNumber - 1],
               projectField20[occurrenceNumber - 1],
               projectNumbers[occurrenceNumber - 1]);
            else if (occurrenceNumber == 0)
            {
                // projectField1 drives the loop, and each field's own OccurrenceNumber picks the
                // matching entries from the other lists, so those lists must line up with it.
                foreach (var field in projectField1)
                {
                    // The loop stops at the first occurrence that raises the error. Each
                    // occurrence checked before it has already added a not-applicable key, so the
                    // same key can be added several times in one pass.
                    if (CheckNS_ProjectField1_16_18_16(
                        messages,
                        institutionNumber,
                        patientService,
                        field,
                        projectField18[field.OccurrenceNumber - 1],
                        projectField19[field.OccurrenceNumber - 1],
                        projectField20[field.OccurrenceNumber - 1],
                        projectNumbers[field.OccurrenceNumber - 1]
                        ))
                        break;
                }
            }
        }

        /// <summary>
        /// Error "NS16 18 16": for institution "2…" and project "303", field 1 is filled, fields
        /// 18, 19 and 20 are all empty, and the patient service begins with "64" or "65".
        /// </summary>
        private bool CheckNS_ProjectField1_16_18_16(IMessages messages,
           IFieldEdit institutionNumber,
           IFieldEdit patientService,
           IFieldEdit projectField1,
           IFieldEdit projectField18,
           IFieldEdit projectField19,
           IFieldEdit projectField20,
           IFieldEdit projectNumber)
        {
            if (institutionNumber.Left(1) == "2" && projectNumber.ValidateValue == "303")
            {
                // These checks use Length, so a value of one or more spaces counts as filled.
                // Blank-looking padding in fields 18 to 20 keeps the error from being raised.
                if (projectField1.ValidateValue.Length != 0)
                {
                    if (projectField18.ValidateValue.Length == 0)
                    {
                        if (projectField19.ValidateValue.Length == 0)
                        {
                            if (projectField20.ValidateValue.Length == 0)
                            {
                                // Only the first two characters are compared. For example, "6402"
                                // and "65" match, while "6" and "66" do not.
                                if (cCommonMethods.Left(patientService.ValidateValue, 2) == "64" || cCommonMethods.Left(patientService.ValidateValue, 2) == "65")
                                {
                                    messages.Create("NS16 18 16",
                                                  institutionNumber,
                                                  patientService,
                                                  projectField1,
                                                  projectField18,
                                                  projectField19,
                                                  projectField20,
                                                  projectNumber);
                                    return true;
                                }
                            }
                        }
                    }
                }
            }
            // A not-applicable key is recorded whenever any of the nested conditions fails, not
            // only when the institution or project gate fails.
            messages.AddNotApplicableMessageKey("NS16 18 16");
            return false;
        }

        #endregion

        #region NS16_21_06

        /// <summary>
        /// Same dispatch as the other occurrence rules in this file: above zero checks one 1-based
        /// occurrence, zero walks every entry of projectField21 and stops at the first error, and
        /// negative does nothing.
        /// </summary>
        public override void NS_ProjectField21_16_21_06(
           IMessages messages,
           int occurrenceNumber,
           IFieldEdit institutionNumber,
           List<IFieldEdit> projectField21,
           List<IFieldEdit> projectField22,
           List<IFieldEdit> projectField23,
           List<IFieldEdit> projectField24,
           List<IFieldEdit> projectNumbers)
        {
            if (occurrenceNumber > 0)
                CheckNS_ProjectField21_16_21_06(
                   messages,
                   institutionNumber,
                   projectField21[occurrenceNumber - 1],
                   projectField22[occurrenceNumber - 1],
                   projectField23[occurrenceNumber - 1],
                   projectField24[occurrenceNumber - 1],
                   projectNumbers[occurrenceNumber - 1]);
            else if (occurrenceNumber == 0)
            {
                // projectField21 supplies the occurrence numbers used to index fields 22 to 24 and
                // the project numbers.
                foreach (var field in projectField21)
                {
                    if (CheckNS_ProjectField21_16_21_06(
                        messages,
                        institutionNumber,
                        field,
                        projectField22[field.OccurrenceNumber - 1],
                        projectField23[field.OccurrenceNumber - 1],
                        projectField24[field.OccurrenceNumber - 1],
                        projectNumbers[field.OccurrenceNumber - 1]
                        ))
                        break;
                }
            }

        }

        /// <summary>
        /// The rule raises an error only if at least one of fields 21 to 24 holds a non-blank value;
        /// the further tests of fields 22 to 24 (first character not a digit or value not a single
        /// space) then always pass. Institution "2…" and project "303" are required first.
        /// </summary>
        private bool CheckNS_ProjectField21_16_21_06(IMessages messages,
           IFieldEdit institutionNumber,
           IFieldEdit projectField21,
           IFieldEdit projectField22,
           IFieldEdit projectField23,
           IFieldEdit projectField24,
           IFieldEdit projectNumber)
        {
            if (institutionNumber.Left(1) == "2" && projectNumber.ValidateValue == "303")
            {
                // IsNullOrWhiteSpace treats null, empty and all-space values alike, unlike the
                // Length tests in the other rules. For example, four fields all holding "  " fail
                // this test, and the rule then records not applicable.
                if (!string.IsNullOrWhiteSpace(projectField21.ValidateValue) || !string.IsNullOrWhiteSpace(projectField22.ValidateValue) || !string.IsNullOrWhiteSpace(projectField23.ValidateValue) || !string.IsNullOrWhiteSpace(projectField24.ValidateValue))
                {
                    // Fields 22 to 24 are tested one after another. The error is raised only if
                    // each of the three passes, and the test is the same as in the NS16 18 06
                    // rule.
                    if (!cCommonMethods.IsNumber(projectField22.Left(1)) || projectField22.ValidateValue != " ")
                    {
                        if (!cCommonMethods.IsNumber(projectField23.Left(1)) || projectField23.ValidateValue != " ")
                        {
                            if (!cCommonMethods.IsNumber(projectField24.Left(1)) || projectField24.ValidateValue != " ")
                            {
                                messages.Create("NS16 21 06",
                                              institutionNumber,
                                              projectField21,
                                              projectField22,
                                              projectField23,
                                              projectField24,
                                              projectNumber);
                                return true;
                            }
                        }
                    }
                }
            }
            // Every failing gate reaches this line, so a false return always comes with a
            // not-applicable key.
            messages.AddNotApplicableMessageKey("NS16 21 06");
            return false;
        }

        #endregion

        #region NS16_21_16

        /// <summary>
        /// Dispatcher for "NS16 21 16". It follows the same occurrence rules as the others, but
        /// here projectField2 drives the loop when occurrenceNumber is zero.
        /// </summary>
        public override void NS_ProjectField21_16_21_16(IMessages messages,
           int occurrenceNumber,
           IFieldEdit institutionNumber,
           IFieldEdit patientService,
           List<IFieldEdit> projectField2,
           List<IFieldEdit> projectField21,
           List<IFieldEdit> projectField22,
           List<IFieldEdit> projectField23,
           List<IFieldEdit> projectField24,
           List<IFieldEdit> projectNumbers)
        {
            if (occurrenceNumber > 0)
                CheckNS_ProjectField21_16_21_16(messages,
                   institutionNumber,
                   patientService,
                   projectField2[occurrenceNumber - 1],
                   projectField21[occurrenceNumber - 1],
                   projectField22[occurrenceNumber - 1],
                   projectField23[occurrenceNumber - 1],
                   projectField24[occurrenceNumber - 1],
                   projectNumbers[occurrenceNumber - 1]);
            else if (occurrenceNumber == 0)
            {
                // projectField2's OccurrenceNumber indexes fields 21 to 24 and the project
                // numbers, so those lists must be at least as long as the highest occurrence in
                // projectField2.
                foreach (var field in projectField2)
                {
                    if (CheckNS_ProjectField21_16_21_16(messages,
                        institutionNumber,
                        patientService,
                        field,
                        projectField21[field.OccurrenceNumber - 1],
                        projectField22[field.OccurrenceNumber - 1],
                        projectField23[field.OccurrenceNumber - 1],
                        projectField24[field.OccurrenceNumber - 1],
                        projectNumbers[field.OccurrenceNumber - 1]
                        ))
                        break;
                }
            }
        }

        /// <summary>
        /// Error "NS16 21 16": for institution "2…" and project "303", field 2 is filled, fields 21
        /// to 24 are all empty strings, and the patient service begins with "64" or "65".
        /// </summary>
        private bool CheckNS_ProjectField21_16_21_16(IMessages messages,
           IFieldEdit institutionNumber,
           IFieldEdit patientService,
           IFieldEdit projectField2,
           IFieldEdit projectField21,
           IFieldEdit projectField22,
           IFieldEdit projectField23,
           IFieldEdit projectField24,
           IFieldEdit projectNumber)
        {
            if (institutionNumber.Left(1) == "2" && projectNumber.ValidateValue == "303")
            {
                if (projectField2.ValidateValue.Length != 0)
                {
                    // Empty means Length 0. A single space in any of fields 21 to 24 stops the
                    // error.
                    if (projectField21.ValidateValue.Length == 0)
                    {
                        if (projectField22.ValidateValue.Length == 0)
                        {
                            if (projectField23.ValidateValue.Length == 0)
                            {
                                if (projectField24.ValidateValue.Length == 0)
                                {
                                    // Same prefix test on the patient service as rule NS16 18 16:
                                    // "6401" matches and "6" does not.
                                    if (cCommonMethods.Left(patientService.ValidateValue, 2) == "64" || cCommonMethods.Left(patientService.ValidateValue, 2) == "65")
                                    {
                                        messages.Create("NS16 21 16",
                                                      institutionNumber,
                                                      patientService,
                                                      projectField2,
                                                      projectField21,
                                                      projectField22,
                                                      projectField23,
                                                      projectField24,
                                                      projectNumber);
                                        return true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            messages.AddNotApplicableMessageKey("NS16 21 16");
            return false;
        }

        #endregion

        #region NS16_21_16_B

        /// <summary>
        /// Unlike the other dispatchers, the patient services arrive as a whole list and are not
        /// indexed by occurrence. Each project occurrence is therefore checked against every
        /// patient service on the abstract.
        /// </summary>
        public override void NS_ProjectField21_16_21_16_B(IMessages messages,
           int occurrenceNumber,
           IFieldEdit institutionNumber,
           List<IFieldEdit> patientServices,
           List<IFieldEdit> projectField21,
           List<IFieldEdit> projectField22,
           List<IFieldEdit> projectField23,
           List<IFieldEdit> projectField24,
           List<IFieldEdit> projectNumbers)
        {
            if (occurrenceNumber > 0)
                CheckNS_ProjectField21_16_21_16_B(messages,
                   institutionNumber,
                   patientServices,
                   projectField21[occurrenceNumber - 1],
                   projectField22[occurrenceNumber - 1],
                   projectField23[occurrenceNumber - 1],
                   projectField24[occurrenceNumber - 1],
                   projectNumbers[occurrenceNumber - 1]);
            else if (occurrenceNumber == 0)
            {
                foreach (var field in projectField21)
                {
                    if (CheckNS_ProjectField21_16_21_16_B(messages,
                        institutionNumber,
                        patientServices,
                        field,
                        projectField22[field.OccurrenceNumber - 1],
                        projectField23[field.OccurrenceNumber - 1],
                        projectField24[field.OccurrenceNumber - 1],
                        projectNumbers[field.OccurrenceNumber - 1]
                        ))
                        break;
                }
            }
        }

        /// <summary>
        /// Error "NS16 21 16B": for institution "2…" with project "306" or "308", when any patient
        /// service equals "64" or "65" and fields 21 to 24 of this occurrence are all empty.
        /// </summary>
        private bool CheckNS_ProjectField21_16_21_16_B(IMessages messages,
           IFieldEdit institutionNumber,
           List<IFieldEdit> patientServices,
           IFieldEdit projectField21,
           IFieldEdit projectField22,
           IFieldEdit projectField23,
           IFieldEdit projectField24,
           IFieldEdit projectNumber)
        {
            // Collects the fields for the message in a fixed order: institution, project number,
            // the matched patient service, then fields 21 to 24. The list is dropped if no error
            // is raised.
            var errors = new List<IFieldEdit>();
            var patientServiceFound = false;
            // This rule uses projects "306" and "308", not "303" as in the neighbouring rules.
            if (institutionNumber.Left(1) == "2" &&
               (projectNumber.ValidateValue == "306" || projectNumber.ValidateValue == "308"))
            {
                errors.Add(institutionNumber);
                errors.Add(projectNumber);
                // The match is on the whole value, not a two-character prefix. "64" matches but
                // "6401" does not. Only the first matching service is added before the break.
                foreach (IFieldEdit field in patientServices)
                {
                    if (field.ValidateValue == "64" || field.ValidateValue == "65")
                    {
                        errors.Add(field);
                        patientServiceFound = true;
                        break;
                    }
                }
            }
            // patientServiceFound can only become true inside the gate above, so it also means the
            // institution and project tests passed.
            if (patientServiceFound)
            {
                if (projectField21.ValidateValue.Length == 0)
                {
                    if (projectField22.ValidateValue.Length == 0)
                    {
                        if (projectField23.ValidateValue.Length == 0)
                        {
                            if (projectField24.ValidateValue.Length == 0)
                            {
                                errors.Add(projectField21);
                                errors.Add(projectField22);
                                errors.Add(projectField23);
                                errors.Add(projectField24);
                                // Create receives the collected array, so the message always lists
                                // seven fields: three from the gate and search, and four from the
                                // project occurrence.
                                messages.Create("NS16 21 16B", errors.ToArray());
                                return true;
                            }
                        }
                    }
                }
                // Two separate exits record the same key: this one when a service matched but some
                // field 21 to 24 is filled, and the one below when the gate or the service search
                // failed.
                messages.AddNotApplicableMessageKey("NS16 21 16B");
                return false;
            }
            messages.AddNotApplicableMessageKey("NS16 21 16B");
            return false;
        }

        #endregion

        #region NS16_99_08

        /// <summary>
        /// Dispatcher for "NS16 99 08". It needs only the project numbers list, which also drives
        /// the loop when occurrenceNumber is zero.
        /// </summary>
        public override void NS_ProjectNumber_16_99_08(IMessages messages,
           int occurrenceNumber,
           IFieldEdit institutionNumber,
           List<IFieldEdit> projectNumbers)
        {
            if (occurrenceNumber > 0)
                CheckNS_ProjectNumber_16_99_08(messages,
                   institutionNumber,
                   projectNumbers[occurrenceNumber - 1]);
            else if (occurrenceNumber == 0)
            {
                foreach (var field in projectNumbers)
                {
                    if (CheckNS_ProjectNumber_16_99_08(messages,
                        institutionNumber,
                        field))
                        break;
                }
            }

        }

        /// <summary>
        /// Error "NS16 99 08": an institution starting with "2" that is not in the listed set uses
        /// project "303", "306" or "308". The check returns true only when the message is created.
        /// </summary>
        private bool CheckNS_ProjectNumber_16_99_08(IMessages messages,
           IFieldEdit institutionNumber,
           IFieldEdit projectNumber)
        {
            if (institutionNumber.Left(1) == "2")
            {
                // The set is rebuilt on every call. Institutions in it are exempt from this rule
                // whatever their project number.
                var Inst_list = new HashSet<string>()
                    {
                        "20011", "20014", "20018", "20043", "20056", "20067", "20073", "20077",
                        "20085", "20086", "20087", "22071", "24076", "22086"
                    };
                // Membership is tested on the full institution value. For example, "20011" with
                // "303" records not applicable, while "20012" with "303" raises the error.
                if (!Inst_list.Contains(institutionNumber.ValidateValue))
                {

                    if (projectNumber.ValidateValue == "303" || projectNumber.ValidateValue == "306" || projectNumber.ValidateValue == "308")
                    {
                        messages.Create("NS16 99 08",
                                      institutionNumber,
                                      projectNumber);
                        return true;
                    }
                }
            }
            messages.AddNotApplicableMessageKey("NS16 99 08");
            return false;
        }

        #endregion

        #region NS18_07_05

        /// <summary>
        /// This rule has no occurrences. The reproductive care level arrives as a plain string and
        /// is compared exactly.
        /// </summary>
        public override void NS_DeliveryTime_18_07_05(IMessages messages,
           IFieldEdit institutionNumber,
           string reproductiveCareLevel,
           IFieldEdit deliveryTime)
        {
            // The error fires when the care level is exactly "3" and IsTimeUnknown reports the
            // delivery time as not unknown, so a known time is what gets flagged here.
            if (institutionNumber.Left(1) == "2" &&
               reproductiveCareLevel == "3" &&
               !cCommonMethods.IsTimeUnknown(deliveryTime.ValidateValue))
            {
                messages.Create("NS18 07 05",
                              institutionNumber,
                              deliveryTime);
            }
            else
                messages.AddNotApplicableMessageKey("NS18 07 05");
        }

        #endregion

        #region NS18_01_05_B

        /// <summary>
        /// Error "NS18 01 05B" for institution "2…" at care level "4" when the previous term
        /// deliveries value is not numeric or lies outside 0 to 20 without being 99.
        /// </summary>
        public override void NS_PreviousTermDeliveries_18_01_05_B(IMessages messages,
           IFieldEdit institutionNumber,
           string reproductiveCareLevel,
           IFieldEdit previousTermDeliveries)
        {
            if (institutionNumber.Left(1) == "2")
            {
                // The value is parsed before the care-level test, but its result is used only
                // inside the level "4" branch.
                var ptd = cCommonMethods.ParseInteger(previousTermDeliveries.ValidateValue);
                if (reproductiveCareLevel == "4")
                {
                    // && binds tighter than ||, so this reads: not numeric, or (outside 0–20 and
                    // not 99). For example, "21" raises the error, while "20", "0" and "99" do
                    // not.
                    if (!cCommonMethods.IsNumber(previousTermDeliveries.ValidateValue) ||
                       (ptd < 0 || ptd > 20) && ptd != 99)
                    {
                        messages.Create("NS18 01 05B",
                                      institutionNumber,
                                      previousTermDeliveries);
                        // The early return keeps the not-applicable key from also being added
                        // after the message.
                        return;
                    }
                }
            }
            messages.AddNotApplicableMessageKey("NS18 01 05B");
        }

        #endregion

        #region NS18_02_05_B

        /// <summary>
        /// Same structure and range test as rule NS18 01 05B, applied to previous pre-term
        /// deliveries under key "NS18 02 05B".
        /// </summary>
        public override void NS_PreviousPreTermDeliveries_18_02_05_B(IMessages messages,
           IFieldEdit institutionNumber,
           string reproductiveCareLevel,
           IFieldEdit previousPreTermDeliveries)
        {
            if (institutionNumber.Left(1) == "2")
            {
                var ptd = cCommonMethods.ParseInteger(previousPreTermDeliveries.ValidateValue);
                if (reproductiveCareLevel == "4")
                {
                    // Not numeric, or outside 0–20 and not 99. For example, "25" raises the error
                    // and "99" passes.
                    if (!cCommonMethods.IsNumber(previousPreTermDeliveries.ValidateValue) ||
                       (ptd < 0 || ptd > 20) && ptd != 99)
                    {
                        messages.Create("NS18 02 05B",
                                      institutionNumber,
                                      previousPreTermDeliveries);
                        return;
                    }
                }
            }
            messages.AddNotApplicableMessageKey("NS18 02 05B");
        }

        #endregion

        #region NS18_03_05_B

        /// <summary>
        /// Same structure and range test as rule NS18 01 05B, applied to previous spontaneous
        /// abortions under key "NS18 03 05B".
        /// </summary>
        public override void NS_PreviousSpontaneousAbortions_18_03_05_B(IMessages messages,
           IFieldEdit institutionNumber,
           string reproductiveCareLevel,
           IFieldEdit previousSpontaneousAbortions)
        {
            if (institutionNumber.Left(1) == "2")
            {
                var ptd = cCommonMethods.ParseInteger(previousSpontaneousAbortions.ValidateValue);
                if (reproductiveCareLevel == "4")
                {
                    if (!cCommonMethods.IsNumber(previousSpontaneousAbortions.ValidateValue) ||
                       (ptd < 0 || ptd > 20) && ptd != 99)
                    {
                        messages.Create("NS18 03 05B",
                                      institutionNumber,
                                      previousSpontaneousAbortions);
                        return;
                    }
                }
            }
            messages.AddNotApplicableMessageKey("NS18 03 05B");
        }

        #endregion

        #region NS18_04_05_B

        /// <summary>
        /// Same structure and range test as rule NS18 01 05B, applied to previous therapeutic
        /// abortions under key "NS18 04 05B". The parameter name is used as it stands.
        /// </summary>
        public override void NS_PreviousTherapeuticAbortions_18_04_05_B(IMessages messages,
           IFieldEdit institutionNumber,
           string reproductiveCareLevel,
           IFieldEdit previosuTherapeuticAbortions)
        {
            if (institutionNumber.Left(1) == "2")
            {
                var ptd = cCommonMethods.ParseInteger(previosuTherapeuticAbortions.ValidateValue);
                if (reproductiveCareLevel == "4")
                {
                    if (!cCommonMethods.IsNumber(previosuTherapeuticAbortions.ValidateValue) ||
                       (ptd < 0 || ptd > 20) && ptd != 99)
                    {
                        messages.Create("NS18 04 05B",
                                      institutionNumber,
                                      previosuTherapeuticAbortions);
                        return;
                    }
                }
            }
            messages.AddNotApplicableMessageKey("NS18 04 05B");
        }

        #endregion

        #region NS18_06_05

        /// <summary>
        /// Error "NS18 06 05" for institution "2…" at care level "4" when the gestational age lies
        /// outside 1 to 45 and is not 99.
        /// </summary>
        public override void NS_GestationalAge_18_06_05(IMessages messages,
           IFieldEdit institutionNumber,
           string reproductiveCareLevel,
           IFieldEdit gestationalAge)
        {
            if (institutionNumber.Left(1) == "2")
            {
                var ga = cCommonMethods.ParseInteger(gestationalAge.ValidateValue);
                if (reproductiveCareLevel == "4")
                {
                    // Unlike the NS18 0x 05B rules, there is no IsNumber test, so the value is
                    // judged only by its parsed integer. For example, "0" and "46" raise the
                    // error, while "1", "45" and "99" do not.
                    if ((ga < 1 || ga > 45) && ga != 99)
                    {
                        messages.Create("NS18 06 05",
                                      institutionNumber,
                                      gestationalAge);
                        return;
                    }
                }
            }
            messages.AddNotApplicableMessageKey("NS18 06 05");
        }

        #endregion

        #region NB01_10_16

        /// <summary>
        /// Error "NB01 10 16" for institution numbers starting with "3" when the register number is
        /// empty and neither the entry code nor the admit category excludes the record.
        /// </summary>
        public override void NB_RegisterNumber_01_10_16(IMessages messages,
           IFieldEdit institutionNumber,
           IFieldEdit registerNumber,
           IFieldEdit entryCode,
           IFieldEdit admitCategory)
        {
            // ToUpper makes the exclusions case-insensitive, so "s" and "S" both skip the rule.
            // Only an empty register number counts as missing; a value of spaces passes.
            if (institutionNumber.Left(1) == "3" &&
               entryCode.ValidateValue.ToUpper() != "S" &&
               admitCategory.ValidateValue.ToUpper() != "R" &&
               registerNumber.ValidateValue.Length == 0)
            {
                messages.Create("NB01 10 16",
                              institutionNumber,
                              registerNumber,
                              entryCode,
                              admitCategory);
            }
            else
                messages.AddNotApplicableMessageKey("NB01 10 16");
        }

        #endregion

        #region NB03_03_16

        /// <summary>
        /// Error "NB03 03 16" when an institution starting with "3" has an empty residence code.
        /// Any value of length one or more, including a space, avoids it.
        /// </summary>
        public override void NB_ResidenceCode_03_03_16(IMessages messages,
           IFieldEdit institutionNumber,
           IFieldEdit residenceCode)
        {
            if (institutionNumber.Left(1) == "3" &&
               residenceCode.ValidateValue.Length == 0)
            {
                messages.Create("NB03 03 16",
                              institutionNumber,
                              residenceCode);
            }
            else
                messages.AddNotApplicableMessageKey("NB03 03 16");
        }

        #endregion

        #region NB03_11_05

        /// <summary>
        /// Error "NB03 11 05" for institutions starting with "3" whose SubString(1, 1) slice is
        /// "2", when all nine ancillary fields 11 to 19 are empty. A single filled field prevents
        /// the error.
        /// </summary>
        public override void NB_Ancillary_03_11_05(IMessages messages,
           IFieldEdit institutionNumber,
           IFieldEdit ancillary11,
           IFieldEdit ancillary12,
           IFieldEdit ancillary13,
           IFieldEdit ancillary14,
           IFieldEdit ancillary15,
           IFieldEdit ancillary16,
           IFieldEdit ancillary17,
           IFieldEdit ancillary18,
           IFieldEdit ancillary19)
        {
            // The conditions short-circuit left to right, so the ancillary fields are inspected
            // only after both institution tests pass.
            if (institutionNumber.Left(1) == "3" &&
               institutionNumber.SubString(1, 1) == "2" &&
               ancillary11.ValidateValue.Length == 0 &&
               ancillary12.ValidateValue.Length == 0 &&
               ancillary13.ValidateValue.Length == 0 &&
               ancillary14.ValidateValue.Length == 0 &&
               ancillary15.ValidateValue.Length == 0 &&
               ancillary16.ValidateValue.Length == 0 &&
               ancillary17.ValidateValue.Length == 0 &&
               ancillary18.ValidateValue.Length == 0 &&
               ancillary19.ValidateValue.Length == 0)
            {
                messages.Create("NB03 11 05",
                              institutionNumber,
                              ancillary11,
                              ancillary12,
                              ancillary13,
                              ancillary14,
                              ancillary15,
                              ancillary16,
                              ancillary17,
                              ancillary18,
                              ancillary19);
            }
            else
                messages.AddNotApplicableMessageKey("NB03 11 05");
        }

        #endregion

        #region NB03_11_05B

        /// <summary>
        /// Error "NB03 11 05B" for institutions starting with "3" whose SubString(1, 1) slice is
        /// not "2", when all nine ancillary fields 11 to 19 are filled. This uses the opposite
        /// slice test from NB03 11 05.
        /// </summary>
        public override void NB_Ancillary_03_11_05B(IMessages messages,
           IFieldEdit institutionNumber,
           IFieldEdit ancillary11,
           IFieldEdit ancillary12,
           IFieldEdit ancillary13,
           IFieldEdit ancillary14,
           IFieldEdit ancillary15,
           IFieldEdit ancillary16,
           IFieldEdit ancillary17,
           IFieldEdit ancillary18,
           IFieldEdit ancillary19)
        {
            // Every one of the nine fields must have a non-zero length. One empty field among them
            // means the rule is reported as not applicable.
            if (institutionNumber.Left(1) == "3" &&
               institutionNumber.SubString(1, 1) != "2" &&
               ancillary11.ValidateValue.Length != 0 &&
               ancillary12.ValidateValue.Length != 0 &&
               ancillary13.ValidateValue.Length != 0 &&
               ancillary14.ValidateValue.Length != 0 &&
               ancillary15.ValidateValue.Length != 0 &&
               ancillary16.ValidateValue.Length != 0 &&
               ancillary17.ValidateValue.Length != 0 &&
               ancillary18.ValidateValue.Length != 0 &&
               ancillary19.ValidateValue.Length != 0)
            {
                messages.Create("NB03 11 05B",
                              institutionNumber,
                              ancillary11,
                              ancillary12,
                              ancillary13,
                              ancillary14,
                              ancillary15,
                              ancillary16,
                              ancillary17,
                              ancillary18,
                              ancillary19);
            }
            else
                messages.AddNotApplicableMessageKey("NB03 11 05B");
        }

        #endregion

        #region NB03_20_08

        /// <summary>
        /// Error "NB03 20 08" for institutions starting with "3" when all eight ancillary fields 20
        /// to 27 are non-empty. There is no test on the second part of the institution number.
        /// </summary>
        public override void NB_Ancillary_03_20_08(IMessages messages,
           IFieldEdit institutionNumber,
           IFieldEdit ancillary20,
           IFieldEdit ancillary21,
           IFieldEdit ancillary22,
           IFieldEdit ancillary23,
           IFieldEdit ancillary24,
           IFieldEdit ancillary25,
           IFieldEdit ancillary26,
           IFieldEdit ancillary27)
        {
            if (institutionNumber.Left(1) == "3" &&
               ancillary20.ValidateValue.Length != 0 &&
               ancillary21.ValidateValue.Length != 0 &&
               ancillary22.ValidateValue.Length != 0 &&
               ancillary23.ValidateValue.Length != 0 &&
               ancillary24.ValidateValue.Length != 0 &&
               ancillary25.ValidateValue.Length != 0 &&
               ancillary26.ValidateValue.Length != 0 &&
               ancillary27.ValidateValue.Length != 0)
            {
                messages.Create("NB03 20 08",
                              institutionNumber,
                              ancillary20,
                              ancillary21,
                              ancillary22,
                              ancillary23,
                              ancillary24,
                              ancillary25,
                              ancillary26,
                              ancillary27);
            }
            else
                messages.AddNotApplicableMessageKey("NB03 20 08");
        }

        #endregion

        #region NB07_01_08

        /// <summary>
        /// Error "NB07 01 08" for institutions starting with "3" whose type is not "1" when the
        /// main patient service begins with "99".
        /// </summary>
        public override void NB_MainPatientService_07_01_08(IMessages messages,
           IFieldEdit institutionNumber,
           string institutionType,
           IFieldEdit patientService)
        {
            if (institutionNumber.Left(1) == "3")
            {
                // The institution type is compared as an exact string. Only the first two
                // characters of the patient service are checked, so "9901" matches and "9" does
                // not.
                if (institutionType != "1" && cCommonMethods.Left(patientService.ValidateValue, 2) == "99")
                {
                    messages.Create("NB07 01 08",
                                  institutionNumber,
                                  patientService);
                }
                else
                    messages.AddNotApplicableMessageKey("NB07 01 08");
            }
            else
                messages.AddNotApplicableMessageKey("NB07 01 08");
        }

        #endregion

        #region NB11_06_54

        /// <summary>
        /// Dispatcher for "NB11 06 54": above zero checks one 1-based occurrence, zero walks every
        /// occurrence until the first error, and negative does nothing.
        /// </summary>
        public override void NB_InterventionProviderNumber_11_06_54(IMessages messages,
           int occurrenceNumber,
           IFieldEdit institutionNumber,
           List<IFieldEdit> episodeStartDates,
           List<IFieldEdit> interventionAttributeStatuses,
           List<IFieldEdit> interventionOOHIndicators,
           List<IFieldEdit> interventionPreAdmitFlags,
           List<IFieldEdit> interventionCodes,
           List<IFieldEdit> interventionProviderNumbers,
           List<IFieldEdit> interventionProviderServices)
        {
            if (occurrenceNumber > 0)
                CheckNB_InterventionProviderNumber_11_06_54(messages,
                   institutionNumber,
                   episodeStartDates[occurrenceNumber - 1],
                   interventionAttributeStatuses[occurrenceNumber - 1],
                   interventionOOHIndicators[occurrenceNumber - 1],
                   interventionPreAdmitFlags[occurrenceNumber - 1],
                   interventionCodes[occurrenceNumber - 1],
                   interventionProviderNumbers[occurrenceNumber - 1],
                   interventionProviderServices[occurrenceNumber - 1]);
            else if (occurrenceNumber == 0)
            {
                // episodeStartDates drives the loop, and its OccurrenceNumber indexes the six
                // other parallel intervention lists, which must line up with it.
                foreach (var field in episodeStartDates)
                {
                    if (CheckNB_InterventionProviderNumber_11_06_54(
                        messages,
                        institutionNumber,
                        field,
                        interventionAttributeStatuses[field.OccurrenceNumber - 1],
                        interventionOOHIndicators[field.OccurrenceNumber - 1],
                        interventionPreAdmitFlags[field.OccurrenceNumber - 1],
                        interventionCodes[field.OccurrenceNumber - 1],
                        interventionProviderNumbers[field.OccurrenceNumber - 1],
                        interventionProviderServices[field.OccurrenceNumber - 1]
                        ))
                        break;
                }
            }
        }

        /// <summary>
        /// Error "NB11 06 54": a qualifying intervention occurrence at an institution starting with
        /// "3" lacks a provider number or a provider service. The check returns true only when it
        /// creates the message.
        /// </summary>
        private bool CheckNB_InterventionProviderNumber_11_06_54(IMessages messages,
           IFieldEdit institutionNumber,
           IFieldEdit episodeStartDate,
           IFieldEdit interventionAttributeStatus,
           IFieldEdit interventionOOHIndicator,
           IFieldEdit interventionPreAdmitFlag,
           IFieldEdit interventionCode,
           IFieldEdit interventionProviderNumber,
           IFieldEdit interventionProviderService)
        {
            // An occurrence qualifies only with a filled start date and an attribute status not
            // starting with "A". The out-of-hospital and pre-admit flags must not be "Y" in either
            // case, and the code must not be "CANCELLED" in any letter case.
            if (institutionNumber.Left(1) == "3" &&
               episodeStartDate.ValidateValue.Length > 0 &&
               interventionAttributeStatus.Left(1) != "A" &&
               interventionOOHIndicator.ValidateValue.ToUpper() != "Y" &&
               interventionPreAdmitFlag.ValidateValue.ToUpper() != "Y" &&
               interventionCode.ValidateValue.ToUpper() != "CANCELLED")
            {
                // Either missing value is enough. For example, a provider number with an empty
                // provider service still raises the error.
                if (interventionProviderNumber.ValidateValue.Length == 0 ||
                   interventionProviderService.ValidateValue.Length == 0)
                {
                    messages.Create("NB11 06 54",
                                  institutionNumber,
                                  episodeStartDate,
                                  interventionAttributeStatus,
                                  interventionOOHIndicator,
                                  interventionPreAdmitFlag,
                                  interventionCode,
                                  interventionProviderNumber,
                                  interventionProviderService);
                    return true;
                }
            }
            // Reached when the occurrence does not qualify or both provider fields are filled. In
            // loop mode this adds one key per occurrence checked.
            messages.AddNotApplicableMessageKey("NB11 06 54");
            return false;
        }

        #endregion
    }
}
