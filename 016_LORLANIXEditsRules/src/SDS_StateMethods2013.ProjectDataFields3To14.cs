/*
 * Computes the per-occurrence state (status, enabled flag and whether to clear the value) of
 * project data fields 2 to 14, with each field paired with the project number in the same
 * occurrence. Each public SDS_ProjectDataFieldN override checks either one occurrence, when
 * occurrenceNumber is positive, or every project number when it is zero, and adds each result to
 * stateResults. The private CheckSDS_ProjectDataFieldN helpers start from the shared
 * CheckProjectDataField result for the field and its project number. They then rework it by
 * project value: "065" forces a disabled result or a cleared field, and "150", "019" or "100" turn
 * a reported status into CIHIWarn or, for some fields, CIHIError. Several rules also read sibling
 * fields of the same occurrence (1, 7, 11, 12 and, for field 14, a larger group) or the
 * institution number and type, which are shared by all occurrences.
 */
using System;
using System.Collections.Generic;


using LORLANIX.Utility;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;


namespace LORLANIX.EditsRules
{
    public partial class SDS_StateMethods2013 : SDS_StateMethodsBase
    {

        /// <summary>
        /// Builds the state of project data field 2 for one occurrence. The field's own value is
        /// only looked at inside CheckProjectDataField; this method only replaces or adjusts the
        /// result that check returns, based on the project number beside it.
        /// </summary>
        private IStateResult CheckSDS_ProjectDataField2(int occurrenceNumber, IFieldEdit projectNumber, IFieldEdit projectDataField2)
        {


            // Project value "065" returns before the base check runs: a new result with code
            // FK21705 is built, disabled and marked CIHIError, so none of the rules below can
            // re-enable the field for that project.
            if (projectNumber.ValidateValue == "065")
                return new cStateResult("FK21705", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.CIHIError, false);  // typically cascades behind 'edss065'

            // The base check gets the project number as an int through SystemValueAsInt, while the
            // tests here compare the string ValidateValue. "065" and "150" are therefore matched
            // as exact text, so a value of "65" would not match "065".
            IStateResult psr = this.CheckProjectDataField(projectDataField2, occurrenceNumber, projectNumber.SystemValueAsInt);
            // A result whose status is None is handed back untouched; only results that already
            // carry a status are reworked below.
            if (psr.FieldStatus == eFieldStatus.None) return psr;

            // For project values "150" and "019", any status the base check reported is replaced
            // by CIHIWarn and the field is enabled. For example, project "019" with a CIHIError
            // from the base check ends as an enabled CIHIWarn, while project "100" keeps the base
            // result unchanged.
            if (projectNumber.ValidateValue == "150" || projectNumber.ValidateValue == "019")
            {
                psr.FieldStatus = eFieldStatus.CIHIWarn;
                psr.FieldEnabled = eFieldEnabled.Enable;
            }

            return psr;

        }


        // ##################################################################

        public override void SDS_ProjectDataField3(IStateResults stateResults, [OccurrenceNumber(0)] int occurrenceNumber,
            [Occurrences(25)] List<IFieldEdit> projectNumbers,
            [Occurrences(25)] List<IFieldEdit> projectDataField3s)
        {
            // Positive occurrence numbers are 1-based, so occurrence 3 reads index 2 of both
            // lists. Zero selects every project number, and a negative value includes no result at
            // all.
            if (occurrenceNumber > 0) // Check Occurrences
                stateResults.Include(CheckSDS_ProjectDataField3(occurrenceNumber, projectNumbers[occurrenceNumber - 1], projectDataField3s[occurrenceNumber - 1]));
            else if (occurrenceNumber == 0)
                foreach (IFieldEdit project in projectNumbers)
                {
                    // Each project's own OccurrenceNumber, not its position in the loop, picks the
                    // matching field 3 entry. The lists therefore have to agree on that numbering,
                    // or the index lands on the wrong entry or outside the list.
                    stateResults.Include(CheckSDS_ProjectDataField3(project.OccurrenceNumber, project, projectDataField3s[project.OccurrenceNumber - 1]));
                }
        }


