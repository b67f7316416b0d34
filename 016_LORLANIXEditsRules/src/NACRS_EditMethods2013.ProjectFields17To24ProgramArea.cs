/*
 * Runs validation edits over the project fields numbered 17 to 24 and checks one program-area
 * code, reporting each result through an IMessages sink. Each public override is a dispatcher that
 * picks the elements of parallel field lists for one occurrence and calls a private check. When
 * the occurrence number is 0, it calls the check for every occurrence and stops at the first that
 * raises a message. Each check either calls messages.Create with its edit code and returns true,
 * or records the code through AddNotApplicableMessageKey and returns false. Date handling is
 * delegated to cCommonMethods and GetProject150_OtherDate.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Transactions;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// This file contains subroutines to be called in the following file(s): 
    /// 2013_ED
    /// </summary>
    public partial class NACRS_EditMethods2013 : NACRS_EditMethodsBase
    {
        #region Project Field 17
        #region CheckProjectField17_162a06

        /// <summary>
        /// Dispatcher for edit 162a06. All project-field lists are parallel and indexed by
        /// occurrence number minus one, so each must hold at least as many entries as the highest
        /// occurrence checked or the list indexer throws. interventionDates is passed whole rather
        /// than indexed, because the check picks its entry using field 2. A negative
        /// occurrenceNumber matches neither branch, so no check runs and nothing is recorded.
        /// </summary>
        public override void ProjectField17_162a06(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectFields2, List<IFieldEdit> projectFields17, List<IFieldEdit> projectFields18, List<IFieldEdit> projectFields19, List<IFieldEdit> projectFields20, List<IFieldEdit> projectFields21, List<IFieldEdit> projectFields22, List<IFieldEdit> projectFields23, List<IFieldEdit> projectFields24, List<IFieldEdit> interventionDates)
        {
            // A positive occurrence number is 1-based: occurrence 3 reads element 2 of every list.
            // Only that single occurrence is checked, and the returned flag is ignored.
            if (occurrenceNumber > 0)
            {
                CheckProjectField17_162a06(messages, ambulatoryModuleLevel, projectNumbers[occurrenceNumber - 1], projectFields2[occurrenceNumber - 1], projectFields17[occurrenceNumber - 1], projectFields18[occurrenceNumber - 1], projectFields19[occurrenceNumber - 1], projectFields20[occurrenceNumber - 1], projectFields21[occurrenceNumber - 1], projectFields22[occurrenceNumber - 1], projectFields23[occurrenceNumber - 1], projectFields24[occurrenceNumber - 1], interventionDates);
            }
            else if (occurrenceNumber == 0)
            {
                // Occurrence 0 means every project is checked. Each project number's own
                // OccurrenceNumber selects its companion fields, so the lists stay aligned even if
                // projectNumbers is not in occurrence order. An OccurrenceNumber of 0 would index
                // -1 and throw.
                foreach (IFieldEdit projectNumber in projectNumbers)
                {
                    // Stops after the first occurrence that raises 162a06, so this loop creates at
                    // most one such message per call. Every earlier occurrence that passed has
                    // already recorded the not-applicable key, once each.
                    if (CheckProjectField17_162a06(messages, ambulatoryModuleLevel, projectNumber, projectFields2[projectNumber.OccurrenceNumber - 1], projectFields17[projectNumber.OccurrenceNumber - 1], projectFields18[projectNumber.OccurrenceNumber - 1], projectFields19[projectNumber.OccurrenceNumber - 1], projectFields20[projectNumber.OccurrenceNumber - 1], projectFields21[projectNumber.OccurrenceNumber - 1], projectFields22[projectNumber.OccurrenceNumber - 1], projectFields23[projectNumber.OccurrenceNumber - 1], projectFields24[projectNumber.OccurrenceNumber - 1], interventionDates))
                        break;
                }
            }
        }

        /// <summary>
        /// 162a06: ED-RESIDENT PROJECT 150 "OTHER DATE"- NOT VALID FORMAT FOR PROCEDURE DATE WITH PROJECT 17
        /// </summary>
        /// <param name="projectNumber"></param>
        /// <param name="projectField17"></param>
        /// <param name="projectField18"></param>
        /// <param name="projectField19"></param>
        /// <param name="projectField20"></param>
        /// <param name="projectField21"></param>
        /// <returns></returns>
        private bool CheckProjectField17_162a06(IMessages messages, string ambulatoryModuleLevel, IFieldEdit projectNumber, IFieldEdit projectField2, IFieldEdit projectField17, IFieldEdit projectField18, IFieldEdit projectField19, IFieldEdit projectField20, IFieldEdit projectField21, IFieldEdit projectField22, IFieldEdit projectField23, IFieldEdit projectField24, List<IFieldEdit> interventionDates)
        {
            // The edit applies only to project 150 and only when the module level is neither ED1
            // nor ED2. That comparison is exact and case-sensitive. Anything else falls through to
            // the not-applicable path.
            if (ambulatoryModuleLevel != "ED1" && ambulatoryModuleLevel != "ED2" && projectNumber.ValidateValue == "150")
            {
                // Fields 17 to 24 are combined into one date string by GetProject150_OtherDate.
                // The check goes no further unless cCommonMethods.IsDate accepts that result.
                string otherDate = GetProject150_OtherDate(projectField17, projectField18, projectField19, projectField20, projectField21, projectField22, projectField23, projectField24);
                if (cCommonMethods.IsDate(otherDate))
                {
                    string interventionDate = "";
                    // Field 2 gives the position of the intervention date to compare against, used
                    // directly as a zero-based index. For example, a field 2 of "2" reads
                    // interventionDates[2], the third entry.
                    int interventionIndex = cCommonMethods.ParseInteger(projectField2.ValidateValue);
                    // The code "M" is mapped to the first intervention date. This overrides
                    // whatever ParseInteger returned for it.
                    if (projectField2.ValidateValue == "M")
                    {
                        interventionIndex = 0;
                    }
                    // Guards the lookup. An index below zero or past the end of the list, or a
                    // null entry, leaves interventionDate at its initial value instead of
                    // throwing.
                    if ((interventionIndex >= 0 && interventionIndex < interventionDates.Count) && interventionDates[interventionIndex] != null)
                    {
                        interventionDate = interventionDates[interventionIndex].ValidateValue;
                    }
                    // A message is raised only when the chosen intervention date is itself a valid
                    // date and cCommonMethods.DateDiffCompare(otherDate, interventionDate) returns
                    // a negative value.
                    if (cCommonMethods.IsDate(interventionDate) && cCommonMethods.DateDiffCompare(otherDate, interventionDate) < 0)
                    {
                        // The selected intervention date is attached to the message together with
                        // field 2 and the eight date fields, so the report carries both dates that
                        // were compared.
                        messages.Create("162a06", projectNumber, projectField2, projectField17, projectField18, projectField19, projectField20, projectField21, projectField22, projectField23, projectField24, interventionDates[interventionIndex]);
                        return true;
                    }
                }
            }
            // Reached on every path that does not fire: wrong module level, a project other than
            // 150, an invalid other date, or an unusable or non-failing intervention date.
            messages.AddNotApplicableMessageKey("162a06");
            return false;
        }

        #endregion

        #region CheckProjectField17_162a08
        /// <summary>
        /// Dispatcher for 162a08. Occurrence handling is the same as in the 162a06 dispatcher, but
        /// field 16 takes the place of field 2 and no intervention dates are involved.
        /// </summary>
        public override void ProjectField17_162a08(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectFields16, List<IFieldEdit> projectFields17, List<IFieldEdit> projectFields18, List<IFieldEdit> projectFields19, List<IFieldEdit> projectFields20, List<IFieldEdit> projectFields21, List<IFieldEdit> projectFields22, List<IFieldEdit> projectFields23, List<IFieldEdit> projectFields24)
        {
            if (occurrenceNumber > 0)
            {
                CheckProjectField17_162a08(messages, ambulatoryModuleLevel, projectNumbers[occurrenceNumber - 1], projectFields16[occurrenceNumber - 1], projectFields17[occurrenceNumber - 1], projectFields18[occurrenceNumber - 1], projectFields19[occurrenceNumber - 1], projectFields20[occurrenceNumber - 1], projectFields21[occurrenceNumber - 1], projectFields22[occurrenceNumber - 1], projectFields23[occurrenceNumber - 1], projectFields24[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit projectNumber in projectNumbers)
                {
                    if (CheckProjectField17_162a08(messages, ambulatoryModuleLevel, projectNumber, projectFields16[projectNumber.OccurrenceNumber - 1], projectFields17[projectNumber.OccurrenceNumber - 1], projectFields18[projectNumber.OccurrenceNumber - 1], projectFields19[projectNumber.OccurrenceNumber - 1], projectFields20[projectNumber.OccurrenceNumber - 1], projectFields21[projectNumber.OccurrenceNumber - 1], projectFields22[projectNumber.OccurrenceNumber - 1], projectFields23[projectNumber.OccurrenceNumber - 1], projectFields24[projectNumber.OccurrenceNumber - 1]))
                        break;
                }
            }
        }

        /// <summary>
        /// 162a08: ED-PROJECT 150 "OTHER DATE" SUBMITTED WITH MISSING PROJECT 16
        /// </summary>
        /// <param name="projectNumber"></param>
        /// <param name="projectField16"></param>
        /// <param name="projectField17"></param>
        /// <param name="projectField18"></param>
        /// <param name="projectField19"></param>
        /// <param name="projectField20"></param>
        /// <param name="projectField21"></param>
        /// <returns></returns>
        private bool CheckProjectField17_162a08(IMessages messages, string ambulatoryModuleLevel, IFieldEdit projectNumber, IFieldEdit projectField16, IFieldEdit projectField17, IFieldEdit projectField18, IFieldEdit projectField19, IFieldEdit projectField20, IFieldEdit projectField21, IFieldEdit projectField22, IFieldEdit projectField23, IFieldEdit projectField24)
        {
            // Fires only for a project-150 occurrence outside ED1 and ED2 whose field 16 is empty.
            // ValidateValue is read through .Length directly, so every field passed here must hold
            // a string, never null.
            if (ambulatoryModuleLevel != "ED1" && ambulatoryModuleLevel != "ED2" && projectNumber.ValidateValue == "150" && projectField16.ValidateValue.Length == 0)
            {
                // One non-empty field among 17 to 24 is enough. For example, an empty field 16
                // with only field 19 filled raises 162a08, while all nine fields empty does not.
                if (projectField17.ValidateValue.Length > 0 || projectField18.ValidateValue.Length > 0 || projectField19.ValidateValue.Length > 0 || projectField20.ValidateValue.Length > 0 || projectField21.ValidateValue.Length > 0 || projectField22.ValidateValue.Length > 0 || projectField23.ValidateValue.Length > 0 || projectField24.ValidateValue.Length > 0)
                {
                    messages.Create("162a08", projectNumber, projectField16, projectField17, projectField18, projectField19, projectField20, projectField21, projectField22, projectField23, projectField24);
                    return true;
                }
            }
            messages.AddNotApplicableMessageKey("162a08");
            return false;
        }
        #endregion

        #region CheckProjectField17_162a09
        /// <summary>
        /// Dispatcher for 162a09. It takes the same field 16 to 24 lists as the 162a08 dispatcher
        /// and has its own stop-at-first-message loop.
        /// </summary>
        public override void ProjectField17_162a09(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectFields16, List<IFieldEdit> projectFields17, List<IFieldEdit> projectFields18, List<IFieldEdit> projectFields19, List<IFieldEdit> projectFields20, List<IFieldEdit> projectFields21, List<IFieldEdit> projectFields22, List<IFieldEdit> projectFields23, List<IFieldEdit> projectFields24)
        {
            if (occurrenceNumber > 0)
            {
                CheckProjectField17_162a09(messages, ambulatoryModuleLevel, projectNumbers[occurrenceNumber - 1], projectFields16[occurrenceNumber - 1], projectFields17[occurrenceNumber - 1], projectFields18[occurrenceNumber - 1], projectFields19[occurrenceNumber - 1], projectFields20[occurrenceNumber - 1], projectFields21[occurrenceNumber - 1], projectFields22[occurrenceNumber - 1], projectFields23[occurrenceNumber - 1], projectFields24[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit projectNumber in projectNumbers)
                {
                    if (CheckProjectField17_162a09(messages, ambulatoryModuleLevel, projectNumber, projectFields16[projectNumber.OccurrenceNumber - 1], projectFields17[projectNumber.OccurrenceNumber - 1], projectFields18[projectNumber.OccurrenceNumber - 1], projectFields19[projectNumber.OccurrenceNumber - 1], projectFields20[projectNumber.OccurrenceNumber - 1], projectFields21[projectNumber.OccurrenceNumber - 1], projectFields22[projectNumber.OccurrenceNumber - 1], projectFields23[projectNumber.OccurrenceNumber - 1], projectFields24[projectNumber.OccurrenceNumber - 1]))
                        break;
                }
            }
        }

        /// <summary>
        /// 162a09: ED-PROJECT 150 REGISTRATION DATE/TIME MISSING
        /// </summary>
        /// <param name="projectNumber"></param>
        /// <param name="projectField16"></param>
        /// <param name="projectField17"></param>
        /// <param name="projectField18"></param>
        /// <param name="projectField19"></param>
        /// <param name="projectField20"></param>
        /// <param name="projectField21"></param>
        /// <returns></returns>
        private bool CheckProjectField17_162a09(IMessages messages, string ambulatoryModuleLevel, IFieldEdit projectNumber, IFieldEdit projectField16, IFieldEdit projectField17, IFieldEdit projectField18, IFieldEdit projectField19, IFieldEdit projectField20, IFieldEdit projectField21, IFieldEdit projectField22, IFieldEdit projectField23, IFieldEdit projectField24)
        {
            // Applies the same module-level and project-150 gate as the other project-150 edits in
            // this region.
            if (ambulatoryModuleLevel != "ED1" && ambulatoryModuleLevel != "ED2" && projectNumber.ValidateValue == "150")
            {
                // Only the field 16 codes "1", "2" and "3" require the date and time fields. Any
                // other value, including an empty one, makes the edit not applicable.
                if (projectField16.ValidateValue == "1" || projectField16.ValidateValue == "2" || projectField16.ValidateValue == "3")
                {
                    // Unlike 162a08, this check needs all of fields 17 to 24 filled. With field 16
                    // = "2" and only field 24 empty, 162a09 is raised.
                    if (projectField17.ValidateValue.Length == 0 || projectField18.ValidateValue.Length == 0 || projectField19.ValidateValue.Length == 0 || projectField20.ValidateValue.Length == 0 || projectField21.ValidateValue.Length == 0 || projectField22.ValidateValue.Length == 0 || projectField23.ValidateValue.Length == 0 || projectField24.ValidateValue.Length == 0)
                    {
                        messages.Create("162a09", projectNumber, projectField16, projectField17, projectField18, projectField19, projectField20, projectField21, projectField22, projectField23, projectField24);
                        return true;
                    }
                }
            }
            messages.AddNotApplicableMessageKey("162a09");
            return false;
        }
        #endregion

        #region CheckProjectField17_162a10
        /// <summary>
        /// registrationDate is a single field, not a list. In the all-occurrences branch, every
        /// project-150 occurrence is compared with the same registration date.
        /// </summary>
        public override void ProjectField17_162a10(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectFields17, List<IFieldEdit> projectFields18, List<IFieldEdit> projectFields19, List<IFieldEdit> projectFields20, List<IFieldEdit> projectFields21, List<IFieldEdit> projectFields22, List<IFieldEdit> projectFields23, List<IFieldEdit> projectFields24, IFieldEdit registrationDate)
        {
            if (occurrenceNumber > 0)
            {
                CheckProjectField17_162a10(messages, ambulatoryModuleLevel, projectNumbers[occurrenceNumber - 1], projectFields17[occurrenceNumber - 1], projectFields18[occurrenceNumber - 1], projectFields19[occurrenceNumber - 1], projectFields20[occurrenceNumber - 1], projectFields21[occurrenceNumber - 1], projectFields22[occurrenceNumber - 1], projectFields23[occurrenceNumber - 1], projectFields24[occurrenceNumber - 1], registrationDate);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit projectNumber in projectNumbers)
                {
                    if (CheckProjectField17_162a10(messages, ambulatoryModuleLevel, projectNumber, projectFields17[projectNumber.OccurrenceNumber - 1], projectFields18[projectNumber.OccurrenceNumber - 1], projectFields19[projectNumber.OccurrenceNumber - 1], projectFields20[projectNumber.OccurrenceNumber - 1], projectFields21[projectNumber.OccurrenceNumber - 1], projectFields22[projectNumber.OccurrenceNumber - 1], projectFields23[projectNumber.OccurrenceNumber - 1], projectFields24[projectNumber.OccurrenceNumber - 1], registrationDate))
                        break;
                }
            }
        }

        /// <summary>
        /// 162a10: ED-PROJECT 150 DATE LESS THAN A 100 YEARS OLDER THAN ED REGISTRATION DATE
        /// </summary>
        /// <param name="projectNumber"></param>
        /// <param name="projectField17"></param>
        /// <param name="projectField18"></param>
        /// <param name="projectField19"></param>
        /// <param name="projectField20"></param>
        /// <param name="projectField21"></param>
        /// <returns></returns>
        private bool CheckProjectField17_162a10(IMessages messages, string ambulatoryModuleLevel, IFieldEdit projectNumber, IFieldEdit projectField17, IFieldEdit projectField18, IFieldEdit projectField19, IFieldEdit projectField20, IFieldEdit projectField21, IFieldEdit projectField22, IFieldEdit projectField23, IFieldEdit projectField24, IFieldEdit registrationDate)
        {
            if (ambulatoryModuleLevel != "ED1" && ambulatoryModuleLevel != "ED2" && projectNumber.ValidateValue == "150")
            {
                // The other date is built from the eight fields in the same way as in 162a06.
                string other150 = GetProject150_OtherDate(projectField17, projectField18, projectField19, projectField20, projectField21, projectField22, projectField23, projectField24);
                // Both strings must pass IsDate before DateDiffYears is called. The test is
                // strictly greater than 100, so a difference of 101 years raises 162a10 while
                // exactly 100 does not.
                if (cCommonMethods.IsDate(other150) && cCommonMethods.IsDate(registrationDate.ValidateValue) && cCommonMethods.DateDiffYears(other150, registrationDate.ValidateValue) > 100)
                {
                    messages.Create("162a10", projectNumber, projectField17, projectField18, projectField19, projectField20, projectField21, projectField22, projectField23, projectField24, registrationDate);
                    return true;
                }
            }
            messages.AddNotApplicableMessageKey("162a10");
            return false;
        }
        #endregion
        #endregion

        #region Project Field 17
        #region CheckProjectField17_96a03

        /// <summary>
        /// Dispatcher for 96a03. It takes only the field 17 list, so its all-occurrences branch
        /// iterates that list itself and no project number is involved.
        /// </summary>
        public override void ProjectField17_96a03(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectFields17)
        {
            if (occurrenceNumber > 0)
            {
                CheckProjectField17_96a03(messages, ambulatoryModuleLevel, projectFields17[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                // Walks the field 17 entries in list order and stops at the first one that raises
                // 96a03.
                foreach (IFieldEdit field in projectFields17)
                {
                    if (CheckProjectField17_96a03(messages, ambulatoryModuleLevel, field))
                        break;
                }
            }
        }

        /// <summary>
        /// 96a03: PROJECT 26 DATE FORMAT IS INVALID
        /// XX-nnnnn
        /// </summary>
        /// <param name="projectField17"></param>
        /// <returns></returns>
        private bool CheckProjectField17_96a03(IMessages messages, string ambulatoryModuleLevel, IFieldEdit projectField17)
        {
            // No module-level or project-number condition applies here. The edit fires when field
            // 17 has a value but the string returned by its Right(1) member has zero length.
            if (projectField17.ValidateValue.Length > 0 && projectField17.Right(1).Length == 0)
            {
                messages.Create("96a03", projectField17);
                return true;
            }
            messages.AddNotApplicableMessageKey("96a03");
            return false;
        }
        #endregion
        #endregion
        #region Project Field 18
        #region CheckProjectField18_163a01

        /// <summary>
        /// Dispatcher for 163a01. It pairs each project number with the field 18 of the same
        /// occurrence, using the same 1-based indexing as the other dispatchers.
        /// </summary>
        public override void ProjectField18_163a01(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectFields18)
        {
            if (occurrenceNumber > 0)
            {
                CheckProjectField18_163a01(messages, ambulatoryModuleLevel, projectNumbers[occurrenceNumber - 1], projectFields18[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit projectNumber in projectNumbers)
                {
                    if (CheckProjectField18_163a01(messages, ambulatoryModuleLevel, projectNumber, projectFields18[projectNumber.OccurrenceNumber - 1]))
                        break;
                }
            }
        }

        /// <summary>
        /// 163a01: ED-PROJECT 27 POSTED WITHOUT PROJECT 26
        /// </summary>
        /// <param name="projectNumber"></param>
        /// <param name="projectField18"></param>
        /// <returns></returns>
        private bool CheckProjectField18_163a01(IMessages messages, string ambulatoryModuleLevel, IFieldEdit projectNumber, IFieldEdit projectField18)
        {
            // Applies at every module level. Field 18 carrying a value while the project number of
            // the same occurrence is empty raises 163a01. If both are empty, or the project number
            // is present, the edit is not applicable.
            if (projectNumber.ValidateValue.Length == 0 && projectField18.ValidateValue.Length > 0)
            {
                messages.Create("163a01", projectNumber, projectField18);
                return true;
            }
            messages.AddNotApplicableMessageKey("163a01");
            return false;
        }
        #endregion
        #endregion
        #region Project Field 19
        #region CheckProjectField19_164a01

        /// <summary>
        /// Dispatcher for 164a01, the field 19 counterpart of the 163a01 dispatcher.
        /// </summary>
        public override void ProjectField19_164a01(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectFields19)
        {
            if (occurrenceNumber > 0)
            {
                CheckProjectField19_164a01(messages, ambulatoryModuleLevel, projectNumbers[occurrenceNumber - 1], projectFields19[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit projectNumber in projectNumbers)
                {
                    if (CheckProjectField19_164a01(messages, ambulatoryModuleLevel, projectNumber, projectFields19[projectNumber.OccurrenceNumber - 1]))
                        break;
                }
            }
        }

        /// <summary>
        /// 164a01: ED-PROJECT 28 POSTED WITHOUT PROJECT 26
        /// </summary>
        /// <param name="projectNumber"></param>
        /// <param name="projectField19"></param>
        /// <returns></returns>
        private bool CheckProjectField19_164a01(IMessages messages, string ambulatoryModuleLevel, IFieldEdit projectNumber, IFieldEdit projectField19)
        {
            // Same rule as 163a01, applied to field 19: a value posted with an empty project
            // number is reported, whatever the module level.
            if (projectNumber.ValidateValue.Length == 0 && projectField19.ValidateValue.Length > 0)
            {
                messages.Create("164a01", projectNumber, projectField19);
                return true;
            }
            messages.AddNotApplicableMessageKey("164a01");
            return false;
        }
        #endregion
        #endregion
        #region Project Field 20
        #region CheckProjectField20_165a01

        /// <summary>
        /// Dispatcher for 165a01, pairing each project number with field 20 of its occurrence.
        /// </summary>
        public override void ProjectField20_165a01(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectFields20)
        {
            if (occurrenceNumber > 0)
            {
                CheckProjectField20_165a01(messages, ambulatoryModuleLevel, projectNumbers[occurrenceNumber - 1], projectFields20[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit projectNumber in projectNumbers)
                {
                    if (CheckProjectField20_165a01(messages, ambulatoryModuleLevel, projectNumber, projectFields20[projectNumber.OccurrenceNumber - 1]))
                        break;
                }
            }
        }

        /// <summary>
        /// 165a01: ED-PROJECT 29 POSTED WITHOUT PROJECT 26
        /// </summary>
        /// <param name="projectNumber"></param>
        /// <param name="projectField20"></param>
        /// <returns></returns>
        private bool CheckProjectField20_165a01(IMessages messages, string ambulatoryModuleLevel, IFieldEdit projectNumber, IFieldEdit projectField20)
        {
            // Reports field 20 filled without a project number. The module level plays no part in
            // this condition.
            if (projectNumber.ValidateValue.Length == 0 && projectField20.ValidateValue.Length > 0)
            {
                messages.Create("165a01", projectNumber, projectField20);
                return true;
            }
            messages.AddNotApplicableMessageKey("165a01");
            return false;
        }
        #endregion
        #endregion
        #region Project Field 21
        #region CheckProjectField21_166a01

        /// <summary>
        /// Dispatcher for 166a01, pairing each project number with field 21 of its occurrence.
        /// </summary>
        public override void ProjectField21_166a01(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectFields21)
        {
            if (occurrenceNumber > 0)
            {
                CheckProjectField21_166a01(messages, ambulatoryModuleLevel, projectNumbers[occurrenceNumber - 1], projectFields21[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit projectNumber in projectNumbers)
                {
                    if (CheckProjectField21_166a01(messages, ambulatoryModuleLevel, projectNumber, projectFields21[projectNumber.OccurrenceNumber - 1]))
                        break;
                }
            }
        }

        /// <summary>
        /// 166a01: ED-PROJECT 30 POSTED WITHOUT PROJECT 26
        /// </summary>
        /// <param name="projectNumber"></param>
        /// <param name="projectField21"></param>
        /// <returns></returns>
        private bool CheckProjectField21_166a01(IMessages messages, string ambulatoryModuleLevel, IFieldEdit projectNumber, IFieldEdit projectField21)
        {
            // Field 21 holding a value while the project number is empty raises 166a01. Any other
            // combination is not applicable.
            if (projectNumber.ValidateValue.Length == 0 && projectField21.ValidateValue.Length > 0)
            {
                messages.Create("166a01", projectNumber, projectField21);
                return true;
            }
            messages.AddNotApplicableMessageKey("166a01");
            return false;
        }
        #endregion

        #region CheckProjectField21_166a15
        /// <summary>
        /// Dispatcher for 166a15. Fields 21 to 24 of the selected occurrence are passed together
        /// because the check validates their combined text.
        /// </summary>
        public override void ProjectField21_166a15(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectFields21, List<IFieldEdit> projectFields22, List<IFieldEdit> projectFields23, List<IFieldEdit> projectFields24)
        {
            if (occurrenceNumber > 0)
            {
                CheckProjectField21_166a15(messages, ambulatoryModuleLevel, projectNumbers[occurrenceNumber - 1], projectFields21[occurrenceNumber - 1], projectFields22[occurrenceNumber - 1], projectFields23[occurrenceNumber - 1], projectFields24[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit projectNumber in projectNumbers)
                {
                    if (CheckProjectField21_166a15(messages, ambulatoryModuleLevel, projectNumber, projectFields21[projectNumber.OccurrenceNumber - 1], projectFields22[projectNumber.OccurrenceNumber - 1], projectFields23[projectNumber.OccurrenceNumber - 1], projectFields24[projectNumber.OccurrenceNumber - 1]))
                        break;
                }
            }
        }

        /// <summary>
        /// 166a15: ED-PROJECT 280 INVALID CHARACTERS
        /// </summary>
        /// <param name="projectNumber"></param>
        /// <param name="projectField21"></param>
        /// <param name="projectField22"></param>
        /// <param name="projectField23"></param>
        /// <param name="projectField24"></param>
        /// <returns></returns>
        private bool CheckProjectField21_166a15(IMessages messages, string ambulatoryModuleLevel, IFieldEdit projectNumber, IFieldEdit projectField21, IFieldEdit projectField22, IFieldEdit projectField23, IFieldEdit projectField24)
        {
            // Only project 280 occurrences are checked, and only when the module level is neither
            // ED1 nor ED2.
            if (ambulatoryModuleLevel != "ED1" && ambulatoryModuleLevel != "ED2" && projectNumber.ValidateValue == "280")
            {
                // If all four fields are empty there is nothing to validate, and the edit is
                // recorded as not applicable.
                if (projectField21.ValidateValue.Length > 0 || projectField22.ValidateValue.Length > 0 || projectField23.ValidateValue.Length > 0 || projectField24.ValidateValue.Length > 0)
                {
                    // The four values are joined in order and tested as one string, so "AB", "",
                    // "12", "" is tested as "AB12". The message names all four fields, not just
                    // the one that holds the rejected character.
                    if (!cCommonMethods.IsAlphaNumber(projectField21.ValidateValue + projectField22.ValidateValue + projectField23.ValidateValue + projectField24.ValidateValue))
                    {
                        messages.Create("166a15", projectNumber, projectField21, projectField22, projectField23, projectField24);
                        return true;
                    }
                }
            }
            messages.AddNotApplicableMessageKey("166a15");
            return false;
        }
        #endregion
        #endregion
        #region Project Field 22
        #region CheckProjectField22_167a01

        /// <summary>
        /// Dispatcher for 167a01, pairing each project number with field 22 of its occurrence.
        /// </summary>
        public override void ProjectField22_167a01(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectFields22)
        {
            if (occurrenceNumber > 0)
            {
                CheckProjectField22_167a01(messages, ambulatoryModuleLevel, projectNumbers[occurrenceNumber - 1], projectFields22[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit projectNumber in projectNumbers)
                {
                    if (CheckProjectField22_167a01(messages, ambulatoryModuleLevel, projectNumber, projectFields22[projectNumber.OccurrenceNumber - 1]))
                        break;
                }
            }
        }

        /// <summary>
        /// 167a01: ED-PROJECT 31 POSTED WITHOUT PROJECT 26
        /// </summary>
        /// <param name="projectNumber"></param>
        /// <param name="projectField22"></param>
        /// <returns></returns>
        private bool CheckProjectField22_167a01(IMessages messages, string ambulatoryModuleLevel, IFieldEdit projectNumber, IFieldEdit projectField22)
        {
            // Field 22 posted with an empty project number raises 167a01, whatever the module
            // level.
            if (projectNumber.ValidateValue.Length == 0 && projectField22.ValidateValue.Length > 0)
            {
                messages.Create("167a01", projectNumber, projectField22);
                return true;
            }
            messages.AddNotApplicableMessageKey("167a01");
            return false;
        }
        #endregion
        #endregion
        #region Project Field 23
        #region CheckProjectField23_168a01

        /// <summary>
        /// Dispatcher for 168a01, pairing each project number with field 23 of its occurrence.
        /// </summary>
        public override void ProjectField23_168a01(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectFields23)
        {
            if (occurrenceNumber > 0)
            {
                CheckProjectField23_168a01(messages, ambulatoryModuleLevel, projectNumbers[occurrenceNumber - 1], projectFields23[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit projectNumber in projectNumbers)
                {
                    if (CheckProjectField23_168a01(messages, ambulatoryModuleLevel, projectNumber, projectFields23[projectNumber.OccurrenceNumber - 1]))
                        break;
                }
            }
        }

        /// <summary>
        /// 168a01: ED-PROJECT 32 POSTED WITHOUT PROJECT 26
        /// </summary>
        /// <param name="projectNumber"></param>
        /// <param name="projectField23"></param>
        /// <returns></returns>
        private bool CheckProjectField23_168a01(IMessages messages, string ambulatoryModuleLevel, IFieldEdit projectNumber, IFieldEdit projectField23)
        {
            // Field 23 holding a value while the project number is empty raises 168a01. Both
            // values empty is not an error.
            if (projectNumber.ValidateValue.Length == 0 && projectField23.ValidateValue.Length > 0)
            {
                messages.Create("168a01", projectNumber, projectField23);
                return true;
            }
            messages.AddNotApplicableMessageKey("168a01");
            return false;
        }
        #endregion
        #endregion
        #region Project Field 24
        #region CheckProjectField24_169a01

        /// <summary>
        /// Dispatcher for 169a01, pairing each project number with field 24 of its occurrence. It
        /// is the last of the per-field posted-without-project edits.
        /// </summary>
        public override void ProjectField24_169a01(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectFields24)
        {
            if (occurrenceNumber > 0)
            {
                CheckProjectField24_169a01(messages, ambulatoryModuleLevel, projectNumbers[occurrenceNumber - 1], projectFields24[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit projectNumber in projectNumbers)
                {
                    if (CheckProjectField24_169a01(messages, ambulatoryModuleLevel, projectNumber, projectFields24[projectNumber.OccurrenceNumber - 1]))
                        break;
                }
            }
        }

        /// <summary>
        /// 169a01: ED-PROJECT 33 POSTED WITHOUT PROJECT 26
        /// </summary>
        /// <param name="projectNumber"></param>
        /// <param name="projectField24"></param>
        /// <returns></returns>
        private bool CheckProjectField24_169a01(IMessages messages, string ambulatoryModuleLevel, IFieldEdit projectNumber, IFieldEdit projectField24)
        {
            // Field 24 posted with an empty project number raises 169a01. As with fields 18 to 23,
            // there is no module-level gate.
            if (projectNumber.ValidateValue.Length == 0 && projectField24.ValidateValue.Length > 0)
            {
                messages.Create("169a01", projectNumber, projectField24);
                return true;
            }
            messages.AddNotApplicableMessageKey("169a01");
            return false;
        }
        #endregion
        #endregion
        #region Program Area
        #region Program Area 9802

        /// <summary>
        /// 9802: Message if a value is entered in Field 12 (Program Area) that is not a valid program area code.
        /// </summary>
        /// <param name="programArea"></param>
        public override void ProgramArea_9802(IMessages messages, string ambulatoryModuleLevel, IFieldEdit programArea)
        {
            // The accepted program-area codes: 13 entries, each two upper-case letters. The set is
            // rebuilt on every call.
            HashSet<string> programAreaList = new HashSet<string> { "AU", "CN", "GI", "MH", "NE", "PR", "RE", "RS", "SP", "SW", "PT", "OT", "RC" };
            // The input is upper-cased before the lookup, so "au" is accepted as "AU". An empty
            // field is not an error, and levels ED1 and ED2 skip the check entirely.
            if (ambulatoryModuleLevel != "ED1" && ambulatoryModuleLevel != "ED2" && programArea.ValidateValue.Length > 0 && !programAreaList.Contains(programArea.ValidateValue.ToUpper()))
            {
                // Unlike the project edits, this check has no occurrence loop and no return value.
                // The single program-area field produces either one 9802 message or the
                // not-applicable key.
                messages.Create("9802", programArea);
            }
            else
            {
                messages.AddNotApplicableMessageKey("9802");
            }
        }

        #endregion
        #endregion
    }
}
