/*
 * Validates the fields of each project 150 occurrence on an ambulatory record, with one rule per
 * region and each rule raising its own message key. Each public override chooses which occurrences
 * to test, and its private check tests one occurrence. On a failure the check calls
 * messages.Create with the offending fields and returns true; on a pass it registers the key
 * through AddNotApplicableMessageKey and returns false. The project number list and each field
 * list are read in parallel: occurrence number n is found at index n - 1, so the lists must line
 * up and hold every occurrence named. Most value rules skip the ED1 and ED2 module levels, while
 * the rules about a field filled without a project number apply at every level.
 */
using System;
using System.Collections.Generic;
using LORLANIX.Common;
using LORLANIX.Utility;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public partial class NACRS_EditMethods2013 : NACRS_EditMethodsBase
    {     
        #region Project 150 - Additional Intervention Service (4)
        #region Rule 156a01
        /// <summary>
        /// Rule 156a01: a record whose level is not ED1 or ED2 and whose project number is 150 must
        /// have Project Field 11 filled, so an empty value raises the message. This check takes a
        /// single occurrence; the caller decides which one to pass.
        /// </summary>
        private bool CheckProjectField11_156a01(IMessages messages, string ambulatoryModuleLevel, IFieldEdit projectNumber,
         IFieldEdit projectField11)
        {
            // ED1 and ED2 are compared exactly, so any other level string, including an empty one,
            // lets the rule apply.
            if (ambulatoryModuleLevel != "ED1" &&
                ambulatoryModuleLevel != "ED2" &&
                projectNumber.ValidateValue == "150" &&
                projectField11.ValidateValue.Length == 0)
            {
                // Both fields are attached to the message, so it can point at the project number
                // and at the empty Field 11.
                messages.Create("156a01", projectNumber, projectField11);
                return true;
            }
            // A passing occurrence still records the key with the messages object, so each
            // evaluated occurrence that passes leaves a not-applicable entry for this rule.
            messages.AddNotApplicableMessageKey("156a01");//Message aggregation
            return false;
        }
        #endregion
        #region Rule 156a02
        /// <summary>
        /// An occurrenceNumber above zero tests only that occurrence. Zero tests all of them in
        /// order and stops at the first failure, so at most one 156a02 message comes from a call. A
        /// negative number does nothing. A number larger than the list counts throws from the List
        /// indexer.
        /// </summary>
        public override void ProjectField11_156a02(string ambulatoryModuleLevel,
            IMessages messages,
            int occurrenceNumber,
            List<IFieldEdit> projectNumbers,
            List<IFieldEdit> projectFields11)
        {
            if (occurrenceNumber > 0)
            {
                CheckProjectField11_156a02(messages, ambulatoryModuleLevel, projectNumbers[occurrenceNumber - 1], projectFields11[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit f in projectNumbers)
                {
                    // Field 11 is looked up by the project number's own OccurrenceNumber, not by
                    // loop position. A project number with occurrence 3 is paired with
                    // projectFields11[2] however projectNumbers is ordered.
                    if (CheckProjectField11_156a02(messages, ambulatoryModuleLevel, f, projectFields11[f.OccurrenceNumber - 1]))
                    {
                        // Ends on the first failure; every occurrence tested before it has already
                        // added the not-applicable key.
                        return;
                    }
                }
            }
        }
        private bool CheckProjectField11_156a02(IMessages messages, string ambulatoryModuleLevel, IFieldEdit projectNumber,
         IFieldEdit projectField11)
        {
            // The allowed values are exactly the single digits 0 to 9, and the set is rebuilt on
            // every call.
            HashSet<string> validTypes = new HashSet<string> { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" };
            // An empty Field 11 is left to rule 156a01, so this rule fires only on a filled value
            // outside the set. For example, "10", "A" or " 1" each raise 156a02, while "7" passes.
            if (ambulatoryModuleLevel != "ED1" &&
                ambulatoryModuleLevel != "ED2" &&
                projectNumber.ValidateValue == "150" &&
                projectField11.ValidateValue.Length > 0 && !validTypes.Contains(projectField11.ValidateValue))
            {
                messages.Create("156a02", projectNumber, projectField11);
                return true;
            }
            messages.AddNotApplicableMessageKey("156a02");//Message aggregation
            return false;
        }
        #endregion
        #region Rule 156a05
        /// <summary>
        /// Same dispatch as 156a02: a positive number tests one occurrence, and zero tests all
        /// occurrences up to the first failure.
        /// </summary>
        public override void ProjectField11_156a05(string ambulatoryModuleLevel,
            IMessages messages,
            int occurrenceNumber,
            List<IFieldEdit> projectNumbers,
            List<IFieldEdit> projectFields11)
        {
            if (occurrenceNumber > 0)
            {
                CheckProjectField11_156a05(messages, ambulatoryModuleLevel, projectNumbers[occurrenceNumber - 1], projectFields11[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit f in projectNumbers)
                {
                    if (CheckProjectField11_156a05(messages, ambulatoryModuleLevel, f, projectFields11[f.OccurrenceNumber - 1]))
                    {
                        return;
                    }
                }
            }
        }
        private bool CheckProjectField11_156a05(IMessages messages, string ambulatoryModuleLevel, IFieldEdit projectNumber,
         IFieldEdit projectField11)
        {
            // Rule 156a05 applies at every module level and for any project. With project number
            // "" and Field 11 "3" it fires; with both empty, or with both filled, it passes.
            if (projectNumber.ValidateValue.Length == 0 &&
                projectField11.ValidateValue.Length > 0)
            {
                messages.Create("156a05", projectNumber, projectField11);
                return true;
            }
            messages.AddNotApplicableMessageKey("156a05");//Message aggregation
            return false;
        }
        #endregion
        #endregion

        #region Project 157 - Additional Intervention Service (5)
        #region Rule 157a01
        /// <summary>
        /// Dispatcher for 157a01, which hands Fields 11 to 15 of the same occurrence to the check.
        /// All six lists must be indexable by occurrence number minus one, or the List indexer
        /// throws.
        /// </summary>
        public override void ProjectField12_157a01(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectNumbers, 
            List<IFieldEdit> projectFields11s, List<IFieldEdit> projectFields12s, List<IFieldEdit> projectFields13s, List<IFieldEdit> projectFields14s, List<IFieldEdit> projectFields15s)
        {
            if (occurrenceNumber > 0)
            {
                CheckProjectField12_157a01(messages, ambulatoryModuleLevel, projectNumbers[occurrenceNumber - 1], projectFields11s[occurrenceNumber - 1], 
                    projectFields12s[occurrenceNumber - 1], projectFields13s[occurrenceNumber - 1],projectFields14s[occurrenceNumber -1], projectFields15s[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                // The loop stops at the first occurrence that fails, so at most one 157a01 message
                // is raised when all occurrences are checked.
                foreach (IFieldEdit f in projectNumbers)
                {
                    if (CheckProjectField12_157a01(messages, ambulatoryModuleLevel, f, projectFields11s[f.OccurrenceNumber - 1], 
                        projectFields12s[f.OccurrenceNumber - 1], projectFields13s[f.OccurrenceNumber - 1], projectFields14s[f.OccurrenceNumber - 1], projectFields15s[f.OccurrenceNumber - 1]))
                    {
                        return;
                    }
                }
            }
        }
        private bool CheckProjectField12_157a01(IMessages messages, string ambulatoryModuleLevel, IFieldEdit projectNumber, IFieldEdit projectField11, 
            IFieldEdit projectField12, IFieldEdit projectField13, IFieldEdit projectField14, IFieldEdit projectField15)
        {
            // Unlike the set in 156a02, this one leaves out "0", because Field 11 "0" is handled
            // by rule 157a04 instead.
            HashSet<string> validTypes = new HashSet<string> { "1", "2", "3", "4", "5", "6", "7", "8", "9" };
            // Fires when Field 11 is a digit from 1 to 9 but Fields 12 to 15 are all empty. Field
            // 11 "2" with nothing in 12 to 15 raises 157a01, while a Field 11 of "0", an empty
            // value or a non-digit never does.
            if (ambulatoryModuleLevel != "ED1" &&
                ambulatoryModuleLevel != "ED2" &&
                projectNumber.ValidateValue == "150" &&
                validTypes.Contains(projectField11.ValidateValue) &&
                projectField12.ValidateValue.Length == 0 &&
                projectField13.ValidateValue.Length == 0 &&
                projectField14.ValidateValue.Length == 0 &&
                projectField15.ValidateValue.Length == 0)
            {
                // All six fields are attached, so the message covers Field 11 and every field of
                // which at least one was expected.
                messages.Create("157a01", projectNumber, projectField11, projectField12, projectField13, projectField14, projectField15);
                return true;
            }
            messages.AddNotApplicableMessageKey("157a01"); //Message aggregation
            return false;
        }
        #endregion
        #region Rule 157a04
        /// <summary>
        /// Dispatcher for 157a04, using the same single-occurrence or first-failure scheme as
        /// 157a01 over the same five field lists.
        /// </summary>
        public override void ProjectField12_157a04(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectNumbers,
            List<IFieldEdit> projectFields11, List<IFieldEdit> projectFields12, List<IFieldEdit> projectFields13, List<IFieldEdit> projectFields14, List<IFieldEdit> projectFields15)
        {
            if (occurrenceNumber > 0)
            {
                CheckProjectField12_157a04(messages, ambulatoryModuleLevel, projectNumbers[occurrenceNumber - 1], projectFields11[occurrenceNumber - 1],
                    projectFields12[occurrenceNumber - 1], projectFields13[occurrenceNumber - 1], projectFields14[occurrenceNumber - 1], projectFields15[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit f in projectNumbers)
                {
                    if (CheckProjectField12_157a04(messages, ambulatoryModuleLevel, f, projectFields11[f.OccurrenceNumber - 1],
                        projectFields12[f.OccurrenceNumber - 1], projectFields13[f.OccurrenceNumber - 1], projectFields14[f.OccurrenceNumber - 1], projectFields15[f.OccurrenceNumber - 1]))
                    {
                        return;
                    }
                }
            }
        }
        private bool CheckProjectField12_157a04(IMessages messages, string ambulatoryModuleLevel, IFieldEdit projectNumber, IFieldEdit projectField11,
            IFieldEdit projectField12, IFieldEdit projectField13, IFieldEdit projectField14, IFieldEdit projectField15)
        {
            // Counterpart of 157a01: Field 11 "0" together with any filled field among 12 to 15
            // raises 157a04, for example "0" with Field 13 "X". Field 11 "0" with Fields 12 to 15
            // all empty passes both rules.
            if (ambulatoryModuleLevel != "ED1" &&
                ambulatoryModuleLevel != "ED2" &&
                projectNumber.ValidateValue == "150" &&
                projectField11.ValidateValue == "0" &&
                ( projectField12.ValidateValue.Length > 0 ||
                  projectField13.ValidateValue.Length > 0 ||
                  projectField14.ValidateValue.Length > 0 ||
                  projectField15.ValidateValue.Length > 0)) 
            {
                // All six fields are attached, so the message can point at whichever of Fields 12
                // to 15 was filled.
                messages.Create("157a04", projectNumber, projectField11, projectField12, projectField13, projectField14, projectField15);
                return true;
            }
            messages.AddNotApplicableMessageKey("157a04"); //Message aggregation
            return false;
        }
        #endregion
        #region Rule 157a05
        /// <summary>
        /// Dispatcher for 157a05, pairing each project number with the Field 12 of the same
        /// occurrence number.
        /// </summary>
        public override void ProjectField12_157a05(string ambulatoryModuleLevel,
            IMessages messages,
            int occurrenceNumber,
            List<IFieldEdit> projectNumbers,
            List<IFieldEdit> projectFields12)
        {
            if (occurrenceNumber > 0)
            {
                CheckProjectField12_157a05(messages, ambulatoryModuleLevel, projectNumbers[occurrenceNumber - 1], projectFields12[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit f in projectNumbers)
                {
                    if (CheckProjectField12_157a05(messages, ambulatoryModuleLevel, f, projectFields12[f.OccurrenceNumber - 1]))
                    {
                        return;
                    }
                }
            }
        }
        private bool CheckProjectField12_157a05(IMessages messages, string ambulatoryModuleLevel, IFieldEdit projectNumber,
         IFieldEdit projectField12)
        {
            // Rule 157a05 checks at every level and for any project whether Field 12 is filled
            // while the project number is empty. Project number "" with Field 12 "4" raises it.
            if (projectNumber.ValidateValue.Length == 0 &&
                projectField12.ValidateValue.Length > 0)
            {
                messages.Create("157a05", projectNumber, projectField12);
                return true;
            }
            messages.AddNotApplicableMessageKey("157a05");//Message aggregation
            return false;
        }
        #endregion
        #endregion

        #region Project 158 - Additional Intervention Service (6)
        #region Rule 158a05
        /// <summary>
        /// Dispatcher for 158a05, pairing each project number with the Field 13 of the same
        /// occurrence number.
        /// </summary>
        public override void ProjectField13_158a05(string ambulatoryModuleLevel,
            IMessages messages,
            int occurrenceNumber,
            List<IFieldEdit> projectNumbers,
            List<IFieldEdit> projectFields13)
        {
            if (occurrenceNumber > 0)
            {
                CheckProjectField13_158a05(messages, ambulatoryModuleLevel, projectNumbers[occurrenceNumber - 1], projectFields13[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit f in projectNumbers)
                {
                    if (CheckProjectField13_158a05(messages, ambulatoryModuleLevel, f, projectFields13[f.OccurrenceNumber - 1]))
                    {
                        return;
                    }
                }
            }
        }
        private bool CheckProjectField13_158a05(IMessages messages, string ambulatoryModuleLevel, IFieldEdit projectNumber,
         IFieldEdit projectField13)
        {
            // Rule 158a05 flags a filled Field 13 whose project number is empty, whatever the
            // module level.
            if (projectNumber.ValidateValue.Length == 0 &&
                projectField13.ValidateValue.Length > 0)
            {
                messages.Create("158a05", projectNumber, projectField13);
                return true;
            }
            messages.AddNotApplicableMessageKey("158a05");//Message aggregation
            return false;
        }
        #endregion
        #endregion

        #region Project 159 - Additional Intervention Service (7)
        #region Rule 159a01
        /// <summary>
        /// Dispatcher for 159a01, pairing each project number with the Field 14 of the same
        /// occurrence number.
        /// </summary>
        public override void ProjectField14_159a01(string ambulatoryModuleLevel,
            IMessages messages,
            int occurrenceNumber,
            List<IFieldEdit> projectNumbers,
            List<IFieldEdit> projectFields14)
        {
            if (occurrenceNumber > 0)
            {
                CheckProjectField14_159a01(messages, ambulatoryModuleLevel, projectNumbers[occurrenceNumber - 1], projectFields14[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit f in projectNumbers)
                {
                    if (CheckProjectField14_159a01(messages, ambulatoryModuleLevel, f, projectFields14[f.OccurrenceNumber - 1]))
                    {
                        return;
                    }
                }
            }
        }
        private bool CheckProjectField14_159a01(IMessages messages, string ambulatoryModuleLevel, IFieldEdit projectNumber,
         IFieldEdit projectField14)
        {
            // Rule 159a01 flags a filled Field 14 whose project number is empty, whatever the
            // module level.
            if (projectNumber.ValidateValue.Length == 0 &&
                projectField14.ValidateValue.Length > 0)
            {
                messages.Create("159a01", projectNumber, projectField14);
                return true;
            }
            messages.AddNotApplicableMessageKey("159a01");//Message aggregation
            return false;
        }
        #endregion

        #region Rule 93a03: Project Field 14
        /// <summary>
        /// Validate record if there is a Project Field 14 value: its last character must not be blank.
        /// </summary>
        /// <param name="ambulatoryModuleLevel">The level of the abmulatory module</param>
        /// <param name="messages">the messages object</param>
        /// <param name="occurrenceNumber">the occurrence number</param>
        /// <param name="projectFields14">the Project Field 14 collection</param>
        public override void ProjectField14_93a03(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectFields14)
        {
            // Rule 93a03 is driven by the Field 14 list alone. A positive occurrence number
            // indexes that list directly, and zero walks every Field 14 entry in list order,
            // whatever the project number.
            if (occurrenceNumber > 0)
            {
                CheckProjectField14_93a03(messages, ambulatoryModuleLevel, projectFields14[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit f in projectFields14)
                {
                    if (CheckProjectField14_93a03(messages, ambulatoryModuleLevel, f))
                    {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Validate record if there is a Project Field 14 value: its last character must not be blank.
        /// </summary>
        /// <param name="messages">the messages object</param>
        /// <param name="ambulatoryModuleLevel">The level of the abmulatory module</param>
        /// <param name="projectField14">the Project Field 14</param>
        private bool CheckProjectField14_93a03(IMessages messages, string ambulatoryModuleLevel, IFieldEdit projectField14)
        {
            // An empty value is skipped. A value such as "AB " whose rightmost character trims to
            // nothing raises 93a03, while "AB" does not.
            if (projectField14.ValidateValue.Length > 0 &&
                projectField14.Right(1).Trim().Length == 0)
            {
                messages.Create("93a03", projectField14);
                return true;
            }
            messages.AddNotApplicableMessageKey("93a03");//Message aggregation
            return false;
        }

        #endregion
        #endregion

        #region Project 160 - Additional Intervention Service (8)
        #region Rule 160a01
        /// <summary>
        /// Dispatcher for 160a01, pairing each project number with the Field 15 of the same
        /// occurrence number.
        /// </summary>
        public override void ProjectField15_160a01(string ambulatoryModuleLevel,
            IMessages messages,
            int occurrenceNumber,
            List<IFieldEdit> projectNumbers,
            List<IFieldEdit> projectFields15)
        {
            if (occurrenceNumber > 0)
            {
                CheckProjectField15_160a01(messages, ambulatoryModuleLevel, projectNumbers[occurrenceNumber - 1], projectFields15[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit f in projectNumbers)
                {
                    if (CheckProjectField15_160a01(messages, ambulatoryModuleLevel, f, projectFields15[f.OccurrenceNumber - 1]))
                    {
                        return;
                    }
                }
            }
        }
        private bool CheckProjectField15_160a01(IMessages messages, string ambulatoryModuleLevel, IFieldEdit projectNumber,
         IFieldEdit projectField15)
        {
            // Rule 160a01 flags a filled Field 15 whose project number is empty, whatever the
            // module level.
            if (projectNumber.ValidateValue.Length == 0 &&
                projectField15.ValidateValue.Length > 0)
            {
                messages.Create("160a01", projectNumber, projectField15);
                return true;
            }
            messages.AddNotApplicableMessageKey("160a01");//Message aggregation
            return false;
        }
        #endregion

        #region Rule 94a03: Project Field 15
        /// <summary>
        /// Validate record if there is a Project Field 15 value: its last character must not be blank.
        /// </summary>
        /// <param name="ambulatoryModuleLevel">The level of the abmulatory module</param>
        /// <param name="messages">the messages object</param>
        /// <param name="occurrenceNumber">the occurrence number</param>
        /// <param name="projectFields15">the Project Field 15 collection</param>
        public override void ProjectField15_94a03(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectFields15)
        {
            // Like 93a03, this dispatcher uses only the Field 15 list, so it tests entries without
            // regard to their project number.
            if (occurrenceNumber > 0)
            {
                CheckProjectField15_94a03(messages, ambulatoryModuleLevel, projectFields15[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit f in projectFields15)
                {
                    if (CheckProjectField15_94a03(messages, ambulatoryModuleLevel, f))
                    {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Validate record if there is a Project Field 15 value: its last character must not be blank.
        /// </summary>
        /// <param name="messages">the messages object</param>
        /// <param name="ambulatoryModuleLevel">The level of the abmulatory module</param>
        /// <param name="projectField15">the Project Field 15</param>
        private bool CheckProjectField15_94a03(IMessages messages, string ambulatoryModuleLevel, IFieldEdit projectField15)
        {
            // An empty Field 15 passes. A value ending in a blank, such as "9 ", trims to an empty
            // last character and raises 94a03.
            if (projectField15.ValidateValue.Length > 0 &&
                projectField15.Right(1).Trim().Length == 0)
            {
                messages.Create("94a03", projectField15);
                return true;
            }
            messages.AddNotApplicableMessageKey("94a03");//Message aggregation
            return false;
        }

        #endregion
        #endregion

        #region Project 161 - Additional Intervention Service (9)
        #region Rule 161a01
        /// <summary>
        /// Dispatcher for 161a01, pairing each project number with the Field 16 of the same
        /// occurrence number.
        /// </summary>
        public override void ProjectField16_161a01(string ambulatoryModuleLevel,
            IMessages messages,
            int occurrenceNumber,
            List<IFieldEdit> projectNumbers,
            List<IFieldEdit> projectFields16)
        {
            if (occurrenceNumber > 0)
            {
                CheckProjectField16_161a01(messages, ambulatoryModuleLevel, projectNumbers[occurrenceNumber - 1], projectFields16[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit f in projectNumbers)
                {
                    if (CheckProjectField16_161a01(messages, ambulatoryModuleLevel, f, projectFields16[f.OccurrenceNumber - 1]))
                    {
                        return;
                    }
                }
            }
        }
        private bool CheckProjectField16_161a01(IMessages messages, string ambulatoryModuleLevel, IFieldEdit projectNumber,
         IFieldEdit projectField16)
        {
            // Rule 161a01 flags a filled Field 16 whose project number is empty, whatever the
            // module level.
            if (projectNumber.ValidateValue.Length == 0 &&
                projectField16.ValidateValue.Length > 0)
            {
                messages.Create("161a01", projectNumber, projectField16);
                return true;
            }
            messages.AddNotApplicableMessageKey("161a01");//Message aggregation
            return false;
        }
        #endregion
        #region Rule 161a06
        /// <summary>
        /// Dispatcher for 161a06, with the same positive-number or first-failure scheme.
        /// </summary>
        public override void ProjectField16_161a06(string ambulatoryModuleLevel,
            IMessages messages,
            int occurrenceNumber,
            List<IFieldEdit> projectNumbers,
            List<IFieldEdit> projectFields16)
        {
            if (occurrenceNumber > 0)
            {
                CheckProjectField16_161a06(messages, ambulatoryModuleLevel, projectNumbers[occurrenceNumber - 1], projectFields16[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit f in projectNumbers)
                {
                    if (CheckProjectField16_161a06(messages, ambulatoryModuleLevel, f, projectFields16[f.OccurrenceNumber - 1]))
                    {
                        return;
                    }
                }
            }
        }
        private bool CheckProjectField16_161a06(IMessages messages, string ambulatoryModuleLevel, IFieldEdit projectNumber,
         IFieldEdit projectField16)
        {
            // A filled Field 16 must be exactly "1", "2" or "3" on a project 150 record outside
            // ED1 and ED2. Values such as "4", "01" or "1 " raise the message, and an empty value
            // passes.
            if (ambulatoryModuleLevel != "ED1" &&
                ambulatoryModuleLevel != "ED2" &&
                projectNumber.ValidateValue == "150" &&
                projectField16.ValidateValue.Length > 0 &&
                projectField16.ValidateValue != "1" &&
                projectField16.ValidateValue != "2" &&
                projectField16.ValidateValue != "3")
            {
                messages.Create("161a06", projectNumber, projectField16);
                return true;
            }
            messages.AddNotApplicableMessageKey("161a06");//Message aggregation
            return false;
        }
        #endregion
        #region Rule 161a07
        /// <summary>
        /// Dispatcher for 161a07. The whole interventionCodes list goes to every check, because
        /// Field 2 selects a code by position rather than by occurrence.
        /// </summary>
        public override void ProjectField16_161a07(string ambulatoryModuleLevel,
            IMessages messages,
            int occurrenceNumber,
            List<IFieldEdit> projectNumbers,
            List<IFieldEdit> projectFields2,
            List<IFieldEdit> projectFields16,
            List<IFieldEdit> interventionCodes)
        {
            if (occurrenceNumber > 0)
            {
                CheckProjectField16_161a07(messages, ambulatoryModuleLevel, projectNumbers[occurrenceNumber - 1],
                    projectFields2[occurrenceNumber - 1], projectFields16[occurrenceNumber - 1], interventionCodes);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit f in projectNumbers)
                {
                    if (CheckProjectField16_161a07(messages, ambulatoryModuleLevel, f, projectFields2[f.OccurrenceNumber - 1],
                        projectFields16[f.OccurrenceNumber - 1], interventionCodes))
                    {
                        // Leaving the loop also ends the method, so this has the same effect as
                        // the return used by the other dispatchers.
                        break;
                    }
                }
            }
        }
        private bool CheckProjectField16_161a07(IMessages messages, string ambulatoryModuleLevel, IFieldEdit projectNumber,
         IFieldEdit projectField2, IFieldEdit projectField16, List<IFieldEdit> interventionCodes)
        {
            // Only project 150 occurrences outside ED1 and ED2 are examined; every other
            // occurrence falls through to the not-applicable key.
            if (ambulatoryModuleLevel != "ED1" &&
                ambulatoryModuleLevel != "ED2" &&
                projectNumber.ValidateValue == "150")
            {
                // With no code found, intervCode stays empty and therefore matches neither allowed
                // prefix.
                string intervCode = "";
                IFieldEdit interventionCode = null;
                // Field 2 holds a position in interventionCodes, and the parsed integer is used
                // directly as a zero-based index.
                int index = cCommonMethods.ParseInteger(projectField2.ValidateValue);
                // "M" is mapped to index 0, the first intervention code, whatever the parse
                // returned for it.
                if (projectField2.ValidateValue == "M") index = 0; // special case
                // An index outside the list leaves intervCode empty, so a Field 16 of "1" then
                // fails. For example, Field 2 "5" with three intervention codes finds no code.
                if (index >= 0 && index < interventionCodes.Count)
                {
                    interventionCode = interventionCodes[index];
                    if (interventionCodes[index] != null)
                    {
                        // Only the first five characters of the code are compared, so a code
                        // beginning 1IJ50 is accepted whatever follows.
                        intervCode = interventionCodes[index].Left(5);
                    }
                }
                // Field 16 "1" is allowed only when the referenced code begins 1IJ50 or 1IJ76; any
                // other Field 16 value passes this rule.
                if (intervCode != "1IJ50" &&
                    intervCode != "1IJ76" &&
                    projectField16.ValidateValue == "1")
                {
                    // The intervention code is attached only when the index was in range and its
                    // entry is not null; otherwise the message carries just the three project
                    // fields.
                    if (interventionCode != null)
                        messages.Create("161a07", projectNumber, projectField2, projectField16, interventionCode);
                    else
                        messages.Create("161a07", projectNumber, projectField2, projectField16);
                    return true;
                }
            }
            messages.AddNotApplicableMessageKey("161a07");//Message aggregation
            return false;
        }
        #endregion
        #endregion

        #region Project 162 - Additional Intervention Service (10)
        #region Rule162a01
        /// <summary>
        /// Dispatcher for 162a01, pairing each project number with the Field 17 of the same
        /// occurrence number.
        /// </summary>
        public override void ProjectField17_162a01(string ambulatoryModuleLevel,
            IMessages messages,
            int occurrenceNumber,
            List<IFieldEdit> projectNumbers,
            List<IFieldEdit> projectFields17)
        {
            if (occurrenceNumber > 0)
            {
                CheckProjectField17_162a01(messages, ambulatoryModuleLevel, projectNumbers[occurrenceNumber - 1], projectFields17[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit f in projectNumbers)
                {
                    if (CheckProjectField17_162a01(messages, ambulatoryModuleLevel, f, projectFields17[f.OccurrenceNumber - 1]))
                    {
                        return;
                    }
                }
            }
        }
        private bool CheckProjectField17_162a01(IMessages messages, string ambulatoryModuleLevel, IFieldEdit projectNumber,
         IFieldEdit projectField17)
        {
            // Rule 162a01 flags a filled Field 17 whose project number is empty, whatever the
            // module level.
            if (projectNumber.ValidateValue.Length == 0 &&
                projectField17.ValidateValue.Length > 0)
            {
                messages.Create("162a01", projectNumber, projectField17);
                return true;
            }
            messages.AddNotApplicableMessageKey("162a01");//Message aggregation
            return false;
        }
        #endregion
        #region Rule162a02
        /// <summary>
        /// Dispatcher for 162a02, forwarding Fields 16 to 24 of one occurrence. All ten lists must
        /// hold an entry at occurrence number minus one.
        /// </summary>
        public override void ProjectField17_162a02(string ambulatoryModuleLevel,
            IMessages messages,
            int occurrenceNumber,
            List<IFieldEdit> projectNumbers,
            List<IFieldEdit> projectFields16,
            List<IFieldEdit> projectFields17,
            List<IFieldEdit> projectFields18,
            List<IFieldEdit> projectFields19,
            List<IFieldEdit> projectFields20,
            List<IFieldEdit> projectFields21,
            List<IFieldEdit> projectFields22,
            List<IFieldEdit> projectFields23,
            List<IFieldEdit> projectFields24)
        {
            if (occurrenceNumber > 0)
            {
                CheckProjectField17_162a02(messages, ambulatoryModuleLevel, projectNumbers[occurrenceNumber - 1], projectFields16[occurrenceNumber - 1],
                    projectFields17[occurrenceNumber - 1], projectFields18[occurrenceNumber - 1], projectFields19[occurrenceNumber - 1],
                    projectFields20[occurrenceNumber - 1], projectFields21[occurrenceNumber - 1], projectFields22[occurrenceNumber - 1],
                    projectFields23[occurrenceNumber - 1], projectFields24[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit f in projectNumbers)
                {
                    if (CheckProjectField17_162a02(messages, ambulatoryModuleLevel, f, projectFields16[f.OccurrenceNumber - 1],
                        projectFields17[f.OccurrenceNumber - 1], projectFields18[f.OccurrenceNumber - 1], projectFields19[f.OccurrenceNumber - 1],
                        projectFields20[f.OccurrenceNumber - 1], projectFields21[f.OccurrenceNumber - 1],
                        projectFields22[f.OccurrenceNumber - 1], projectFields23[f.OccurrenceNumber - 1], projectFields24[f.OccurrenceNumber - 1]))
                    {
                        return;
                    }
                }
            }
        }
        private bool CheckProjectField17_162a02(IMessages messages, string ambulatoryModuleLevel, IFieldEdit projectNumber,
         IFieldEdit projectField16, IFieldEdit projectField17,  IFieldEdit projectField18, IFieldEdit projectField19,
            IFieldEdit projectField20, IFieldEdit projectField21, IFieldEdit projectField22, IFieldEdit projectField23, IFieldEdit projectField24)
        {
            // When Field 16 is filled on a project 150 occurrence outside ED1 and ED2, the value
            // that GetProject150_OtherDate builds from Fields 17 to 24 must pass
            // cCommonMethods.IsDate. If Field 16 is empty, the date fields are not checked by this
            // rule.
            if (ambulatoryModuleLevel != "ED1" &&
                ambulatoryModuleLevel != "ED2" &&
                projectNumber.ValidateValue == "150" &&
                projectField16.ValidateValue.Length > 0 &&
                !cCommonMethods.IsDate(GetProject150_OtherDate(projectField17, projectField18, projectField19, projectField20, projectField21, projectField22, projectField23, projectField24)))
            {
                // All ten fields are attached, so the message can point at whichever date part is
                // at fault.
                messages.Create("162a02", projectNumber, projectField16, projectField17, projectField18, projectField19,
                    projectField20, projectField21, projectField22, projectField23, projectField24);
                return true;
            }
            messages.AddNotApplicableMessageKey("162a02");//Message aggregation
            return false;
        }
        #endregion

        #region Rule 95a03: Project Field 16
        /// <summary>
        /// Validate record if there is a Project Field 16 value: its last character must not be blank.
        /// </summary>
        /// <param name="ambulatoryModuleLevel">The level of the abmulatory module</param>
        /// <param name="messages">the messages object</param>
        /// <param name="occurrenceNumber">the occurrence number</param>
        /// <param name="projectFields16">the Project Field 16 collection</param>
        public override void ProjectField16_95a03(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectFields16)
        {
            // Like 93a03, this dispatcher is driven by the Field 16 list alone and ignores project
            // numbers.
            if (occurrenceNumber > 0)
            {
                CheckProjectField16_95a03(messages, ambulatoryModuleLevel, projectFields16[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit f in projectFields16)
                {
                    if (CheckProjectField16_95a03(messages, ambulatoryModuleLevel, f))
                    {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Validate record if there is a Project Field 16 value: its last character must not be blank.
        /// </summary>
        /// <param name="messages">the messages object</param>
        /// <param name="ambulatoryModuleLevel">The level of the abmulatory module</param>
        /// <param name="projectField16">the Project Field 16</param>
        private bool CheckProjectField16_95a03(IMessages messages, string ambulatoryModuleLevel, IFieldEdit projectField16)
        {
            // Same trailing-blank test as 93a03, applied to Field 16. For example, "2 " fails,
            // while "2" and an empty value pass.
            if (projectField16.ValidateValue.Length > 0 &&
                projectField16.Right(1).Trim().Length == 0)
            {
                messages.Create("95a03", projectField16);
                return true;
            }
            messages.AddNotApplicableMessageKey("95a03");//Message aggregation
            return false;
        }

        #endregion
        #endregion
    }
}