        /// <summary>
        /// Applies the same rules as the field 2 check; only the code returned for project "065"
        /// differs (FK21706).
        /// </summary>
        private IStateResult CheckSDS_ProjectDataField3(int occurrenceNumber, IFieldEdit projectNumber, IFieldEdit projectDataField3)
        {
            if (projectNumber.ValidateValue == "065")
                return new cStateResult("FK21706", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.CIHIError, false);  // typically cascades behind 'edss065'

            IStateResult psr = this.CheckProjectDataField(projectDataField3, occurrenceNumber, projectNumber.SystemValueAsInt);
            if (psr.FieldStatus == eFieldStatus.None) return psr;

            if (projectNumber.ValidateValue == "150" || projectNumber.ValidateValue == "019")
            {
                psr.FieldStatus = eFieldStatus.CIHIWarn;
                psr.FieldEnabled = eFieldEnabled.Enable;
            }

            return psr;
        }

        // ##################################################################

        public override void SDS_ProjectDataField4(IStateResults stateResults, [OccurrenceNumber(0)] int occurrenceNumber,
            [Occurrences(25)] List<IFieldEdit> projectNumbers,
            [Occurrences(25)] List<IFieldEdit> projectDataField4s)
        {
            // Dispatches the same way as field 3: one occurrence by 1-based index, or all project
            // numbers when occurrenceNumber is zero.
            if (occurrenceNumber > 0) // Check Occurrences
                stateResults.Include(CheckSDS_ProjectDataField4(occurrenceNumber, projectNumbers[occurrenceNumber - 1], projectDataField4s[occurrenceNumber - 1]));
            else if (occurrenceNumber == 0)
                foreach (IFieldEdit projectNumber in projectNumbers)
                {
                    // Results are included in the order of the projectNumbers list, one per
                    // project number.
                    stateResults.Include(CheckSDS_ProjectDataField4(projectNumber.OccurrenceNumber, projectNumber, projectDataField4s[projectNumber.OccurrenceNumber - 1]));
                }
        }

        /// <summary>
        /// Applies the same rules as fields 2 and 3, with FK21707 as the code for project "065".
        /// </summary>
        private IStateResult CheckSDS_ProjectDataField4(int occurrenceNumber, IFieldEdit projectNumber,
            IFieldEdit projectDataField4)
        {

            if (projectNumber.ValidateValue == "065")
                return new cStateResult("FK21707", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.CIHIError, false);  // typically cascades behind 'edss065'

            IStateResult psr = this.CheckProjectDataField(projectDataField4, occurrenceNumber, projectNumber.SystemValueAsInt);
            if (psr.FieldStatus == eFieldStatus.None) return psr;

            if (projectNumber.ValidateValue == "150" || projectNumber.ValidateValue == "019")
            {
                psr.FieldStatus = eFieldStatus.CIHIWarn;
                psr.FieldEnabled = eFieldEnabled.Enable;
            }

            return psr;

        }


        // ##################################################################

        public override void SDS_ProjectDataField5(IStateResults stateResults, [OccurrenceNumber(0)] int occurrenceNumber,
            [Occurrences(25)] List<IFieldEdit> projectNumbers,
            [Occurrences(25)] List<IFieldEdit> projectDataField5s)
        {
            // A positive occurrenceNumber checks only that occurrence, and zero walks every
            // project number.
            if (occurrenceNumber > 0) // Check Occurrences
                stateResults.Include(CheckSDS_ProjectDataField5(occurrenceNumber, projectNumbers[occurrenceNumber - 1], projectDataField5s[occurrenceNumber - 1]));
            else if (occurrenceNumber == 0)
                foreach (IFieldEdit project in projectNumbers)
                {
                    stateResults.Include(CheckSDS_ProjectDataField5(project.OccurrenceNumber, project, projectDataField5s[project.OccurrenceNumber - 1]));
                }
        }


        /// <summary>
        /// Keeps the "065" early return (code FK21708), but only project "150" softens a reported
        /// status here. A project "019" keeps whatever the base check returned.
        /// </summary>
        private IStateResult CheckSDS_ProjectDataField5(int occurrenceNumber, IFieldEdit projectNumber, IFieldEdit projectDataField5)
        {

            if (projectNumber.ValidateValue == "065")
                return new cStateResult("FK21708", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.CIHIError, false);  // typically cascades behind 'edss065'

            IStateResult psr = CheckProjectDataField(projectDataField5, occurrenceNumber, projectNumber.SystemValueAsInt);
            if (psr.FieldStatus == eFieldStatus.None) return psr;

            // With project "150" and a status of, say, CIHIError from the base check, the result
            // becomes an enabled CIHIWarn.
            if (projectNumber.ValidateValue == "150")
            {
                psr.FieldStatus = eFieldStatus.CIHIWarn;
                psr.FieldEnabled = eFieldEnabled.Enable;
            }

            return psr;
        }
        // ##################################################################

