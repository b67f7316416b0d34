/*
 * Decides, for each project occurrence, whether project data fields 17 through 24 are enabled,
 * disabled or cleared, starting from the generic result of CheckProjectDataField. Each public
 * DAD_ProjectDataFieldNN method handles either one occurrence or, when given zero, every
 * occurrence in projectNumbers. It takes the matching entries from parallel per-occurrence lists,
 * passes them to its private CheckDAD_ProjectDataFieldNN method, and adds the returned result to
 * stateResults. The check methods take the base result and then override its status and enabled
 * state from the project number and field 16. For fields 17 and 21 to 24 they also use the
 * institution number, the institution type and whether any related field holds a value. Fields 18
 * to 20 use only the project number and field 16 rule.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.EditsRules;
using LORLANIX.Utility;
using System.Collections.Generic;
using System.ComponentModel.Design;

namespace LORLANIX.EditsRules
{
    public partial class DAD_StateMethods0000 : DAD_StateMethodsBase
    {
        /// <summary>
        /// Adds the state of field 17 for one occurrence or for all of them. Occurrence numbers are
        /// 1-based, so each list must hold its entries in the same order as projectNumbers and be
        /// at least as long as the highest occurrence used. A negative occurrenceNumber matches
        /// neither branch, so nothing is added.
        /// </summary>
        public override void DAD_ProjectDataField17(
            IStateResults stateResults, int occurrenceNumber,
            IFieldEdit institutionNumber, string instutionType,
            List<IFieldEdit> projectNumbers,
            List<IFieldEdit> projectDataField14s, List<IFieldEdit> projectDataField15s, List<IFieldEdit> projectDataField16s,
            List<IFieldEdit> projectDataField17s, List<IFieldEdit> projectDataField21s, List<IFieldEdit> projectDataField22s,
            List<IFieldEdit> projectDataField23s, List<IFieldEdit> projectDataField24s)
        {
            // The 1-based occurrenceNumber becomes a 0-based index, so occurrence 3 passes the
            // entries at index 2 of all nine lists. An occurrence beyond the end of any list
            // throws ArgumentOutOfRangeException from the List indexer.
            if (occurrenceNumber > 0) stateResults.Include(
                CheckDAD_ProjectDataField17(occurrenceNumber, instutionType, institutionNumber, projectNumbers[occurrenceNumber - 1],
                projectDataField14s[occurrenceNumber - 1], projectDataField15s[occurrenceNumber - 1], projectDataField16s[occurrenceNumber - 1],
                projectDataField17s[occurrenceNumber - 1], projectDataField21s[occurrenceNumber - 1], projectDataField22s[occurrenceNumber - 1],
                projectDataField23s[occurrenceNumber - 1], projectDataField24s[occurrenceNumber - 1]));
            // Zero means every occurrence. Each projectNumber supplies its own OccurrenceNumber,
            // and that number, not the loop position, selects the entries from the other lists, so
            // every OccurrenceNumber must be at least 1. An empty projectNumbers adds no result.
            if (occurrenceNumber == 0)
                foreach (var projectNumber in projectNumbers)
                    stateResults.Include(CheckDAD_ProjectDataField17(projectNumber.OccurrenceNumber, instutionType, institutionNumber, projectNumber,
                        projectDataField14s[projectNumber.OccurrenceNumber - 1], projectDataField15s[projectNumber.OccurrenceNumber - 1],
                        projectDataField16s[projectNumber.OccurrenceNumber - 1], projectDataField17s[projectNumber.OccurrenceNumber - 1],
                        projectDataField21s[projectNumber.OccurrenceNumber - 1], projectDataField22s[projectNumber.OccurrenceNumber - 1],
                        projectDataField23s[projectNumber.OccurrenceNumber - 1], projectDataField24s[projectNumber.OccurrenceNumber - 1]));
        }

        /// <summary>
        /// Builds field 17's state by taking the base result and then possibly overriding it. The
        /// two override branches are tried in order; if neither applies, the base result is
        /// returned as it is.
        /// </summary>
        private IStateResult CheckDAD_ProjectDataField17(int occurrenceNumber, string instutionType,
            IFieldEdit institutionNumber, IFieldEdit projectNumber,
            IFieldEdit projectDataField14, IFieldEdit projectDataField15, IFieldEdit projectDataField16,
            IFieldEdit projectDataField17, IFieldEdit projectDataField21, IFieldEdit projectDataField22,
            IFieldEdit projectDataField23, IFieldEdit projectDataField24)
        {
            // Base result for field 17, computed from the occurrence and the project number's
            // system value as an int. Its FieldStatus gates only the first enabling case below.
            IStateResult stateResult = CheckProjectDataField(projectDataField17, occurrenceNumber, projectNumber.SystemValueAsInt);
            // Enables the field in two cases. In the first, the base status is not CIHIError, the
            // project number is exactly "150" and field 16 is "1", "2" or "3". In the second, the
            // project number is "100", Left(1) of the institution number is "5", the institution
            // type is "1" and at least one of fields 14, 15, 16, 17, 21, 22, 23 or 24 is
            // non-empty. The second case does not test the base status. All comparisons are exact
            // string matches, so a field 16 of "01" or " 1" matches nothing.
            if ((stateResult.FieldStatus != eFieldStatus.CIHIError &&
                projectNumber.ValidateValue == "150" && (projectDataField16.ValidateValue == "1" ||
                projectDataField16.ValidateValue == "2" || projectDataField16.ValidateValue == "3")) ||
                (projectNumber.ValidateValue == "100" && institutionNumber.Left(1) == "5" &&
                instutionType == "1" && (projectDataField14.ValidateValue.Length > 0 || projectDataField15.ValidateValue.Length > 0 || projectDataField16.ValidateValue.Length > 0 || projectDataField17.ValidateValue.Length > 0 ||
                projectDataField21.ValidateValue.Length > 0 || projectDataField22.ValidateValue.Length > 0 || projectDataField23.ValidateValue.Length > 0 || projectDataField24.ValidateValue.Length > 0)))
            {
                // Either enabling case resets the status to None, replacing whatever status the
                // base check set.
                stateResult.FieldStatus = eFieldStatus.None;
                stateResult.FieldEnabled = eFieldEnabled.Enable;
            }
            else if (projectNumber.ValidateValue == "150" && projectDataField16.ValidateValue.Length == 0)
            {
                // Reached only when neither enabling case holds. For project "150" with an empty
                // field 16, the field is disabled, its status is set to None and ClearValue is set
                // to true, whatever the base status was. By contrast, a field 16 of "4" matches
                // neither branch, so the base result is kept.
                stateResult.FieldStatus = eFieldStatus.None;
                stateResult.FieldEnabled = eFieldEnabled.Disable;
                stateResult.ClearValue = true;
            }

            // Example: project "150" and field 16 "1", but a base status of CIHIError. The first
            // case fails on the status, the second on the project number, and the else-if on the
            // non-empty field 16, so the error result is returned unchanged.
            return stateResult;
        }

        /// <summary>
        /// Adds field 18's state for one occurrence or, when given zero, for every entry in
        /// projectNumbers. Occurrences are selected the same way as in DAD_ProjectDataField17.
        /// </summary>
        public override void DAD_ProjectDataField18(
            IStateResults stateResults, int occurrenceNumber,
            IFieldEdit institutionNumber,
            List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField16s, List<IFieldEdit> projectDataField18s,
            List<IFieldEdit> projectDataField17s)
        {
            // Occurrence n reads index n - 1 of projectNumbers, projectDataField16s and
            // projectDataField18s, so these three lists must line up by occurrence.
            if (occurrenceNumber > 0) stateResults.Include(
                CheckDAD_ProjectDataField18(occurrenceNumber, projectNumbers[occurrenceNumber - 1],
                projectDataField16s[occurrenceNumber - 1], projectDataField18s[occurrenceNumber - 1]));
            // Each entry's OccurrenceNumber, not its position in projectNumbers, picks the field
            // 16 and field 18 entries passed to the check.
            if (occurrenceNumber == 0)
                foreach (var projectNumber in projectNumbers)
                    stateResults.Include(CheckDAD_ProjectDataField18(projectNumber.OccurrenceNumber, projectNumber,
                        projectDataField16s[projectNumber.OccurrenceNumber - 1], projectDataField18s[projectNumber.OccurrenceNumber - 1]));
        }

        /// <summary>
        /// Field 18 follows only the project "150" and field 16 rule. The project "100" institution
        /// case used for fields 17 and 21 to 24 is not part of this check.
        /// </summary>
        private IStateResult CheckDAD_ProjectDataField18(int occurrenceNumber, IFieldEdit projectNumber,
            IFieldEdit projectDataField16, IFieldEdit projectDataField18)
        {
            // Base result for field 18 from CheckProjectDataField. The override below depends on
            // its FieldStatus.
            IStateResult stateResult = CheckProjectDataField(projectDataField18, occurrenceNumber, projectNumber.SystemValueAsInt);
            // Enables the field with status None only when the base status is not CIHIError, the
            // project number is exactly "150" and field 16 is "1", "2" or "3". Example: project
            // "100" with field 16 "2" matches neither branch, so the base result stands.
            if (stateResult.FieldStatus != eFieldStatus.CIHIError && projectNumber.ValidateValue == "150" &&
                (projectDataField16.ValidateValue == "1" || projectDataField16.ValidateValue == "2" ||
                projectDataField16.ValidateValue == "3"))
            {
                stateResult.FieldStatus = eFieldStatus.None;
                stateResult.FieldEnabled = eFieldEnabled.Enable;
            }
            else if (projectNumber.ValidateValue == "150" && projectDataField16.ValidateValue.Length == 0)
            {
                // For project "150" with no field 16 value, the field is disabled, its status is
                // set to None and ClearValue is set, even if the base status was CIHIError.
                stateResult.FieldStatus = eFieldStatus.None;
                stateResult.FieldEnabled = eFieldEnabled.Disable;
                stateResult.ClearValue = true;
            }

            // Any other combination, such as project "150" with field 16 "5", returns the base
            // result untouched.
            return stateResult;
        }

        /// <summary>
        /// Field 19 counterpart of DAD_ProjectDataField18. It selects occurrences the same way and
        /// passes the field 16 and field 19 entries.
        /// </summary>
        public override void DAD_ProjectDataField19(
            IStateResults stateResults, int occurrenceNumber,
            IFieldEdit institutionNumber,
            List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField16s, List<IFieldEdit> projectDataField19s,
            List<IFieldEdit> projectDataField17s)
        {
            // A positive occurrenceNumber checks only the entries at index occurrenceNumber - 1.
            if (occurrenceNumber > 0) stateResults.Include(
                CheckDAD_ProjectDataField19(occurrenceNumber, projectNumbers[occurrenceNumber - 1],
                projectDataField16s[occurrenceNumber - 1], projectDataField19s[occurrenceNumber - 1]));
            // Zero walks all of projectNumbers. An entry whose OccurrenceNumber exceeds the length
            // of projectDataField16s or projectDataField19s throws.
            if (occurrenceNumber == 0)
                foreach (var projectNumber in projectNumbers)
                    stateResults.Include(CheckDAD_ProjectDataField19(projectNumber.OccurrenceNumber, projectNumber,
                        projectDataField16s[projectNumber.OccurrenceNumber - 1], projectDataField19s[projectNumber.OccurrenceNumber - 1]));
        }

        /// <summary>
        /// Applies the same decision as CheckDAD_ProjectDataField18 to field 19.
        /// </summary>
        private IStateResult CheckDAD_ProjectDataField19(
            int occurrenceNumber,
            IFieldEdit projectNumber,
            IFieldEdit projectDataField16, IFieldEdit projectDataField19)
        {
            // Base result for field 19. It is kept unless one of the branches below overrides it.
            IStateResult stateResult = CheckProjectDataField(projectDataField19, occurrenceNumber, projectNumber.SystemValueAsInt);
            // Example: project "150", field 16 "3" and a base status other than CIHIError give
            // Enable with status None.
            if (stateResult.FieldStatus != eFieldStatus.CIHIError && projectNumber.ValidateValue == "150" &&
                (projectDataField16.ValidateValue == "1" || projectDataField16.ValidateValue == "2" ||
                projectDataField16.ValidateValue == "3"))
            {
                stateResult.FieldStatus = eFieldStatus.None;
                stateResult.FieldEnabled = eFieldEnabled.Enable;
            }
            else if (projectNumber.ValidateValue == "150" && projectDataField16.ValidateValue.Length == 0)
            {
                // This branch does not check the base status, so an empty field 16 on project
                // "150" replaces even an error status and sets ClearValue.
                stateResult.FieldStatus = eFieldStatus.None;
                stateResult.FieldEnabled = eFieldEnabled.Disable;
                stateResult.ClearValue = true;
            }

            // Project numbers other than "150" always fall through to here with the base result.
            return stateResult;
        }

        /// <summary>
        /// Field 20 counterpart with the same structure as DAD_ProjectDataField19, passing the
        /// field 16 and field 20 entries.
        /// </summary>
        public override void DAD_ProjectDataField20(
            IStateResults stateResults, int occurrenceNumber,
            IFieldEdit institutionNumber,
            List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField16s, List<IFieldEdit> projectDataField20s,
            List<IFieldEdit> projectDataField17s)
        {
            // A single occurrence reads index occurrenceNumber - 1 of the three lists used.
            if (occurrenceNumber > 0) stateResults.Include(
                CheckDAD_ProjectDataField20(occurrenceNumber, projectNumbers[occurrenceNumber - 1],
                projectDataField16s[occurrenceNumber - 1], projectDataField20s[occurrenceNumber - 1]));
            // With zero, one result is added per projectNumber, in list order.
            if (occurrenceNumber == 0)
                foreach (var projectNumber in projectNumbers)
                    stateResults.Include(CheckDAD_ProjectDataField20(projectNumber.OccurrenceNumber, projectNumber,
                        projectDataField16s[projectNumber.OccurrenceNumber - 1], projectDataField20s[projectNumber.OccurrenceNumber - 1]));
        }

        /// <summary>
        /// Applies the same decision as fields 18 and 19 to field 20.
        /// </summary>
        private IStateResult CheckDAD_ProjectDataField20(
            int occurrenceNumber,
            IFieldEdit projectNumber,
            IFieldEdit projectDataField16, IFieldEdit projectDataField20)
        {
            // Base result for field 20, keyed to the project number's system value.
            IStateResult stateResult = CheckProjectDataField(projectDataField20, occurrenceNumber, projectNumber.SystemValueAsInt);
            // Example: project "150", field 16 "2" and a base status that is not CIHIError give an
            // enabled field with status None. With field 16 "9", neither branch matches.
            if (stateResult.FieldStatus != eFieldStatus.CIHIError && projectNumber.ValidateValue == "150" &&
                (projectDataField16.ValidateValue == "1" || projectDataField16.ValidateValue == "2" ||
                projectDataField16.ValidateValue == "3"))
            {
                stateResult.FieldStatus = eFieldStatus.None;
                stateResult.FieldEnabled = eFieldEnabled.Enable;
            }
            else if (projectNumber.ValidateValue == "150" && projectDataField16.ValidateValue.Length == 0)
            {
                // An empty field 16 on project "150" disables field 20 and sets ClearValue,
                // regardless of the base status.
                stateResult.FieldStatus = eFieldStatus.None;
                stateResult.FieldEnabled = eFieldEnabled.Disable;
                stateResult.ClearValue = true;
            }

            // Other combinations return the base result unchanged.
            return stateResult;
        }

        /// <summary>
        /// Adds field 21's state. Here instutionType comes before institutionNumber in the
        /// parameter list, unlike DAD_ProjectDataField17, but both are passed to the check in the
        /// same order as there.
        /// </summary>
        public override void DAD_ProjectDataField21(
            IStateResults stateResults, int occurrenceNumber,
            string instutionType,
            IFieldEdit institutionNumber,
            List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField14s, List<IFieldEdit> projectDataField15s, List<IFieldEdit> projectDataField16s,
            List<IFieldEdit> projectDataField17s, List<IFieldEdit> projectDataField21s, List<IFieldEdit> projectDataField22s,
            List<IFieldEdit> projectDataField23s, List<IFieldEdit> projectDataField24s)
        {
            // A single occurrence takes index occurrenceNumber - 1 from all nine lists, including
            // field 21's own list.
            if (occurrenceNumber > 0) stateResults.Include(
                CheckDAD_ProjectDataField21(occurrenceNumber, instutionType, institutionNumber, projectNumbers[occurrenceNumber - 1],
                projectDataField14s[occurrenceNumber - 1], projectDataField15s[occurrenceNumber - 1], projectDataField16s[occurrenceNumber - 1],
                projectDataField17s[occurrenceNumber - 1], projectDataField21s[occurrenceNumber - 1], projectDataField22s[occurrenceNumber - 1],
                projectDataField23s[occurrenceNumber - 1], projectDataField24s[occurrenceNumber - 1]));
            // With zero, each projectNumber's OccurrenceNumber indexes the other eight lists, and
            // one result is added per entry.
            if (occurrenceNumber == 0)
                foreach (var projectNumber in projectNumbers)
                    stateResults.Include(CheckDAD_ProjectDataField21(projectNumber.OccurrenceNumber, instutionType, institutionNumber, projectNumber,
                        projectDataField14s[projectNumber.OccurrenceNumber - 1], projectDataField15s[projectNumber.OccurrenceNumber - 1],
                        projectDataField16s[projectNumber.OccurrenceNumber - 1], projectDataField17s[projectNumber.OccurrenceNumber - 1],
                        projectDataField21s[projectNumber.OccurrenceNumber - 1], projectDataField22s[projectNumber.OccurrenceNumber - 1],
                        projectDataField23s[projectNumber.OccurrenceNumber - 1], projectDataField24s[projectNumber.OccurrenceNumber - 1]));
        }

        /// <summary>
        /// Uses the same enabling and disabling rule as CheckDAD_ProjectDataField17, with field 21
        /// as the field whose base result is overridden.
        /// </summary>
        private IStateResult CheckDAD_ProjectDataField21(int occurrenceNumber, string instutionType,
            IFieldEdit institutionNumber, IFieldEdit projectNumber,
            IFieldEdit projectDataField14, IFieldEdit projectDataField15, IFieldEdit projectDataField16,
            IFieldEdit projectDataField17, IFieldEdit projectDataField21, IFieldEdit projectDataField22,
            IFieldEdit projectDataField23, IFieldEdit projectDataField24)
        {
            // Base result for field 21. Its status matters only to the project "150" enabling
            // case.
            IStateResult stateResult = CheckProjectDataField(projectDataField21, occurrenceNumber, projectNumber.SystemValueAsInt);
            // Example of the institution case: project "100", an institution number whose Left(1)
            // is "5", type "1", and only field 24 filled in give Enable. If all eight fields are
            // empty, nothing matches, because the disabling branch needs project "150", so the
            // base result is kept.
            if ((stateResult.FieldStatus != eFieldStatus.CIHIError &&
                projectNumber.ValidateValue == "150" && (projectDataField16.ValidateValue == "1" ||
                projectDataField16.ValidateValue == "2" || projectDataField16.ValidateValue == "3")) ||
                (projectNumber.ValidateValue == "100" && institutionNumber.Left(1) == "5" &&
                instutionType == "1" && (projectDataField14.ValidateValue.Length > 0 || projectDataField15.ValidateValue.Length > 0 || projectDataField16.ValidateValue.Length > 0 || projectDataField17.ValidateValue.Length > 0 ||
                projectDataField21.ValidateValue.Length > 0 || projectDataField22.ValidateValue.Length > 0 || projectDataField23.ValidateValue.Length > 0 || projectDataField24.ValidateValue.Length > 0)))
            {
                // Status None and Enable apply to both enabling cases alike.
                stateResult.FieldStatus = eFieldStatus.None;
                stateResult.FieldEnabled = eFieldEnabled.Enable;
            }
            else if (projectNumber.ValidateValue == "150" && projectDataField16.ValidateValue.Length == 0)
            {
                // Project "150" with an empty field 16 disables field 21 and sets ClearValue.
                stateResult.FieldStatus = eFieldStatus.None;
                stateResult.FieldEnabled = eFieldEnabled.Disable;
                stateResult.ClearValue = true;
            }

            // Institution type "2" with project "100" matches no branch and returns the base
            // result.
            return stateResult;
        }

        /// <summary>
        /// Adds field 22's state, with the same parameter order and occurrence handling as
        /// DAD_ProjectDataField21.
        /// </summary>
        public override void DAD_ProjectDataField22(
            IStateResults stateResults, int occurrenceNumber,
            string instutionType,
            IFieldEdit institutionNumber,
            List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField14s, List<IFieldEdit> projectDataField15s, List<IFieldEdit> projectDataField16s,
            List<IFieldEdit> projectDataField17s, List<IFieldEdit> projectDataField21s, List<IFieldEdit> projectDataField22s,
            List<IFieldEdit> projectDataField23s, List<IFieldEdit> projectDataField24s)
        {
            // A positive occurrenceNumber selects index occurrenceNumber - 1 from every list.
            if (occurrenceNumber > 0) stateResults.Include(
                CheckDAD_ProjectDataField22(occurrenceNumber, instutionType, institutionNumber, projectNumbers[occurrenceNumber - 1],
                projectDataField14s[occurrenceNumber - 1], projectDataField15s[occurrenceNumber - 1], projectDataField16s[occurrenceNumber - 1],
                projectDataField17s[occurrenceNumber - 1], projectDataField21s[occurrenceNumber - 1], projectDataField22s[occurrenceNumber - 1],
                projectDataField23s[occurrenceNumber - 1], projectDataField24s[occurrenceNumber - 1]));
            // With zero, every OccurrenceNumber found in projectNumbers must be a valid 1-based
            // position in all eight other lists.
            if (occurrenceNumber == 0)
                foreach (var projectNumber in projectNumbers)
                    stateResults.Include(CheckDAD_ProjectDataField22(projectNumber.OccurrenceNumber, instutionType, institutionNumber, projectNumber,
                        projectDataField14s[projectNumber.OccurrenceNumber - 1], projectDataField15s[projectNumber.OccurrenceNumber - 1],
                        projectDataField16s[projectNumber.OccurrenceNumber - 1], projectDataField17s[projectNumber.OccurrenceNumber - 1],
                        projectDataField21s[projectNumber.OccurrenceNumber - 1], projectDataField22s[projectNumber.OccurrenceNumber - 1],
                        projectDataField23s[projectNumber.OccurrenceNumber - 1], projectDataField24s[projectNumber.OccurrenceNumber - 1]));
        }

        /// <summary>
        /// Applies the same rule as fields 17 and 21 to field 22.
        /// </summary>
        private IStateResult CheckDAD_ProjectDataField22(int occurrenceNumber, string instutionType,
            IFieldEdit institutionNumber, IFieldEdit projectNumber,
            IFieldEdit projectDataField14, IFieldEdit projectDataField15, IFieldEdit projectDataField16,
            IFieldEdit projectDataField17, IFieldEdit projectDataField21, IFieldEdit projectDataField22,
            IFieldEdit projectDataField23, IFieldEdit projectDataField24)
        {
            // Base result for field 22 from CheckProjectDataField.
            IStateResult stateResult = CheckProjectDataField(projectDataField22, occurrenceNumber, projectNumber.SystemValueAsInt);
            // Field 22 is itself one of the eight fields tested for content. On project "100" with
            // a qualifying institution number and type, a value typed into field 22 alone keeps
            // field 22 enabled.
            if ((stateResult.FieldStatus != eFieldStatus.CIHIError &&
                projectNumber.ValidateValue == "150" && (projectDataField16.ValidateValue == "1" ||
                projectDataField16.ValidateValue == "2" || projectDataField16.ValidateValue == "3")) ||
                (projectNumber.ValidateValue == "100" && institutionNumber.Left(1) == "5" &&
                instutionType == "1" && (projectDataField14.ValidateValue.Length > 0 || projectDataField15.ValidateValue.Length > 0 || projectDataField16.ValidateValue.Length > 0 || projectDataField17.ValidateValue.Length > 0 ||
                projectDataField21.ValidateValue.Length > 0 || projectDataField22.ValidateValue.Length > 0 || projectDataField23.ValidateValue.Length > 0 || projectDataField24.ValidateValue.Length > 0)))
            {
                // Enabling overwrites the base status with None.
                stateResult.FieldStatus = eFieldStatus.None;
                stateResult.FieldEnabled = eFieldEnabled.Enable;
            }
            else if (projectNumber.ValidateValue == "150" && projectDataField16.ValidateValue.Length == 0)
            {
                // Disables field 22 and sets ClearValue for project "150" with an empty field 16.
                stateResult.FieldStatus = eFieldStatus.None;
                stateResult.FieldEnabled = eFieldEnabled.Disable;
                stateResult.ClearValue = true;
            }

            // If no branch matched, the base result is returned.
            return stateResult;
        }

        /// <summary>
        /// Adds field 23's state, structured like DAD_ProjectDataField21 and
        /// DAD_ProjectDataField22.
        /// </summary>
        public override void DAD_ProjectDataField23(
            IStateResults stateResults, int occurrenceNumber,
            string instutionType,
            IFieldEdit institutionNumber,
            List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField14s, List<IFieldEdit> projectDataField15s, List<IFieldEdit> projectDataField16s,
            List<IFieldEdit> projectDataField17s, List<IFieldEdit> projectDataField21s, List<IFieldEdit> projectDataField22s,
            List<IFieldEdit> projectDataField23s, List<IFieldEdit> projectDataField24s)
        {
            // Occurrence n reads index n - 1 of each of the nine lists.
            if (occurrenceNumber > 0) stateResults.Include(
                CheckDAD_ProjectDataField23(occurrenceNumber, instutionType, institutionNumber, projectNumbers[occurrenceNumber - 1],
                projectDataField14s[occurrenceNumber - 1], projectDataField15s[occurrenceNumber - 1], projectDataField16s[occurrenceNumber - 1],
                projectDataField17s[occurrenceNumber - 1], projectDataField21s[occurrenceNumber - 1], projectDataField22s[occurrenceNumber - 1],
                projectDataField23s[occurrenceNumber - 1], projectDataField24s[occurrenceNumber - 1]));
            // Zero checks every entry of projectNumbers, each at its own OccurrenceNumber.
            if (occurrenceNumber == 0)
                foreach (var projectNumber in projectNumbers)
                    stateResults.Include(CheckDAD_ProjectDataField23(projectNumber.OccurrenceNumber, instutionType, institutionNumber, projectNumber,
                        projectDataField14s[projectNumber.OccurrenceNumber - 1], projectDataField15s[projectNumber.OccurrenceNumber - 1],
                        projectDataField16s[projectNumber.OccurrenceNumber - 1], projectDataField17s[projectNumber.OccurrenceNumber - 1],
                        projectDataField21s[projectNumber.OccurrenceNumber - 1], projectDataField22s[projectNumber.OccurrenceNumber - 1],
                        projectDataField23s[projectNumber.OccurrenceNumber - 1], projectDataField24s[projectNumber.OccurrenceNumber - 1]));
        }

        /// <summary>
        /// Applies the same rule as fields 17, 21 and 22 to field 23.
        /// </summary>
        private IStateResult CheckDAD_ProjectDataField23(int occurrenceNumber, string instutionType,
            IFieldEdit institutionNumber, IFieldEdit projectNumber,
            IFieldEdit projectDataField14, IFieldEdit projectDataField15, IFieldEdit projectDataField16,
            IFieldEdit projectDataField17, IFieldEdit projectDataField21, IFieldEdit projectDataField22,
            IFieldEdit projectDataField23, IFieldEdit projectDataField24)
        {
            // Base result for field 23. A CIHIError status blocks only the project "150" enabling
            // case.
            IStateResult stateResult = CheckProjectDataField(projectDataField23, occurrenceNumber, projectNumber.SystemValueAsInt);
            // Example: project "100", type "1" and an institution number whose Left(1) is "5",
            // with field 14 filled in, enable field 23 even if the base status is CIHIError,
            // because this case does not test the status.
            if ((stateResult.FieldStatus != eFieldStatus.CIHIError &&
                projectNumber.ValidateValue == "150" && (projectDataField16.ValidateValue == "1" ||
                projectDataField16.ValidateValue == "2" || projectDataField16.ValidateValue == "3")) ||
                (projectNumber.ValidateValue == "100" && institutionNumber.Left(1) == "5" &&
                instutionType == "1" && (projectDataField14.ValidateValue.Length > 0 || projectDataField15.ValidateValue.Length > 0 || projectDataField16.ValidateValue.Length > 0 || projectDataField17.ValidateValue.Length > 0 ||
                projectDataField21.ValidateValue.Length > 0 || projectDataField22.ValidateValue.Length > 0 || projectDataField23.ValidateValue.Length > 0 || projectDataField24.ValidateValue.Length > 0)))
            {
                // Status None together with Enable for either enabling case.
                stateResult.FieldStatus = eFieldStatus.None;
                stateResult.FieldEnabled = eFieldEnabled.Enable;
            }
            else if (projectNumber.ValidateValue == "150" && projectDataField16.ValidateValue.Length == 0)
            {
                // An empty field 16 under project "150" disables field 23 and sets ClearValue.
                stateResult.FieldStatus = eFieldStatus.None;
                stateResult.FieldEnabled = eFieldEnabled.Disable;
                stateResult.ClearValue = true;
            }

            // Unmatched combinations return the base result.
            return stateResult;
        }

        /// <summary>
        /// Adds field 24's state, completing the set that shares the institution-based rule with
        /// fields 17 and 21 to 23.
        /// </summary>
        public override void DAD_ProjectDataField24(
            IStateResults stateResults, int occurrenceNumber,
            string instutionType,
            IFieldEdit institutionNumber,
            List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField14s, List<IFieldEdit> projectDataField15s, List<IFieldEdit> projectDataField16s,
            List<IFieldEdit> projectDataField17s, List<IFieldEdit> projectDataField21s, List<IFieldEdit> projectDataField22s,
            List<IFieldEdit> projectDataField23s, List<IFieldEdit> projectDataField24s)
        {
            // A single occurrence uses index occurrenceNumber - 1 in all nine lists.
            if (occurrenceNumber > 0) stateResults.Include(
                CheckDAD_ProjectDataField24(occurrenceNumber, instutionType, institutionNumber, projectNumbers[occurrenceNumber - 1],
                projectDataField14s[occurrenceNumber - 1], projectDataField15s[occurrenceNumber - 1], projectDataField16s[occurrenceNumber - 1],
                projectDataField17s[occurrenceNumber - 1], projectDataField21s[occurrenceNumber - 1], projectDataField22s[occurrenceNumber - 1],
                projectDataField23s[occurrenceNumber - 1], projectDataField24s[occurrenceNumber - 1]));
            // Zero produces one result per projectNumber, indexed by its OccurrenceNumber.
            if (occurrenceNumber == 0)
                foreach (var projectNumber in projectNumbers)
                    stateResults.Include(CheckDAD_ProjectDataField24(projectNumber.OccurrenceNumber, instutionType, institutionNumber, projectNumber,
                        projectDataField14s[projectNumber.OccurrenceNumber - 1], projectDataField15s[projectNumber.OccurrenceNumber - 1],
                        projectDataField16s[projectNumber.OccurrenceNumber - 1], projectDataField17s[projectNumber.OccurrenceNumber - 1],
                        projectDataField21s[projectNumber.OccurrenceNumber - 1], projectDataField22s[projectNumber.OccurrenceNumber - 1],
                        projectDataField23s[projectNumber.OccurrenceNumber - 1], projectDataField24s[projectNumber.OccurrenceNumber - 1]));
        }

        /// <summary>
        /// Applies the same decision as the other institution-based checks to field 24.
        /// </summary>
        private IStateResult CheckDAD_ProjectDataField24(int occurrenceNumber, string instutionType,
            IFieldEdit institutionNumber, IFieldEdit projectNumber,
            IFieldEdit projectDataField14, IFieldEdit projectDataField15, IFieldEdit projectDataField16,
            IFieldEdit projectDataField17, IFieldEdit projectDataField21, IFieldEdit projectDataField22,
            IFieldEdit projectDataField23, IFieldEdit projectDataField24)
        {
            // Base result for field 24, overridden only by the branches below.
            IStateResult stateResult = CheckProjectDataField(projectDataField24, occurrenceNumber, projectNumber.SystemValueAsInt);
            // Example: project "150" with field 16 "1" and a clean base status enables field 24.
            // Project "100" with institution type "1" but Left(1) of the institution number "4"
            // matches neither case.
            if ((stateResult.FieldStatus != eFieldStatus.CIHIError &&
                projectNumber.ValidateValue == "150" && (projectDataField16.ValidateValue == "1" ||
                projectDataField16.ValidateValue == "2" || projectDataField16.ValidateValue == "3")) ||
                (projectNumber.ValidateValue == "100" && institutionNumber.Left(1) == "5" &&
                instutionType == "1" && (projectDataField14.ValidateValue.Length > 0 || projectDataField15.ValidateValue.Length > 0 || projectDataField16.ValidateValue.Length > 0 || projectDataField17.ValidateValue.Length > 0 ||
                projectDataField21.ValidateValue.Length > 0 || projectDataField22.ValidateValue.Length > 0 || projectDataField23.ValidateValue.Length > 0 || projectDataField24.ValidateValue.Length > 0)))
            {
                // Either enabling case resets the status to None.
                stateResult.FieldStatus = eFieldStatus.None;
                stateResult.FieldEnabled = eFieldEnabled.Enable;
            }
            else if (projectNumber.ValidateValue == "150" && projectDataField16.ValidateValue.Length == 0)
            {
                // For project "150", an empty field 16 disables field 24 and sets ClearValue.
                stateResult.FieldStatus = eFieldStatus.None;
                stateResult.FieldEnabled = eFieldEnabled.Disable;
                stateResult.ClearValue = true;
            }

            // Otherwise the result from CheckProjectDataField is returned unchanged.
            return stateResult;
        }
    }
}
