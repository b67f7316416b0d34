/*
 * Runs edit checks on one record's reproductive-care, MIS account and project fields. Each check
 * ends in one of two ways: it calls messages.Create with its message key and the fields involved,
 * or it calls AddNotApplicableMessageKey with that key. The reproductive-care edits compare single
 * fields against the module level, the province code and the care level. The project edits work on
 * parallel lists of occurrences, and each uses two methods: a public wrapper and a private check
 * that returns true once it has raised its message. In each wrapper, a positive occurrenceNumber
 * checks only the entry at occurrenceNumber - 1. Zero walks every project number and stops at the
 * first failure, and a negative value records nothing at all.
 */
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Performs edits on the client's Data Item Set (DIS)
    /// </summary>
    ///
    public partial class NACRS_EditMethods2013 : NACRS_EditMethodsBase
    {
        /// <summary>
        /// Required-field edit 7001 raises its message only when all of these hold: the module
        /// level is not ED1, ED2 or CLT; the upper-cased province code is one of the eight listed;
        /// the reproductive care level is exactly "1"; and previous pre-term deliveries is empty.
        /// Any other combination falls through to the not-applicable key, so a lowercase "on"
        /// counts as a listed province while a care level of "01" does not.
        /// </summary>
        public override void PreviousPreTermDeliveries_7001(IMessages messages, string ambulatoryModuleLevel,
            string reproductiveCareLevel, IFieldEdit previousPreTermDeliveries, IFieldEdit reportingProvince)
        {
            if (ambulatoryModuleLevel != "ED1" && ambulatoryModuleLevel != "ED2" && ambulatoryModuleLevel != "CLT")
            {
                if (reportingProvince.ValidateValue.ToUpper() == "NL" ||
                    reportingProvince.ValidateValue.ToUpper() == "NS" ||
                    reportingProvince.ValidateValue.ToUpper() == "NB" ||
                    reportingProvince.ValidateValue.ToUpper() == "ON" ||
                    reportingProvince.ValidateValue.ToUpper() == "MB" ||
                    reportingProvince.ValidateValue.ToUpper() == "SK" ||
                    reportingProvince.ValidateValue.ToUpper() == "YT" ||
                    reportingProvince.ValidateValue.ToUpper() == "NU")
                {
                    if (reproductiveCareLevel == "1" && previousPreTermDeliveries.ValidateValue.Length == 0)
                    {
                        // The early return keeps the two outcomes exclusive, so a record that
                        // raises 7001 does not also have 7001 marked not applicable.
                        messages.Create("7001", previousPreTermDeliveries, reportingProvince);
                        return;
                    }
                }
            }
            messages.AddNotApplicableMessageKey("7001");
        }

        /// <summary>
        /// Range edit 7002 covers any module level except ED1 and ED2, so CLT is checked here,
        /// unlike in 7001. An empty value is not applicable; presence is 7001's job. A value of 0
        /// to 20, or exactly 99, passes.
        /// </summary>
        public override void PreviousPreTermDeliveries_7002(IMessages messages, string ambulatoryModuleLevel,
            IFieldEdit previousPreTermDeliveries)
        {
            if (ambulatoryModuleLevel != "ED1" && ambulatoryModuleLevel != "ED2" &&
                previousPreTermDeliveries.ValidateValue.Length > 0)
            {
                int previousPreTermDeliveriesValue = cCommonMethods.ParseInteger(previousPreTermDeliveries.ValidateValue);
                // && binds tighter than ||, so this reads value < 0 || (value > 20 && value !=
                // 99). For example, "-1" raises, "25" raises (25 > 20 and not 99), "99" passes,
                // and "20" passes.
                if (previousPreTermDeliveriesValue < 0 ||
                    previousPreTermDeliveriesValue > 20 && previousPreTermDeliveriesValue != 99)
                {
                    messages.Create("7002", previousPreTermDeliveries);
                    return;
                }
            }
            messages.AddNotApplicableMessageKey("7002");
        }

        /// <summary>
        /// Required-field edit 7101 applies the same module-level, province and care-level gate as
        /// 7001, but to previous spontaneous abortions. The province field is passed to Create with
        /// the checked field.
        /// </summary>
        public override void PreviousSpontaneousAbortions_7101(IMessages messages, string ambulatoryModuleLevel,
            string reproductiveCareLevel, IFieldEdit previousSpontaneousAbortions, IFieldEdit reportingProvince)
        {
            if (ambulatoryModuleLevel != "ED1" && ambulatoryModuleLevel != "ED2" && ambulatoryModuleLevel != "CLT")
            {
                if (reportingProvince.ValidateValue.ToUpper() == "NL" ||
                    reportingProvince.ValidateValue.ToUpper() == "NS" ||
                    reportingProvince.ValidateValue.ToUpper() == "NB" ||
                    reportingProvince.ValidateValue.ToUpper() == "ON" ||
                    reportingProvince.ValidateValue.ToUpper() == "MB" ||
                    reportingProvince.ValidateValue.ToUpper() == "SK" ||
                    reportingProvince.ValidateValue.ToUpper() == "YT" ||
                    reportingProvince.ValidateValue.ToUpper() == "NU")
                {
                    if (reproductiveCareLevel == "1" && previousSpontaneousAbortions.ValidateValue.Length == 0)
                    {
                        messages.Create("7101", previousSpontaneousAbortions, reportingProvince);
                        return;
                    }
                }
            }
            messages.AddNotApplicableMessageKey("7101");
        }

        /// <summary>
        /// Range edit 7102 uses the same rule as 7002: a non-empty value must be 0 to 20, or the
        /// special value 99. ED1 and ED2 are not applicable.
        /// </summary>
        public override void PreviousSpontaneousAbortions_7102(IMessages messages, string ambulatoryModuleLevel,
            IFieldEdit previousSpontaneousAbortions)
        {
            if (ambulatoryModuleLevel != "ED1" && ambulatoryModuleLevel != "ED2" &&
                previousSpontaneousAbortions.ValidateValue.Length > 0)
            {
                int previousSpontaneousAbortionsValue =
                    cCommonMethods.ParseInteger(previousSpontaneousAbortions.ValidateValue);
                // With && taking precedence, "21" raises, while "0" and "99" pass.
                if (previousSpontaneousAbortionsValue < 0 ||
                    previousSpontaneousAbortionsValue > 20 && previousSpontaneousAbortionsValue != 99)
                {
                    messages.Create("7102", previousSpontaneousAbortions);
                    return;
                }
            }
            messages.AddNotApplicableMessageKey("7102");
        }

        /// <summary>
        /// Required-field edit 7201 excludes only ED1 and ED2, not CLT. So, unlike 7001, 7101, 7301
        /// and 7401, a CLT record in a listed province with care level "1" can raise this when
        /// previous therapeutic abortions is empty.
        /// </summary>
        public override void PreviousTherapeuticAbortions_7201(IMessages messages, string ambulatoryModuleLevel,
            string reproductiveCareLevel, IFieldEdit previousTherapeuticAbortions, IFieldEdit reportingProvince)
        {
            if (ambulatoryModuleLevel != "ED1" && ambulatoryModuleLevel != "ED2")
            {
                if (reportingProvince.ValidateValue.ToUpper() == "NL" ||
                    reportingProvince.ValidateValue.ToUpper() == "NS" ||
                    reportingProvince.ValidateValue.ToUpper() == "NB" ||
                    reportingProvince.ValidateValue.ToUpper() == "ON" ||
                    reportingProvince.ValidateValue.ToUpper() == "MB" ||
                    reportingProvince.ValidateValue.ToUpper() == "SK" ||
                    reportingProvince.ValidateValue.ToUpper() == "YT" ||
                    reportingProvince.ValidateValue.ToUpper() == "NU")
                {
                    if (reproductiveCareLevel == "1" && previousTherapeuticAbortions.ValidateValue.Length == 0)
                    {
                        messages.Create("7201", previousTherapeuticAbortions, reportingProvince);
                        return;
                    }
                }
            }
            messages.AddNotApplicableMessageKey("7201");
        }

        /// <summary>
        /// Range edit 7202 gives previous therapeutic abortions the same bounds as 7002: 0 to 20,
        /// or 99, checked only when non-empty and the module level is not ED1 or ED2.
        /// </summary>
        public override void PreviousTherapeuticAbortions_7202(IMessages messages, string ambulatoryModuleLevel,
            IFieldEdit previousTherapeuticAbortions)
        {
            if (ambulatoryModuleLevel != "ED1" && ambulatoryModuleLevel != "ED2" &&
                previousTherapeuticAbortions.ValidateValue.Length > 0)
            {
                int previousTherapeuticAbortionsValue = cCommonMethods.ParseInteger(previousTherapeuticAbortions.ValidateValue);
                if (previousTherapeuticAbortionsValue < 0 ||
                    previousTherapeuticAbortionsValue > 20 && previousTherapeuticAbortionsValue != 99)
                {
                    messages.Create("7202", previousTherapeuticAbortions);
                    return;
                }
            }
            messages.AddNotApplicableMessageKey("7202");
        }

        /// <summary>
        /// Required-field edit 7301 raises when gestational age is empty. It uses the same gate as
        /// 7001: the module level is not ED1, ED2 or CLT, the province is listed, and the care
        /// level is "1".
        /// </summary>
        public override void GestationalAge_7301(IMessages messages, string ambulatoryModuleLevel,
            string reproductiveCareLevel, IFieldEdit gestationalAge, IFieldEdit reportingProvince)
        {
            if (ambulatoryModuleLevel != "ED1" && ambulatoryModuleLevel != "ED2" && ambulatoryModuleLevel != "CLT")
            {
                if (reportingProvince.ValidateValue.ToUpper() == "NL" ||
                    reportingProvince.ValidateValue.ToUpper() == "NS" ||
                    reportingProvince.ValidateValue.ToUpper() == "NB" ||
                    reportingProvince.ValidateValue.ToUpper() == "ON" ||
                    reportingProvince.ValidateValue.ToUpper() == "MB" ||
                    reportingProvince.ValidateValue.ToUpper() == "SK" ||
                    reportingProvince.ValidateValue.ToUpper() == "YT" ||
                    reportingProvince.ValidateValue.ToUpper() == "NU")
                {
                    if (reproductiveCareLevel == "1" && gestationalAge.ValidateValue.Length == 0)
                    {
                        messages.Create("7301", gestationalAge, reportingProvince);
                        return;
                    }
                }
            }
            messages.AddNotApplicableMessageKey("7301");
        }

        /// <summary>
        /// Range edit 7302 has a lower bound of 1 rather than 0 and an upper bound of 45, with 99
        /// still accepted. For example, "0" raises (below 1), "46" raises, "40" passes, and "99"
        /// passes.
        /// </summary>
        public override void GestationalAge_7302(IMessages messages, string ambulatoryModuleLevel,
            IFieldEdit gestationalAge)
        {
            if (ambulatoryModuleLevel != "ED1" && ambulatoryModuleLevel != "ED2" && gestationalAge.ValidateValue.Length > 0)
            {
                int gestationalAgeValue = cCommonMethods.ParseInteger(gestationalAge.ValidateValue);
                if (gestationalAgeValue < 1 || gestationalAgeValue > 45 && gestationalAgeValue != 99)
                {
                    messages.Create("7302", gestationalAge);
                    return;
                }
            }
            messages.AddNotApplicableMessageKey("7302");
        }

        /// <summary>
        /// Edit 7401 requires the date of last menses only when gestational age is the special
        /// value "99". It uses the same module-level, province and care-level gate as 7301. All
        /// three of gestational age, date of last menses and province go to Create.
        /// </summary>
        public override void DateLastMenses_7401(IMessages messages, string ambulatoryModuleLevel,
            string reproductiveCareLevel, IFieldEdit dateLastMenses, IFieldEdit gestationalAge,
            IFieldEdit reportingProvince)
        {
            if (ambulatoryModuleLevel != "ED1" && ambulatoryModuleLevel != "ED2" && ambulatoryModuleLevel != "CLT")
            {
                if (reportingProvince.ValidateValue.ToUpper() == "NL" ||
                    reportingProvince.ValidateValue.ToUpper() == "NS" ||
                    reportingProvince.ValidateValue.ToUpper() == "NB" ||
                    reportingProvince.ValidateValue.ToUpper() == "ON" ||
                    reportingProvince.ValidateValue.ToUpper() == "MB" ||
                    reportingProvince.ValidateValue.ToUpper() == "SK" ||
                    reportingProvince.ValidateValue.ToUpper() == "YT" ||
                    reportingProvince.ValidateValue.ToUpper() == "NU")
                {
                    // Gestational age is compared as the exact string "99", so a value written
                    // with a leading zero or spaces does not trigger this edit. An empty
                    // gestational age is left to 7301.
                    if (reproductiveCareLevel == "1" && gestationalAge.ValidateValue == "99" && dateLastMenses.ValidateValue.Length == 0)
                    {
                        messages.Create("7401", gestationalAge, dateLastMenses, reportingProvince);
                        return;
                    }
                }
            }
            messages.AddNotApplicableMessageKey("7401");
        }

        /// <summary>
        /// Format edit 7402 raises when a non-empty date of last menses is rejected by
        /// cCommonMethods.IsDate. An empty value is not applicable here, since presence is handled
        /// by 7401.
        /// </summary>
        public override void DateLastMenses_7402(IMessages messages, string ambulatoryModuleLevel,
            IFieldEdit dateLastMenses)
        {
            if (ambulatoryModuleLevel != "ED1" && ambulatoryModuleLevel != "ED2" && dateLastMenses.ValidateValue.Length > 0 && !cCommonMethods.IsDate(dateLastMenses.ValidateValue))
            {
                messages.Create("7402", dateLastMenses);
                return;
            }
            messages.AddNotApplicableMessageKey("7402");
        }

        /// <summary>
        /// Edit 7403 runs only when both dates pass IsDate, so a malformed date is reported by its
        /// own format edit and is not applicable here. The year count from DateDiffYears, taken
        /// from last menses to registration, must be 0 or 1; a result below 0 or above 1 raises.
        /// </summary>
        public override void DateLastMenses_7403(IMessages messages, string ambulatoryModuleLevel, IFieldEdit dateLastMenses, IFieldEdit registrationDate)
        {
            if (ambulatoryModuleLevel != "ED1" && ambulatoryModuleLevel != "ED2" && cCommonMethods.IsDate(dateLastMenses.ValidateValue) && cCommonMethods.IsDate(registrationDate.ValidateValue))
            {
                int yearsDifference = cCommonMethods.DateDiffYears(dateLastMenses.ValidateValue, registrationDate.ValidateValue);
                if (yearsDifference < 0 || yearsDifference > 1)
                {
                    messages.Create("7403", dateLastMenses, registrationDate);
                    return;
                }
            }
            messages.AddNotApplicableMessageKey("7403");
        }

        /// <summary>
        /// Edit 75a05 raises when the main MIS account code is non-empty and not exactly equal to
        /// the visit MIS account code. An empty visit code against a filled main code raises, while
        /// an empty main code is never checked. The comparison is ordinal and case-sensitive.
        /// </summary>
        public override void MISAccountCode_75a05(IMessages messages, string ambulatoryModuleLevel, IFieldEdit mainMISAccountCode, IFieldEdit visitMISAccountCode)
        {
            if (ambulatoryModuleLevel != "ED1" && ambulatoryModuleLevel != "ED2" &&  mainMISAccountCode.ValidateValue.Length > 0 && mainMISAccountCode.ValidateValue != visitMISAccountCode.ValidateValue)
            {
                messages.Create("75a05", mainMISAccountCode, visitMISAccountCode);
                return;
            }

            messages.AddNotApplicableMessageKey("75a05");
        }

        /// <summary>
        /// Wrapper for duplicate project numbers. Unlike the edits above, this and the other
        /// project wrappers take ambulatoryModuleLevel before messages. A positive occurrenceNumber
        /// must be within the list, because it indexes projectNumbers directly at occurrenceNumber
        /// - 1; the whole list is still passed so the check can compare against every other entry.
        /// </summary>
        public override void ProjectNumber_145a05(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber,
            List<IFieldEdit> projectNumbers)
        {
            if (occurrenceNumber > 0)
            {
                CheckProjectNumber_145a05(messages, ambulatoryModuleLevel, projectNumbers[occurrenceNumber - 1],
                    projectNumbers);
            }
            else if (occurrenceNumber == 0)
            {
                // In whole-record mode, each occurrence that is not a duplicate records 145a05 as
                // not applicable, and the loop returns on the first duplicate. At most one 145a05
                // message is raised per call, even if several pairs repeat.
                foreach (var projectNumber in projectNumbers)
                {
                    if (CheckProjectNumber_145a05(messages, ambulatoryModuleLevel, projectNumber, projectNumbers))
                        return;
                }
            }
        }

        /// <summary>
        /// A non-empty project number is compared with every entry in the list. The entry that
        /// shares its OccurrenceNumber, normally itself, is skipped, so a value never matches
        /// itself. Equality is exact string equality, so "150" and "0150" are not duplicates. For
        /// example, if occurrences 1 and 3 both hold "150", checking occurrence 1 reaches
        /// occurrence 3 and raises with both fields. An empty project number is never treated as a
        /// duplicate.
        /// </summary>
        private bool CheckProjectNumber_145a05(IMessages messages, string ambulatoryModuleLevel,
            IFieldEdit projectNumber, List<IFieldEdit> projectNumbers)
        {
            if (projectNumber.ValidateValue.Length > 0)
            {
                foreach (var innerProjectNumber in projectNumbers)
                {
                    if (innerProjectNumber.OccurrenceNumber != projectNumber.OccurrenceNumber &&
                        innerProjectNumber.ValidateValue == projectNumber.ValidateValue)
                    {
                        // Create receives the checked entry first and the matching entry second,
                        // so both positions are reported.
                        messages.Create("145a05", projectNumber, innerProjectNumber);
                        return true;
                    }
                }
            }

            messages.AddNotApplicableMessageKey("145a05");
            return false;
        }

        /// <summary>
        /// Wrapper for the rule that a project number needs at least one filled project field. The
        /// 24 field lists run parallel to projectNumbers. In single mode they are indexed by
        /// occurrenceNumber - 1. In whole-record mode each is indexed by that project number's own
        /// OccurrenceNumber - 1, so every field list must be long enough to cover each
        /// OccurrenceNumber present.
        /// </summary>
        public override void ProjectNumber_145a06(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber,
            List<IFieldEdit> projectNumbers, List<IFieldEdit> projectFields1, List<IFieldEdit> projectFields2,
            List<IFieldEdit> projectFields3, List<IFieldEdit> projectFields4, List<IFieldEdit> projectFields5,
            List<IFieldEdit> projectFields6, List<IFieldEdit> projectFields7, List<IFieldEdit> projectFields8,
            List<IFieldEdit> projectFields9, List<IFieldEdit> projectFields10, List<IFieldEdit> projectFields11,
            List<IFieldEdit> projectFields12, List<IFieldEdit> projectFields13, List<IFieldEdit> projectFields14,
            List<IFieldEdit> projectFields15, List<IFieldEdit> projectFields16, List<IFieldEdit> projectFields17,
            List<IFieldEdit> projectFields18, List<IFieldEdit> projectFields19, List<IFieldEdit> projectFields20,
            List<IFieldEdit> projectFields21, List<IFieldEdit> projectFields22, List<IFieldEdit> projectFields23,
            List<IFieldEdit> projectFields24)
        {
            if (occurrenceNumber > 0)
            {
                CheckProjectNumber_145a06(messages, ambulatoryModuleLevel, projectNumbers[occurrenceNumber - 1],
                    projectFields1[occurrenceNumber - 1], projectFields2[occurrenceNumber - 1],
                    projectFields3[occurrenceNumber - 1], projectFields4[occurrenceNumber - 1],
                    projectFields5[occurrenceNumber - 1], projectFields6[occurrenceNumber - 1],
                    projectFields7[occurrenceNumber - 1], projectFields8[occurrenceNumber - 1],
                    projectFields9[occurrenceNumber - 1], projectFields10[occurrenceNumber - 1],
                    projectFields11[occurrenceNumber - 1], projectFields12[occurrenceNumber - 1],
                    projectFields13[occurrenceNumber - 1], projectFields14[occurrenceNumber - 1],
                    projectFields15[occurrenceNumber - 1], projectFields16[occurrenceNumber - 1],
                    projectFields17[occurrenceNumber - 1], projectFields18[occurrenceNumber - 1],
                    projectFields19[occurrenceNumber - 1], projectFields20[occurrenceNumber - 1],
                    projectFields21[occurrenceNumber - 1], projectFields22[occurrenceNumber - 1],
                    projectFields23[occurrenceNumber - 1], projectFields24[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                // Occurrences that have no project number, or that have at least one filled field,
                // each record 145a06 as not applicable; the loop stops at the first occurrence
                // that raises.
                foreach (var projectNumber in projectNumbers)
                {
                    if (CheckProjectNumber_145a06(messages, ambulatoryModuleLevel, projectNumber,
                            projectFields1[projectNumber.OccurrenceNumber - 1],
                            projectFields2[projectNumber.OccurrenceNumber - 1],
                            projectFields3[projectNumber.OccurrenceNumber - 1],
                            projectFields4[projectNumber.OccurrenceNumber - 1],
                            projectFields5[projectNumber.OccurrenceNumber - 1],
                            projectFields6[projectNumber.OccurrenceNumber - 1],
                            projectFields7[projectNumber.OccurrenceNumber - 1],
                            projectFields8[projectNumber.OccurrenceNumber - 1],
                            projectFields9[projectNumber.OccurrenceNumber - 1],
                            projectFields10[projectNumber.OccurrenceNumber - 1],
                            projectFields11[projectNumber.OccurrenceNumber - 1],
                            projectFields12[projectNumber.OccurrenceNumber - 1],
                            projectFields13[projectNumber.OccurrenceNumber - 1],
                            projectFields14[projectNumber.OccurrenceNumber - 1],
                            projectFields15[projectNumber.OccurrenceNumber - 1],
                            projectFields16[projectNumber.OccurrenceNumber - 1],
                            projectFields17[projectNumber.OccurrenceNumber - 1],
                            projectFields18[projectNumber.OccurrenceNumber - 1],
                            projectFields19[projectNumber.OccurrenceNumber - 1],
                            projectFields20[projectNumber.OccurrenceNumber - 1],
                            projectFields21[projectNumber.OccurrenceNumber - 1],
                            projectFields22[projectNumber.OccurrenceNumber - 1],
                            projectFields23[projectNumber.OccurrenceNumber - 1],
                            projectFields24[projectNumber.OccurrenceNumber - 1]))
                        return;
                }
            }
        }

        /// <summary>
        /// Raises only when the project number is non-empty and all 24 fields are empty; a single
        /// filled field among the 24 is enough to pass. All 25 fields are passed to Create, so the
        /// message can point at every empty field of that occurrence.
        /// </summary>
        private bool CheckProjectNumber_145a06(IMessages messages, string ambulatoryModuleLevel,
            IFieldEdit projectNumber, IFieldEdit projectField1, IFieldEdit projectField2, IFieldEdit projectField3,
            IFieldEdit projectField4, IFieldEdit projectField5, IFieldEdit projectField6, IFieldEdit projectField7,
            IFieldEdit projectField8, IFieldEdit projectField9, IFieldEdit projectField10, IFieldEdit projectField11,
            IFieldEdit projectField12, IFieldEdit projectField13, IFieldEdit projectField14, IFieldEdit projectField15,
            IFieldEdit projectField16, IFieldEdit projectField17, IFieldEdit projectField18, IFieldEdit projectField19,
            IFieldEdit projectField20, IFieldEdit projectField21, IFieldEdit projectField22, IFieldEdit projectField23,
            IFieldEdit projectField24)
        {
            if (projectNumber.ValidateValue.Length > 0 && projectField1.ValidateValue.Length == 0 &&
                projectField2.ValidateValue.Length == 0 && projectField3.ValidateValue.Length == 0 &&
                projectField4.ValidateValue.Length == 0 && projectField5.ValidateValue.Length == 0 &&
                projectField6.ValidateValue.Length == 0 && projectField7.ValidateValue.Length == 0 &&
                projectField8.ValidateValue.Length == 0 && projectField9.ValidateValue.Length == 0 &&
                projectField10.ValidateValue.Length == 0 && projectField11.ValidateValue.Length == 0 &&
                projectField12.ValidateValue.Length == 0 && projectField13.ValidateValue.Length == 0 &&
                projectField14.ValidateValue.Length == 0 && projectField15.ValidateValue.Length == 0 &&
                projectField16.ValidateValue.Length == 0 && projectField17.ValidateValue.Length == 0 &&
                projectField18.ValidateValue.Length == 0 && projectField19.ValidateValue.Length == 0 &&
                projectField20.ValidateValue.Length == 0 && projectField21.ValidateValue.Length == 0 &&
                projectField22.ValidateValue.Length == 0 && projectField23.ValidateValue.Length == 0 &&
                projectField24.ValidateValue.Length == 0)

            {
                messages.Create("145a06", projectNumber, projectField1, projectField2, projectField3, projectField4,
                    projectField5, projectField6, projectField7, projectField8, projectField9, projectField10,
                    projectField11, projectField12, projectField13, projectField14, projectField15, projectField16,
                    projectField17, projectField18, projectField19, projectField20, projectField21, projectField22,
                    projectField23, projectField24);
                return true;
            }

            messages.AddNotApplicableMessageKey("145a06");
            return false;
        }

        /// <summary>
        /// Wrapper for the project-number value edit. It checks one occurrence when
        /// occurrenceNumber is positive, or every occurrence until the first failure when it is
        /// zero.
        /// </summary>
        public override void ProjectNumber_145a07(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber,
            List<IFieldEdit> projectNumbers)
        {
            if (occurrenceNumber > 0)
            {
                CheckProjectNumber_145a07(messages, ambulatoryModuleLevel, projectNumbers[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach(var projectNumber in projectNumbers)
                {
                    if (CheckProjectNumber_145a07(messages, ambulatoryModuleLevel, projectNumber))
                        return;
                }
            }
        }

        /// <summary>
        /// The project number is parsed as an integer. The relational pattern raises for any value
        /// from 1 to 499 except 50, 100, 150, 270, 280 and 340. Values of 0 or less, values of 500
        /// or more, and those six pass. For example, "270" passes, "271" raises, and "500" passes.
        /// An empty project number is not applicable.
        /// </summary>
        private bool CheckProjectNumber_145a07(IMessages messages, string ambulatoryModuleLevel,
            IFieldEdit projectNumber)
        {
            if (projectNumber.ValidateValue.Length > 0)
            {
                int projectNumberValue = cCommonMethods.ParseInteger(projectNumber.ValidateValue);
                if (projectNumberValue is >= 1 and <= 499 && projectNumberValue != 50 &&
                    projectNumberValue != 100
                    && projectNumberValue != 150 && projectNumberValue != 270 && projectNumberValue != 280 &&
                    projectNumberValue != 340)
                {
                    messages.Create("145a07", projectNumber);
                    return true;
                }
            }

            messages.AddNotApplicableMessageKey("145a07");
            return false;
        }

        /// <summary>
        /// Wrapper for the rule that project field 2 is required for project 150. It pairs each
        /// project number with the project field 2 at the same occurrence position.
        /// </summary>
        public override void ProjectField2_80a01(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber,
            List<IFieldEdit> projectNumbers, List<IFieldEdit> projectFields2)
        {
            if (occurrenceNumber > 0)
            {
                CheckProjectField2_80a01(messages, ambulatoryModuleLevel, projectNumbers[occurrenceNumber - 1],
                    projectFields2[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (var projectNumber in projectNumbers)
                {
                    if (CheckProjectField2_80a01(messages, ambulatoryModuleLevel, projectNumber,
                            projectFields2[projectNumber.OccurrenceNumber - 1]))
                        return;
                }
            }
        }

        /// <summary>
        /// Raises when the module level is not ED1 or ED2, the project number is exactly the string
        /// "150", and project field 2 is empty. Any other project number makes this edit not
        /// applicable.
        /// </summary>
        private bool CheckProjectField2_80a01(IMessages messages, string ambulatoryModuleLevel,
            IFieldEdit projectNumber, IFieldEdit projectField2)
        {
            if (ambulatoryModuleLevel != "ED1" && ambulatoryModuleLevel != "ED2" && projectNumber.ValidateValue == "150"
                && projectField2.ValidateValue.Length == 0)
            {
                messages.Create("80a01", projectNumber, projectField2);
                return true;
            }

            messages.AddNotApplicableMessageKey("80a01");
            return false;
        }

        public override void ProjectField2_80a02(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber,
            List<IFieldEdit> projectNumbers, List<IFieldEdit> projectFields2)
        {
            if (occurrenceNumber > 0)
            {
                CheckProjectField2_80a02(messages, ambulatoryModuleLevel, projectNumbers[occurrenceNumber - 1],
                    projectFields2[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (var projectNumber in projectNumbers)
                {
                    if (CheckProjectField2_80a02(messages, ambulatoryModuleLevel, projectNumber,
                            projectFields2[projectNumber.OccurrenceNumber - 1]))
                        return;
                }
            }
        }

        /// <summary>
        /// For project 150 outside ED1 and ED2, a non-empty project field 2 must be "M" in either
        /// case, or a single digit from 1 to 9. For example, "m" passes through ToUpper, while "0"
        /// and "10" raise. Empty values are left to 80a01. The set is built again on every call.
        /// </summary>
        private bool CheckProjectField2_80a02(IMessages messages, string ambulatoryModuleLevel,
            IFieldEdit projectNumber, IFieldEdit projectField2)
        {
            HashSet<string> validValues = new HashSet<string> { "1", "2", "3", "4", "5", "6", "7", "8", "9" };

            if (ambulatoryModuleLevel != "ED1" && ambulatoryModuleLevel != "ED2" && projectNumber.ValidateValue == "150"
                && projectField2.ValidateValue.Length > 0 && projectField2.ValidateValue.ToUpper() != "M" &&
                !validValues.Contains(projectField2.ValidateValue))
            {
                messages.Create("80a02", projectNumber, projectField2);
                return true;
            }

            messages.AddNotApplicableMessageKey("80a02");
            return false;
        }

        /// <summary>
        /// Wrapper for the rule that project field 1 must not be filled without a project number.
        /// It pairs entries by occurrence in the same way as the other project wrappers.
        /// </summary>
        public override void ProjectField1_146a05(string ambulatoryModuleLevel, IMessages messages,
            int occurrenceNumber,
            List<IFieldEdit> projectNumbers, List<IFieldEdit> projectFields1)
        {
            if (occurrenceNumber > 0)
            {
                CheckProjectField1_146a05(messages, ambulatoryModuleLevel, projectNumbers[occurrenceNumber - 1],
                    projectFields1[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (var projectNumber in projectNumbers)
                {
                    if (CheckProjectField1_146a05(messages, ambulatoryModuleLevel, projectNumber,
                            projectFields1[projectNumber.OccurrenceNumber - 1]))
                        return;
                }
            }
        }

        /// <summary>
        /// Raises when project field 1 has a value but the project number at the same occurrence is
        /// empty. This edit has no module-level exclusion, so it applies to ED1 and ED2 records
        /// too.
        /// </summary>
        private bool CheckProjectField1_146a05(IMessages messages, string ambulatoryModuleLevel,
            IFieldEdit projectNumber, IFieldEdit projectField1)
        {
            if (projectNumber.ValidateValue.Length == 0 && projectField1.ValidateValue.Length > 0)
            {
                messages.Create("146a05", projectNumber, projectField1);
                return true;
            }

            messages.AddNotApplicableMessageKey("146a05");
            return false;
        }

        /// <summary>
        /// Wrapper for the project 150 intervention lookup. Only projectNumbers and projectFields2
        /// are indexed by occurrence; the whole interventionCodes list is passed on, because
        /// project field 2 chooses an entry from it.
        /// </summary>
        public override void ProjectField2_80a06(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber,
            List<IFieldEdit> projectNumbers, List<IFieldEdit> projectFields2, List<IFieldEdit> interventionCodes)
        {
            if (occurrenceNumber > 0)
            {
                CheckProjectField2_80a06(messages, ambulatoryModuleLevel, projectNumbers[occurrenceNumber - 1],
                    projectFields2[occurrenceNumber - 1], interventionCodes);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (var projectNumber in projectNumbers)
                {
                    if (CheckProjectField2_80a06(messages, ambulatoryModuleLevel, projectNumber,
                            projectFields2[projectNumber.OccurrenceNumber-1], interventionCodes))
                        return;
                }
            }
        }

        /// <summary>
        /// For project 150 outside ED1 and ED2, project field 2 is read as a zero-based position in
        /// interventionCodes, and the edit raises if no non-empty intervention code sits there. For
        /// example, field 2 of "5" with three intervention entries finds nothing at index 5 and
        /// raises. "M" with a first entry holding a code resolves to index 0 and passes.
        /// </summary>
        private bool CheckProjectField2_80a06(IMessages messages, string ambulatoryModuleLevel, IFieldEdit projectNumber,
            IFieldEdit projectField2, List<IFieldEdit> interventionCodes)
        {
            if (ambulatoryModuleLevel != "ED1" && ambulatoryModuleLevel != "ED2" && projectNumber.ValidateValue == "150")
            {
                // Starting empty means any lookup that fails to find a code counts as a missing
                // intervention in the check below.
                string interventionCode = "";
                int interventionOccurrenceNumber = cCommonMethods.ParseInteger(projectField2.ValidateValue);
                // Only uppercase "M" maps to position 0 here; any other text keeps the value from
                // ParseInteger.
                if (projectField2.ValidateValue == "M")
                    interventionOccurrenceNumber = 0;

                // A position past the end of the list, or a null entry, leaves interventionCode
                // empty, so the error is raised instead of an index exception. The bounds check
                // covers both ends of the list.
                if (interventionOccurrenceNumber >= 0 && interventionCodes.Count > interventionOccurrenceNumber &&
                    interventionCodes[interventionOccurrenceNumber] != null)
                    interventionCode = interventionCodes[interventionOccurrenceNumber].ValidateValue;

                // An empty result covers three cases alike: a position outside the list, a null
                // entry, and an entry whose own value is empty.
                if (interventionCode.Length == 0)
                {
                    messages.Create("80a06", projectNumber, projectField2);
                    return true;
                }
            }

            messages.AddNotApplicableMessageKey("80a06");
            return false;
        }

        /// <summary>
        /// Wrapper for the rule that project field 1 must be blank for project 150. It checks one
        /// occurrence, or every occurrence until the first failure.
        /// </summary>
        public override void ProjectField1_146a07(string ambulatoryModuleLevel, IMessages messages,
            int occurrenceNumber,
            List<IFieldEdit> projectNumbers, List<IFieldEdit> projectFields1)
        {
            if (occurrenceNumber > 0)
            {
                CheckProjectField1_146a07(messages, ambulatoryModuleLevel, projectNumbers[occurrenceNumber - 1],
                    projectFields1[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (var projectNumber in projectNumbers)
                {
                    if (CheckProjectField1_146a07(messages, ambulatoryModuleLevel, projectNumber,
                            projectFields1[projectNumber.OccurrenceNumber - 1]))
                        return;
                }
            }
        }

        /// <summary>
        /// Raises when the module level is not ED1 or ED2, the project number is exactly "150", and
        /// project field 1 has any value. With project 150, only project field 2 is checked
        /// elsewhere (80a01, 80a02, 80a06).
        /// </summary>
        private bool CheckProjectField1_146a07(IMessages messages, string ambulatoryModuleLevel,
            IFieldEdit projectNumber, IFieldEdit projectField1)
        {
            if (ambulatoryModuleLevel != "ED1" && ambulatoryModuleLevel != "ED2" && projectNumber.ValidateValue == "150" && projectField1.ValidateValue.Length > 0)
            {
                 messages.Create("146a07", projectNumber, projectField1);
                 return true;
            }

            messages.AddNotApplicableMessageKey("146a07");
            return false;
        }
    }
}