        public override void SDS_ProjectDataField6(IStateResults stateResults, [OccurrenceNumber(0)] int occurrenceNumber,
            [Occurrences(25)] List<IFieldEdit> projectNumbers,
            [Occurrences(25)] List<IFieldEdit> projectDataField6s)
        {
            // Uses the same single-or-all dispatch as the other fields, indexing field 6 by
            // occurrence number minus one.
            if (occurrenceNumber > 0) // Check Occurrences
                stateResults.Include(CheckSDS_ProjectDataField6(occurrenceNumber, projectNumbers[occurrenceNumber - 1], projectDataField6s[occurrenceNumber - 1]));
            else if (occurrenceNumber == 0)
                foreach (IFieldEdit project in projectNumbers)
                {
                    stateResults.Include(CheckSDS_ProjectDataField6(project.OccurrenceNumber, project, projectDataField6s[project.OccurrenceNumber - 1]));
                }
        }


        /// <summary>
        /// Follows the field 5 pattern: FK21709 for project "065", and only "150" turns a reported
        /// status into CIHIWarn.
        /// </summary>
        private IStateResult CheckSDS_ProjectDataField6(int occurrenceNumber, IFieldEdit projectNumber, IFieldEdit projectDataField6)
        {

            if (projectNumber.ValidateValue == "065")
                return new cStateResult("FK21709", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.CIHIError, false);  // typically cascades behind 'edss065'

            IStateResult psr = CheckProjectDataField(projectDataField6, occurrenceNumber, projectNumber.SystemValueAsInt);
            // A None status ends the check here, so the "150" rule below never adds a warning to a
            // field the base check raised nothing about.
            if (psr.FieldStatus == eFieldStatus.None) return psr;


            if (projectNumber.ValidateValue == "150")
            {
                psr.FieldStatus = eFieldStatus.CIHIWarn;
                psr.FieldEnabled = eFieldEnabled.Enable;
            }

            return psr;
        }
        // ##################################################################

        public override void SDS_ProjectDataField7(IStateResults stateResults, [OccurrenceNumber(0)] int occurrenceNumber,
            string instutionType, IFieldEdit institutionNumber,
            [Occurrences(25)] List<IFieldEdit> projectNumbers,
            [Occurrences(25)] List<IFieldEdit> projectDataField7s,
            [Occurrences(25)] List<IFieldEdit> projectDataField1s)
        {
            // The institution type and number are single values shared by all occurrences and are
            // passed unchanged to every check. Fields 7 and 1 are taken from the same index as the
            // project number.
            if (occurrenceNumber > 0) // Check Occurrences
                stateResults.Include(CheckSDS_ProjectDataField7(occurrenceNumber, instutionType, institutionNumber,
                    projectNumbers[occurrenceNumber - 1], projectDataField7s[occurrenceNumber - 1], projectDataField1s[occurrenceNumber - 1]));
            else if (occurrenceNumber == 0)
                foreach (IFieldEdit projectNumber in projectNumbers)
                {
                    stateResults.Include(CheckSDS_ProjectDataField7(projectNumber.OccurrenceNumber, instutionType, institutionNumber,
                        projectNumber, projectDataField7s[projectNumber.OccurrenceNumber - 1],
                        projectDataField1s[projectNumber.OccurrenceNumber - 1]));
                }
        }


        /// <summary>
        /// Has no "065" early return, so for every project value field 7 first goes through the
        /// base check.
        /// </summary>
        private IStateResult CheckSDS_ProjectDataField7(int occurrenceNumber, string instutionType, IFieldEdit institutionNumber,
                                                        IFieldEdit projectNumber, IFieldEdit projectDataField7,
                                                        IFieldEdit projectDataField1)
        {

            IStateResult psr = CheckProjectDataField(projectDataField7, occurrenceNumber, projectNumber.SystemValueAsInt);
            // A None status is returned as is, so the warning rule below only changes results that
            // already carry a status.
            if (psr.FieldStatus == eFieldStatus.None) return psr;


            // Because && binds tighter than ||, this means project "150" on its own, or project
            // "100" together with all three other tests. Those tests are that
            // institutionNumber.Left(1) is "5", instutionType is "1" and field 1 is "N" in either
            // case. Example: project "100", institution Left(1) "5", type "1", field 1 "n" gives
            // CIHIWarn; the same input with field 1 "Y" keeps the base result.
            if (projectNumber.ValidateValue == "150" ||
                projectNumber.ValidateValue == "100" && institutionNumber.Left(1) == "5" && instutionType == "1" && projectDataField1.ValidateValue.ToUpper() == "N")
            {
                psr.FieldStatus = eFieldStatus.CIHIWarn;
                psr.FieldEnabled = eFieldEnabled.Enable;
            }

            return psr;
        }


        // ##################################################################

        public override void SDS_ProjectDataField8(IStateResults stateResults, [OccurrenceNumber(0)] int occurrenceNumber,
        string instutionType, IFieldEdit institutionNumber,
        [Occurrences(25)] List<IFieldEdit> projectNumbers,
        [Occurrences(25)] List<IFieldEdit> projectDataField8s,
        [Occurrences(25)] List<IFieldEdit> projectDataField7s)
        {
            // Pairs field 8 with field 7 of the same occurrence rather than with field 1.
            if (occurrenceNumber > 0) // Check Occurrences
                stateResults.Include(CheckSDS_ProjectDataField8(occurrenceNumber, instutionType, institutionNumber,
                    projectNumbers[occurrenceNumber - 1], projectDataField8s[occurrenceNumber - 1],
                    projectDataField7s[occurrenceNumber - 1]));
            else if (occurrenceNumber == 0)
                foreach (IFieldEdit projectNumber in projectNumbers)
                {
                    stateResults.Include(CheckSDS_ProjectDataField8(projectNumber.OccurrenceNumber, instutionType, institutionNumber,
                        projectNumber, projectDataField8s[projectNumber.OccurrenceNumber - 1],
                        projectDataField7s[projectNumber.OccurrenceNumber - 1]));
                }
        }

        /// <summary>
        /// Unlike fields 2 to 6, project "065" does not replace the result. It only disables the
        /// field and marks it for clearing, and only when field 7 is "N".
        /// </summary>
        private IStateResult CheckSDS_ProjectDataField8(int occurrenceNumber, string instutionType, IFieldEdit institutionNumber,
                                                        IFieldEdit projectNumber, IFieldEdit projectDataField8,
                                                        IFieldEdit projectDataField7)
        {

            IStateResult psr = CheckProjectDataField(projectDataField8, occurrenceNumber, projectNumber.SystemValueAsInt);
            if (psr.FieldStatus == eFieldStatus.None) return psr;

            // ToUpper makes the "N" test case-insensitive. The status from the base check is kept;
            // only the enabled flag and ClearValue change.
            if (projectNumber.ValidateValue == "065" && projectDataField7.ValidateValue.ToUpper() == "N")
            {
                psr.FieldEnabled = eFieldEnabled.Disable;
                psr.ClearValue = true;
            }

            // Uses the same precedence as field 7: project "150" alone, or project "100" with the
            // institution tests and field 7 "Y". Project "065" can never reach this branch, so a
            // field disabled above is not re-enabled here.
            if (projectNumber.ValidateValue == "150" || projectNumber.ValidateValue == "100" &&
                      institutionNumber.Left(1) == "5" && instutionType == "1" && projectDataField7.ValidateValue.ToUpper() == "Y")
            {
                psr.FieldStatus = eFieldStatus.CIHIWarn;
                psr.FieldEnabled = eFieldEnabled.Enable;
            }


            return psr;
        }


        // ##################################################################

        public override void SDS_ProjectDataField9(IStateResults stateResults, [OccurrenceNumber(0)] int occurrenceNumber,
            string instutionType, IFieldEdit institutionNumber,
            [Occurrences(25)] List<IFieldEdit> projectNumbers,
            [Occurrences(25)] List<IFieldEdit> projectDataField9s,
            [Occurrences(25)] List<IFieldEdit> projectDataField7s)
        {
            // Field 9 also reads field 7 of the same occurrence, although its check only uses
            // field 7 for the "065" rule.
            if (occurrenceNumber > 0) // Check Occurrences
                stateResults.Include(CheckSDS_ProjectDataField9(occurrenceNumber, instutionType, institutionNumber,
                    projectNumbers[occurrenceNumber - 1], projectDataField9s[occurrenceNumber - 1],
                    projectDataField7s[occurrenceNumber - 1]));
            else if (occurrenceNumber == 0)
                foreach (IFieldEdit projectNumber in projectNumbers)
                {
                    stateResults.Include(CheckSDS_ProjectDataField9(projectNumber.OccurrenceNumber, instutionType, institutionNumber,
                        projectNumber, projectDataField9s[projectNumber.OccurrenceNumber - 1],
                        projectDataField7s[projectNumber.OccurrenceNumber - 1]));
                }
        }


        /// <summary>
        /// Differs from fields 7 and 8 in that the project "100" institution rule raises the status
        /// to an error instead of a warning.
        /// </summary>
        private IStateResult CheckSDS_ProjectDataField9(int occurrenceNumber, string instutionType, IFieldEdit institutionNumber,
            IFieldEdit projectNumber, IFieldEdit projectDataField9, IFieldEdit projectDataField7)
        {

            IStateResult psr = CheckProjectDataField(projectDataField9, occurrenceNumber, projectNumber.SystemValueAsInt);
            if (psr.FieldStatus == eFieldStatus.None) return psr;

            // As with field 8, project "065" with field 7 "N" disables the field and clears it,
            // keeping the base status.
            if (projectNumber.ValidateValue == "065" && projectDataField7.ValidateValue.ToUpper() == "N")
            {
                psr.FieldEnabled = eFieldEnabled.Disable;
                psr.ClearValue = true;
            }

            // Project "150" takes precedence: it always ends as an enabled CIHIWarn, and the "100"
            // branch is skipped.
            if (projectNumber.ValidateValue == "150")
            {
                psr.FieldStatus = eFieldStatus.CIHIWarn;
                psr.FieldEnabled = eFieldEnabled.Enable;
            }
            else if (projectNumber.ValidateValue == "100" &&
                institutionNumber.Left(1) == "5" && instutionType == "1")
            {
                // Project "100" at an institution whose Left(1) is "5" and whose type is "1" gets
                // CIHIError with the field left enabled; no sibling field value is consulted.
                // Example: base status CIHIWarn, project "100", institution Left(1) "5", type "1"
                // gives CIHIError.
                psr.FieldStatus = eFieldStatus.CIHIError;
                psr.FieldEnabled = eFieldEnabled.Enable;
            }



            return psr;
        }

        // ##################################################################
        public override void SDS_ProjectDataField10(IStateResults stateResults, [OccurrenceNumber(0)] int occurrenceNumber,
            [Occurrences(25)] List<IFieldEdit> projectNumbers,
            [Occurrences(25)] List<IFieldEdit> projectDataField10s,
            [Occurrences(25)] List<IFieldEdit> projectDataField7s)
        {
            // Field 10 is paired with field 7 of the same occurrence, which its check reads for
            // the "065" rule.
            if (occurrenceNumber > 0) // Check Occurrences
                stateResults.Include(CheckSDS_ProjectDataField10(occurrenceNumber,
                 projectNumbers[occurrenceNumber - 1], projectDataField10s[occurrenceNumber - 1], projectDataField7s[occurrenceNumber - 1]));
            else if (occurrenceNumber == 0)
                foreach (IFieldEdit projectNumber in projectNumbers)
                {
                    stateResults.Include(CheckSDS_ProjectDataField10(projectNumber.OccurrenceNumber,
                     projectNumber, projectDataField10s[projectNumber.OccurrenceNumber - 1],
                     projectDataField7s[projectNumber.OccurrenceNumber - 1]));
                }
        }

        /// <summary>
        /// Runs the base check, then disables and clears the field for project "065" with field 7
        /// "N", then applies CIHIWarn for project "150".
        /// </summary>
        private IStateResult CheckSDS_ProjectDataField10(int occurrenceNumber, IFieldEdit projectNumber,
            IFieldEdit projectDataField10, IFieldEdit projectDataField7)
        {
            IStateResult psr = CheckProjectDataField(projectDataField10, occurrenceNumber, projectNumber.SystemValueAsInt);
            if (psr.FieldStatus == eFieldStatus.None) return psr;

            // The clearing rule only fires after the base check has reported a status, because a
            // None status has already returned above.
            if (projectNumber.ValidateValue == "065" && projectDataField7.ValidateValue.ToUpper() == "N")
            {
                psr.FieldEnabled = eFieldEnabled.Disable;
                psr.ClearValue = true;
            }

            // Project "150" and project "065" exclude each other, so this branch never undoes the
            // disable set just above.
            if (projectNumber.ValidateValue == "150")
            {
                psr.FieldStatus = eFieldStatus.CIHIWarn;
                psr.FieldEnabled = eFieldEnabled.Enable;
            }

            return psr;
        }

        // ##################################################################
        public override void SDS_ProjectDataField11(IStateResults stateResults, [OccurrenceNumber(0)] int occurrenceNumber,
            [Occurrences(25)] List<IFieldEdit> projectNumbers,
            [Occurrences(25)] List<IFieldEdit> projectDataField11s,
            [Occurrences(25)] List<IFieldEdit> projectDataField7s)
        {
            // Single-or-all dispatch for field 11, reading field 7 at the same index as the
            // project number.
            if (occurrenceNumber > 0) // Check Occurrences
                stateResults.Include(CheckSDS_ProjectDataField11(occurrenceNumber,
                 projectNumbers[occurrenceNumber - 1], projectDataField11s[occurrenceNumber - 1], projectDataField7s[occurrenceNumber - 1]));
            else if (occurrenceNumber == 0)
                foreach (IFieldEdit projectNumber in projectNumbers)
                {
                    stateResults.Include(CheckSDS_ProjectDataField11(projectNumber.OccurrenceNumber,
                     projectNumber, projectDataField11s[projectNumber.OccurrenceNumber - 1],
                     projectDataField7s[projectNumber.OccurrenceNumber - 1]));
                }
        }

        /// <summary>
        /// Uses the same rule set as field 10, with field 7 again deciding whether a "065" project
        /// clears the field.
        /// </summary>
        private IStateResult CheckSDS_ProjectDataField11(int occurrenceNumber, IFieldEdit projectNumber, 
            IFieldEdit projectDataField11, IFieldEdit projectDataField7)
        {

            IStateResult psr = CheckProjectDataField(projectDataField11, occurrenceNumber, projectNumber.SystemValueAsInt);
            if (psr.FieldStatus == eFieldStatus.None) return psr;

            // Clears only when field 7 is "N" in either case; any other value, including empty,
            // leaves the field enabled.
            if (projectNumber.ValidateValue == "065" && projectDataField7.ValidateValue.ToUpper() == "N")
            {
                psr.FieldEnabled = eFieldEnabled.Disable;
                psr.ClearValue = true;
            }

            // A reported status under project "150" becomes an enabled CIHIWarn.
            if (projectNumber.ValidateValue == "150")
            {
                psr.FieldStatus = eFieldStatus.CIHIWarn;
                psr.FieldEnabled = eFieldEnabled.Enable;
            }

            return psr;
        }
        // ##################################################################

        public override void SDS_ProjectDataField12(IStateResults stateResults, [OccurrenceNumber(0)] int occurrenceNumber,
            [Occurrences(25)] List<IFieldEdit> projectNumbers,
            [Occurrences(25)] List<IFieldEdit> projectDataField12s,
            [Occurrences(25)] List<IFieldEdit> projectDataField11s)
        {
            // Pairs field 12 with field 11 of the same occurrence.
            if (occurrenceNumber > 0) // Check Occurrences
                stateResults.Include(CheckSDS_ProjectDataField12(occurrenceNumber,
                 projectNumbers[occurrenceNumber - 1], projectDataField12s[occurrenceNumber - 1],
                 projectDataField11s[occurrenceNumber - 1]));
            else if (occurrenceNumber == 0)
                foreach (IFieldEdit projectNumber in projectNumbers)
                {
                    stateResults.Include(CheckSDS_ProjectDataField12(projectNumber.OccurrenceNumber,
                     projectNumber, projectDataField12s[projectNumber.OccurrenceNumber - 1],
                     projectDataField11s[projectNumber.OccurrenceNumber - 1]));
                }
        }

        /// <summary>
        /// There is no early return on a None status, because the "150" with field 11 "0" case
        /// applies whatever the base check reported.
        /// </summary>
        private IStateResult CheckSDS_ProjectDataField12(int occurrenceNumber, IFieldEdit projectNumber,
            IFieldEdit projectDataField12, IFieldEdit projectDataField11)
        {

            IStateResult psr = CheckProjectDataField(projectDataField12, occurrenceNumber, projectNumber.SystemValueAsInt);

            // Warns only when the base check reported a status, the project is "150" and field 11
            // is anything but the exact text "0". For example, "00" or an empty field 11 counts as
            // not "0" and gives CIHIWarn.
            if (psr.FieldStatus != eFieldStatus.None && projectNumber.ValidateValue == "150" && projectDataField11.ValidateValue != "0")
            {
                psr.FieldStatus = eFieldStatus.CIHIWarn;
                psr.FieldEnabled = eFieldEnabled.Enable;
            }
            else if (projectNumber.ValidateValue == "150" && projectDataField11.ValidateValue == "0")
            {
                // Project "150" with field 11 exactly "0" becomes a disabled CIHIError, even when
                // the base status was None. Example: base None, project "150", field 11 "0" gives
                // a disabled CIHIError.
                psr.FieldStatus = eFieldStatus.CIHIError;
                psr.FieldEnabled = eFieldEnabled.Disable;
            }

            return psr;
        }




        // ##################################################################

        public override void SDS_ProjectDataField13(IStateResults stateResults, [OccurrenceNumber(0)] int occurrenceNumber,
            [Occurrences(25)] List<IFieldEdit> projectNumbers,
            [Occurrences(25)] List<IFieldEdit> projectDataField13s,
            [Occurrences(25)] List<IFieldEdit> projectDataField11s,
            [Occurrences(25)] List<IFieldEdit> projectDataField12s)
        {
            // Field 13 needs both field 11 and field 12 from the same occurrence.
            if (occurrenceNumber > 0) // Check Occurrences
                stateResults.Include(CheckSDS_ProjectDataField13(occurrenceNumber,
                 projectNumbers[occurrenceNumber - 1], projectDataField13s[occurrenceNumber - 1],
                 projectDataField11s[occurrenceNumber - 1], projectDataField12s[occurrenceNumber - 1]));
            else if (occurrenceNumber == 0)
                foreach (IFieldEdit projectNumber in projectNumbers)
                {
                    stateResults.Include(CheckSDS_ProjectDataField13(projectNumber.OccurrenceNumber,
                     projectNumber, projectDataField13s[projectNumber.OccurrenceNumber - 1],
                     projectDataField11s[projectNumber.OccurrenceNumber - 1], projectDataField12s[projectNumber.OccurrenceNumber - 1]));
                }
        }

        /// <summary>
        /// Follows field 12's "150"/field 11 rules and adds a "065" clearing rule keyed on field
        /// 12.
        /// </summary>
        private IStateResult CheckSDS_ProjectDataField13(int occurrenceNumber, IFieldEdit projectNumber,
            IFieldEdit projectDataField13, IFieldEdit projectDataField11, IFieldEdit projectDataField12)
        {

            IStateResult psr = CheckProjectDataField(projectDataField13, occurrenceNumber, projectNumber.SystemValueAsInt);

            // Here the "065" clearing depends on field 12 being "N", not field 7. It also applies
            // when the base status is None, since this helper does not return early.
            if (projectNumber.ValidateValue == "065" && projectDataField12.ValidateValue.ToUpper() == "N")
            {
                psr.FieldEnabled = eFieldEnabled.Disable;
                psr.ClearValue = true;
            }

            // Uses the same "150"/field 11 split as field 12. Because a project cannot be both
            // "065" and "150", a field disabled and cleared above stays that way.
            if (psr.FieldStatus != eFieldStatus.None && projectNumber.ValidateValue == "150" && projectDataField11.ValidateValue != "0")
            {
                psr.FieldStatus = eFieldStatus.CIHIWarn;
                psr.FieldEnabled = eFieldEnabled.Enable;
            }
            else if (projectNumber.ValidateValue == "150" && projectDataField11.ValidateValue == "0")
            {
                // Project "150" with field 11 "0" disables field 13 with CIHIError, whatever the
                // base check reported.
                psr.FieldStatus = eFieldStatus.CIHIError;
                psr.FieldEnabled = eFieldEnabled.Disable;
            }

            return psr;
        }


        // ##################################################################

        public override void SDS_ProjectDataField14(IStateResults stateResults, [OccurrenceNumber(0)] int occurrenceNumber,
        string instutionType, IFieldEdit institutionNumber,
        [Occurrences(25)] List<IFieldEdit> projectNumbers,
        [Occurrences(25)] List<IFieldEdit> projectDataField11s,
        [Occurrences(25)] List<IFieldEdit> projectDataField14s,
        [Occurrences(25)] List<IFieldEdit> projectDataField15s,
        [Occurrences(25)] List<IFieldEdit> projectDataField16s,
        [Occurrences(25)] List<IFieldEdit> projectDataField17s,
        [Occurrences(25)] List<IFieldEdit> projectDataField21s,
        [Occurrences(25)] List<IFieldEdit> projectDataField22s,
        [Occurrences(25)] List<IFieldEdit> projectDataField23s,
        [Occurrences(25)] List<IFieldEdit> projectDataField24s,
        [Occurrences(25)] List<IFieldEdit> projectDataField12s)


        {
            // Reads eleven parallel lists at the same index, so every one of them must hold an
            // entry for the occurrence being checked.
            if (occurrenceNumber > 0) // Check Occurrences
                stateResults.Include(CheckSDS_ProjectDataField14(occurrenceNumber, instutionType, institutionNumber,
                 projectNumbers[occurrenceNumber - 1], projectDataField11s[occurrenceNumber - 1], projectDataField14s[occurrenceNumber - 1],
                 projectDataField15s[occurrenceNumber - 1], projectDataField16s[occurrenceNumber - 1], projectDataField17s[occurrenceNumber - 1],
                 projectDataField21s[occurrenceNumber - 1], projectDataField22s[occurrenceNumber - 1], projectDataField23s[occurrenceNumber - 1],
                 projectDataField24s[occurrenceNumber - 1], projectDataField12s[occurrenceNumber - 1]));
            else if (occurrenceNumber == 0)
                foreach (IFieldEdit projectNumber in projectNumbers)
                {
                    // Arguments follow the helper's signature rather than the override's parameter
                    // order; field 12 goes last, after field 24.
                    stateResults.Include(CheckSDS_ProjectDataField14(projectNumber.OccurrenceNumber, instutionType, institutionNumber,
                     projectNumber, projectDataField11s[projectNumber.OccurrenceNumber - 1], projectDataField14s[projectNumber.OccurrenceNumber - 1],
                     projectDataField15s[projectNumber.OccurrenceNumber - 1], projectDataField16s[projectNumber.OccurrenceNumber - 1], projectDataField17s[projectNumber.OccurrenceNumber - 1],
                     projectDataField21s[projectNumber.OccurrenceNumber - 1], projectDataField22s[projectNumber.OccurrenceNumber - 1], projectDataField23s[projectNumber.OccurrenceNumber - 1],
                     projectDataField24s[projectNumber.OccurrenceNumber - 1], projectDataField12s[projectNumber.OccurrenceNumber - 1]));

                }
        }


        /// <summary>
        /// Combines field 13's rules with an institution rule that looks at a group of fields of
        /// the same occurrence, field 14 itself included.
        /// </summary>
        private IStateResult CheckSDS_ProjectDataField14(int occurrenceNumber, string instutionType, IFieldEdit institutionNumber,
                                                         IFieldEdit projectNumber, IFieldEdit projectDataField11, IFieldEdit projectDataField14, IFieldEdit projectDataField15,
                                                         IFieldEdit projectDataField16, IFieldEdit projectDataField17, IFieldEdit projectDataField21,
                                                         IFieldEdit projectDataField22, IFieldEdit projectDataField23, IFieldEdit projectDataField24,
                                                         IFieldEdit projectDataField12)
        {

            // The base result is kept even when its status is None, because both rules below can
            // set a status on their own.
            IStateResult psr = CheckProjectDataField(projectDataField14, occurrenceNumber, projectNumber.SystemValueAsInt);

            // As for field 13, project "065" with field 12 "N" disables the field and marks it for
            // clearing.
            if (projectNumber.ValidateValue == "065" && projectDataField12.ValidateValue.ToUpper() == "N")
            {
                psr.FieldEnabled = eFieldEnabled.Disable;
                psr.ClearValue = true;
            }


            // Because && binds tighter than ||, there are two alternatives. The first is base
            // status set, project "150" and field 11 not "0". The second is project "100",
            // institution Left(1) "5", type "1", and any of fields 14 to 17 or 21 to 24 non-empty.
            // The second needs no base status. Example: project "100", institution Left(1) "5",
            // type "1", only field 22 filled gives an enabled CIHIWarn.
            if (psr.FieldStatus != eFieldStatus.None && projectNumber.ValidateValue == "150" && projectDataField11.ValidateValue != "0" ||
                projectNumber.ValidateValue == "100" && institutionNumber.Left(1) == "5" && instutionType == "1" &&
                (projectDataField14.ValidateValue.Length > 0 || projectDataField15.ValidateValue.Length > 0 || projectDataField16.ValidateValue.Length > 0 ||
                projectDataField17.ValidateValue.Length > 0 || projectDataField21.ValidateValue.Length > 0 || projectDataField22.ValidateValue.Length > 0 ||
                projectDataField23.ValidateValue.Length > 0 || projectDataField24.ValidateValue.Length > 0))
            {
                psr.FieldStatus = eFieldStatus.CIHIWarn;
                psr.FieldEnabled = eFieldEnabled.Enable;
            }
            else if (projectNumber.ValidateValue == "150" && projectDataField11.ValidateValue == "0")
            {
                // Project "150" with field 11 "0" gives a disabled CIHIError, as for fields 12 and
                // 13.
                psr.FieldStatus = eFieldStatus.CIHIError;
                psr.FieldEnabled = eFieldEnabled.Disable;
            }

            // Returns the base result with whichever adjustments above applied; the dispatcher
            // adds it to stateResults.
            return psr;
        }


    }
}
