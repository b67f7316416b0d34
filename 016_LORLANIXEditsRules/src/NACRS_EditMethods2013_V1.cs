/*
 * Applies per-occurrence validation rules to project fields held as IFieldEdit values. Each rule
 * is identified by a code such as 148a10, and that code is also the message key. Each public
 * override is a dispatcher: a positive occurrenceNumber selects one 1-based occurrence from
 * parallel lists, and zero walks every entry of projectNumbers. A private Check method then
 * evaluates one occurrence. It either records an error through messages.Create with the fields
 * involved and returns true, or records the code through AddNotApplicableMessageKey and returns
 * false. When all occurrences are walked, the first true result ends the loop, so a call raises at
 * most one error per rule.
 */
namespace LORLANIX.EditsRules
{
    using System.Collections.Generic;
    using System.Windows.Forms;
    using DataAccess;
    using Utility;
    using Common;
    using LORLANIX.ClassInterfaces;

    public partial class NACRS_EditMethods2013 : NACRS_EditMethodsBase
    {
        // 148a09
        private bool CheckProjectField3_148a09(IMessages messages, string ambulatoryModuleLevel, IFieldEdit projectNumber, IFieldEdit projectField3, IFieldEdit projectField4, IFieldEdit projectField5, IFieldEdit projectField6, IFieldEdit projectField7, IFieldEdit projectField8, IFieldEdit projectField9, IFieldEdit projectField10, IFieldEdit triageDate)
        {
            // Rule 148a09 is skipped for module levels ED1 and ED2 and for any project number
            // other than exactly "150". String equality here is ordinal and case-sensitive, so a
            // value such as " 150" with a leading space does not match.
            if (ambulatoryModuleLevel != "ED1" && ambulatoryModuleLevel != "ED2" && projectNumber.ValidateValue == "150")
            {
                // The referral date does not come from one field.
                // GetProject150_ReferralReceivedDate derives it from fields 3 through 10, so all
                // eight arguments must belong to the same occurrence as projectNumber.
                string referralReceivedDate = GetProject150_ReferralReceivedDate(projectField3, projectField4, projectField5, projectField6, projectField7, projectField8, projectField9, projectField10);
                // Both values must pass IsDate before the comparison runs, so DateDiffCompare is
                // never reached with a value that IsDate rejects. The error fires only when
                // DateDiffCompare returns a negative result for the referral date against the
                // triage date.
                if (Common.cCommonMethods.IsDate(referralReceivedDate) && Common.cCommonMethods.IsDate(triageDate.ValidateValue) 
                    && Common.cCommonMethods.DateDiffCompare(referralReceivedDate, triageDate.ValidateValue) < 0)
                {
                    // Every field that feeds the referral date is attached to the message along
                    // with the triage date, so the error points at all ten inputs rather than one.
                    messages.Create("148a09", new IFieldEdit[]{projectNumber, projectField3, projectField4, projectField5, projectField6, projectField7, projectField8, projectField9, projectField10, triageDate});
                    // Returning true tells a caller looping over occurrences to stop, and the
                    // not-applicable key below is then not recorded for this occurrence.
                    return true;
                }
            }
            // This is reached for every occurrence that does not raise the error, including those
            // filtered out by module level or project number. A loop over several passing
            // occurrences therefore records the key once per occurrence checked.
            messages.AddNotApplicableMessageKey("148a09");
            return false;
        }

        // 148a10
        public override void ProjectField3_148a10(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectFields3, List<IFieldEdit> projectFields4)
        {
            // A positive occurrenceNumber is 1-based, so occurrence 2 reads index 1 of each list;
            // zero means check every occurrence, and a negative value does nothing. In the zero
            // case the index comes from each entry's own OccurrenceNumber, not from its position
            // in projectNumbers. For example, an entry with OccurrenceNumber 3 reads index 2 of
            // projectFields3 and projectFields4 even if it is first in the list.
            if (occurrenceNumber > 0)
                CheckProjectField3_148a10(messages, ambulatoryModuleLevel, projectNumbers[occurrenceNumber - 1], projectFields3[occurrenceNumber - 1], projectFields4[occurrenceNumber - 1]);
            else if (occurrenceNumber == 0)
                foreach (IFieldEdit fe in projectNumbers)
                    if (CheckProjectField3_148a10(messages, ambulatoryModuleLevel, fe, projectFields3[fe.OccurrenceNumber - 1], projectFields4[fe.OccurrenceNumber - 1]))
                        return;
        }
        /// <summary>
        /// Checks one occurrence for rule 148a10. When the project number is "280" and both field 3
        /// and field 4 hold text, each value must pass IsAlphaNumber.
        /// </summary>
        private bool CheckProjectField3_148a10(IMessages messages, string ambulatoryModuleLevel, IFieldEdit projectNumber, IFieldEdit projectField3, IFieldEdit projectField4)
        {
            // Reading ValidateValue.Length requires ValidateValue to be non-null on all three
            // fields. If field 3 or field 4 is empty, the occurrence falls through to not
            // applicable; the case of an empty field 3 with a filled field 4 is left to rule
            // 148a11.
            if (ambulatoryModuleLevel != "ED1" && ambulatoryModuleLevel != "ED2" && 
                projectNumber.ValidateValue == "280" && projectField3.ValidateValue.Length > 0 && projectField4.ValidateValue.Length > 0)
            {
                // A failure in either field is enough. For example, field 3 passing and field 4
                // failing still raises the error, and both fields are attached to the message
                // whichever one failed.
                if (!Common.cCommonMethods.IsAlphaNumber(projectField3.ValidateValue) || !Common.cCommonMethods.IsAlphaNumber(projectField4.ValidateValue))
                {
                    messages.Create("148a10", new IFieldEdit[]{projectNumber, projectField3, projectField4});
                    return true;
                }
            }
            messages.AddNotApplicableMessageKey("148a10");
            return false;
        }

        // 148a11
        public override void ProjectField3_148a11(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectFields3, List<IFieldEdit> projectFields4)
        {
            // Uses the same dispatch as rule 148a10: one 1-based occurrence for a positive number,
            // and every occurrence indexed by its own OccurrenceNumber for zero. It stops at the
            // first occurrence that raises 148a11.
            if (occurrenceNumber > 0)
                CheckProjectField3_148a11(messages, ambulatoryModuleLevel, projectNumbers[occurrenceNumber - 1], projectFields3[occurrenceNumber - 1], projectFields4[occurrenceNumber - 1]);
            else if (occurrenceNumber == 0)
                foreach (IFieldEdit fe in projectNumbers)
                    if (CheckProjectField3_148a11(messages, ambulatoryModuleLevel, fe, projectFields3[fe.OccurrenceNumber - 1], projectFields4[fe.OccurrenceNumber - 1]))
                        return;
        }
        /// <summary>
        /// Checks one occurrence for rule 148a11. It flags field 4 being filled while field 3 is
        /// empty, under project number "280" and outside levels ED1 and ED2.
        /// </summary>
        private bool CheckProjectField3_148a11(IMessages messages, string ambulatoryModuleLevel, IFieldEdit projectNumber, IFieldEdit projectField3, IFieldEdit projectField4)
        {
            // Together with 148a10 this covers every case where field 4 is filled. An empty field
            // 3 raises 148a11 here, both fields filled go to the content check in 148a10, and an
            // empty field 4 satisfies neither rule.
            if (ambulatoryModuleLevel != "ED1" && ambulatoryModuleLevel != "ED2" && 
                projectNumber.ValidateValue == "280" && projectField3.ValidateValue.Length == 0 && projectField4.ValidateValue.Length > 0)
            {
                // Field 3 is attached even though it is empty, so the message can point at the
                // field that lacks a value.
                messages.Create("148a11", new IFieldEdit[]{projectNumber, projectField3, projectField4});
                return true;
            }
            messages.AddNotApplicableMessageKey("148a11");
            return false;
        }

        // 148a12
        public override void ProjectField3_148a12(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectFields3, List<IFieldEdit> projectFields4, List<IFieldEdit> projectFields5, List<IFieldEdit> projectFields6, List<IFieldEdit> projectFields7, List<IFieldEdit> projectFields8, List<IFieldEdit> projectFields9, List<IFieldEdit> projectFields10, IFieldEdit registrationDate)
        {
            // Rule 148a12 also takes registrationDate, a single field shared by every occurrence
            // rather than a list; only the project fields are picked by occurrence. The 1-based
            // and zero-means-all dispatch is otherwise unchanged.
            if (occurrenceNumber > 0)
                CheckProjectField3_148a12(messages, ambulatoryModuleLevel, projectNumbers[occurrenceNumber - 1], projectFields3[occurrenceNumber - 1], projectFields4[occurrenceNumber - 1], projectFields5[occurrenceNumber - 1], projectFields6[occurrenceNumber - 1], projectFields7[occurrenceNumber - 1], projectFields8[occurrenceNumber - 1], projectFields9[occurrenceNumber - 1], projectFields10[occurrenceNumber - 1], registrationDate);
            else if (occurrenceNumber == 0)
                foreach (IFieldEdit fe in projectNumbers)
                    if (CheckProjectField3_148a12(messages, ambulatoryModuleLevel, fe, projectFields3[fe.OccurrenceNumber - 1], projectFields4[fe.OccurrenceNumber - 1], projectFields5[fe.OccurrenceNumber - 1], projectFields6[fe.OccurrenceNumber - 1], projectFields7[fe.OccurrenceNumber - 1], projectFields8[fe.OccurrenceNumber - 1], projectFields9[fe.OccurrenceNumber - 1], projectFields10[fe.OccurrenceNumber - 1], registrationDate))
                        return;
        }
        /// <summary>
        /// Checks one occurrence for rule 148a12. It compares the referral date, derived from
        /// fields 3 to 10, with the registration date in whole years.
        /// </summary>
        private bool CheckProjectField3_148a12(IMessages messages, string ambulatoryModuleLevel, IFieldEdit projectNumber, IFieldEdit projectField3, IFieldEdit projectField4, IFieldEdit projectField5, IFieldEdit projectField6, IFieldEdit projectField7, IFieldEdit projectField8, IFieldEdit projectField9, IFieldEdit projectField10, IFieldEdit registrationDate)
        {
            // Uses the same gate as 148a09: levels ED1 and ED2 are exempt, and only project number
            // "150" is checked.
            if (ambulatoryModuleLevel != "ED1" && ambulatoryModuleLevel != "ED2" && projectNumber.ValidateValue == "150")
            {
                string referralReceivedDate = GetProject150_ReferralReceivedDate(projectField3, projectField4, projectField5, projectField6, projectField7, projectField8, projectField9, projectField10);
                // The threshold is strict: a DateDiffYears result of 27 passes and 28 raises the
                // error. Both IsDate checks run first, so DateDiffYears is only called with values
                // that IsDate accepts.
                if (Common.cCommonMethods.IsDate(referralReceivedDate) && Common.cCommonMethods.IsDate(registrationDate.ValidateValue) 
                        && Common.cCommonMethods.DateDiffYears(referralReceivedDate, registrationDate.ValidateValue) > 27)
                {
                    messages.Create("148a12", new IFieldEdit[]{projectNumber, projectField3, projectField4, projectField5, projectField6, projectField7, projectField8, projectField9, projectField10, registrationDate});
                    return true;
                }
            }
            // This is also reached when either date fails IsDate, so a missing or unparsable date
            // never raises 148a12.
            messages.AddNotApplicableMessageKey("148a12");
            return false;
        }

        // 149a05
        public override void ProjectField4_149a05(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectFields4)
        {
            // Dispatch for rule 149a05. The module level is passed through, but the check never
            // reads it, so the rule applies at every level.
            if (occurrenceNumber > 0)
                CheckProjectField4_149a05(messages, ambulatoryModuleLevel, projectNumbers[occurrenceNumber - 1], projectFields4[occurrenceNumber - 1]);
            else if (occurrenceNumber == 0)
                foreach (IFieldEdit fe in projectNumbers)
                    if (CheckProjectField4_149a05(messages, ambulatoryModuleLevel, fe, projectFields4[fe.OccurrenceNumber - 1]))
                        return;
        }
        /// <summary>
        /// Checks one occurrence for rule 149a05: field 4 must not hold a value while the project
        /// number is empty.
        /// </summary>
        private bool CheckProjectField4_149a05(IMessages messages, string ambulatoryModuleLevel, IFieldEdit projectNumber, IFieldEdit projectField4)
        {
            // Only emptiness is tested, not content. Any non-empty field 4 with an empty project
            // number raises the error, whatever its value and whatever the module level.
            if (projectNumber.ValidateValue.Length == 0 && projectField4.ValidateValue.Length > 0)
            {
                messages.Create("149a05", new IFieldEdit[]{projectNumber, projectField4});
                return true;
            }
            messages.AddNotApplicableMessageKey("149a05");
            return false;
        }

        // 150a05
        public override void ProjectField5_150a05(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectFields5)
        {
            // Dispatch for rule 150a05, following the same pattern as 149a05 but for field 5.
            if (occurrenceNumber > 0)
                CheckProjectField5_150a05(messages, ambulatoryModuleLevel, projectNumbers[occurrenceNumber - 1], projectFields5[occurrenceNumber - 1]);
            else if (occurrenceNumber == 0)
                foreach (IFieldEdit fe in projectNumbers)
                    if (CheckProjectField5_150a05(messages, ambulatoryModuleLevel, fe, projectFields5[fe.OccurrenceNumber - 1]))
                        return;
        }
        /// <summary>
        /// Checks that field 5 is empty whenever the project number is empty. The module level is
        /// accepted but not read.
        /// </summary>
        private bool CheckProjectField5_150a05(IMessages messages, string ambulatoryModuleLevel, IFieldEdit projectNumber, IFieldEdit projectField5)
        {
            if (projectNumber.ValidateValue.Length == 0 && projectField5.ValidateValue.Length > 0)
            {
                messages.Create("150a05", new IFieldEdit[]{projectNumber, projectField5});
                return true;
            }
            messages.AddNotApplicableMessageKey("150a05");
            return false;
        }

        // 150a06
        public override void ProjectField5_150a06(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectFields5)
        {
            // Dispatch for rule 150a06 on field 5, stopping at the first occurrence that holds a
            // non-numeric value.
            if (occurrenceNumber > 0)
                CheckProjectField5_150a06(messages, ambulatoryModuleLevel, projectNumbers[occurrenceNumber - 1], projectFields5[occurrenceNumber - 1]);
            else if (occurrenceNumber == 0)
                foreach (IFieldEdit fe in projectNumbers)
                    if (CheckProjectField5_150a06(messages, ambulatoryModuleLevel, fe, projectFields5[fe.OccurrenceNumber - 1]))
                        return;
        }
        /// <summary>
        /// Checks one occurrence for rule 150a06. Under project number "280" and outside levels ED1
        /// and ED2, a non-empty field 5 must pass IsNumber.
        /// </summary>
        private bool CheckProjectField5_150a06(IMessages messages, string ambulatoryModuleLevel, IFieldEdit projectNumber, IFieldEdit projectField5)
        {
            // The length test comes before IsNumber, so an empty field 5 counts as not applicable
            // and IsNumber is never called on it.
            if (ambulatoryModuleLevel != "ED1" && ambulatoryModuleLevel != "ED2" && 
                projectNumber.ValidateValue == "280" && projectField5.ValidateValue.Length > 0 && !Common.cCommonMethods.IsNumber(projectField5.ValidateValue))
            {
                messages.Create("150a06", new IFieldEdit[]{projectNumber, projectField5});
                return true;
            }
            messages.AddNotApplicableMessageKey("150a06");
            return false;
        }

        // 151a05
        public override void ProjectField6_151a05(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectFields6)
        {
            // Dispatch for rule 151a05, which applies the empty-project-number check to field 6.
            if (occurrenceNumber > 0)
                CheckProjectField6_151a05(messages, ambulatoryModuleLevel, projectNumbers[occurrenceNumber - 1], projectFields6[occurrenceNumber - 1]);
            else if (occurrenceNumber == 0)
                foreach (IFieldEdit fe in projectNumbers)
                    if (CheckProjectField6_151a05(messages, ambulatoryModuleLevel, fe, projectFields6[fe.OccurrenceNumber - 1]))
                        return;
        }
        /// <summary>
        /// Field 6 version of 149a05: a value in field 6 with an empty project number raises 151a05
        /// at any module level.
        /// </summary>
        private bool CheckProjectField6_151a05(IMessages messages, string ambulatoryModuleLevel, IFieldEdit projectNumber, IFieldEdit projectField6)
        {
            if (projectNumber.ValidateValue.Length == 0 && projectField6.ValidateValue.Length > 0)
            {
                messages.Create("151a05", new IFieldEdit[]{projectNumber, projectField6});
                return true;
            }
            messages.AddNotApplicableMessageKey("151a05");
            return false;
        }

        // 151a10
        public override void ProjectField6_151a10(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectFields6, List<IFieldEdit> projectFields7)
        {
            // Dispatch for rule 151a10, which pairs field 6 with field 7 of the same occurrence.
            if (occurrenceNumber > 0)
                CheckProjectField6_151a10(messages, ambulatoryModuleLevel, projectNumbers[occurrenceNumber - 1], projectFields6[occurrenceNumber - 1], projectFields7[occurrenceNumber - 1]);
            else if (occurrenceNumber == 0)
                foreach (IFieldEdit fe in projectNumbers)
                    if (CheckProjectField6_151a10(messages, ambulatoryModuleLevel, fe, projectFields6[fe.OccurrenceNumber - 1], projectFields7[fe.OccurrenceNumber - 1]))
                        return;
        }
        /// <summary>
        /// Checks one occurrence for rule 151a10, the field 6 and 7 version of 148a10. With project
        /// number "280" and both fields filled, each value must pass IsAlphaNumber.
        /// </summary>
        private bool CheckProjectField6_151a10(IMessages messages, string ambulatoryModuleLevel, IFieldEdit projectNumber, IFieldEdit projectField6, IFieldEdit projectField7)
        {
            if (ambulatoryModuleLevel != "ED1" && ambulatoryModuleLevel != "ED2" && 
                projectNumber.ValidateValue == "280" && projectField6.ValidateValue.Length > 0 && projectField7.ValidateValue.Length > 0)
            {
                // Either failing value raises the error, and both fields are reported regardless
                // of which one failed.
                if (!Common.cCommonMethods.IsAlphaNumber(projectField6.ValidateValue) || !Common.cCommonMethods.IsAlphaNumber(projectField7.ValidateValue))
                {
                    messages.Create("151a10", new IFieldEdit[]{projectNumber, projectField6, projectField7});
                    return true;
                }
            }
            messages.AddNotApplicableMessageKey("151a10");
            return false;
        }

        // 151a11
        public override void ProjectField6_151a11(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectFields6, List<IFieldEdit> projectFields7)
        {
            // Dispatch for rule 151a11 on the field 6 and 7 pair.
            if (occurrenceNumber > 0)
                CheckProjectField6_151a11(messages, ambulatoryModuleLevel, projectNumbers[occurrenceNumber - 1], projectFields6[occurrenceNumber - 1], projectFields7[occurrenceNumber - 1]);
            else if (occurrenceNumber == 0)
                foreach (IFieldEdit fe in projectNumbers)
                    if (CheckProjectField6_151a11(messages, ambulatoryModuleLevel, fe, projectFields6[fe.OccurrenceNumber - 1], projectFields7[fe.OccurrenceNumber - 1]))
                        return;
        }
        /// <summary>
        /// Field 6 and 7 version of 148a11: field 7 filled with field 6 empty raises 151a11 under
        /// project number "280", outside ED1 and ED2.
        /// </summary>
        private bool CheckProjectField6_151a11(IMessages messages, string ambulatoryModuleLevel, IFieldEdit projectNumber, IFieldEdit projectField6, IFieldEdit projectField7)
        {
            // An empty field 7 never raises this rule, and a pair with both fields filled is left
            // to 151a10.
            if (ambulatoryModuleLevel != "ED1" && ambulatoryModuleLevel != "ED2" && 
                projectNumber.ValidateValue == "280" && projectField6.ValidateValue.Length == 0 && projectField7.ValidateValue.Length > 0)
            {
                messages.Create("151a11", new IFieldEdit[]{projectNumber, projectField6, projectField7});
                return true;
            }
            messages.AddNotApplicableMessageKey("151a11");
            return false;
        }

        // 152a05
        public override void ProjectField7_152a05(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectFields7)
        {
            // Dispatch for rule 152a05, which applies the empty-project-number check to field 7.
            if (occurrenceNumber > 0)
                CheckProjectField7_152a05(messages, ambulatoryModuleLevel, projectNumbers[occurrenceNumber - 1], projectFields7[occurrenceNumber - 1]);
            else if (occurrenceNumber == 0)
                foreach (IFieldEdit fe in projectNumbers)
                    if (CheckProjectField7_152a05(messages, ambulatoryModuleLevel, fe, projectFields7[fe.OccurrenceNumber - 1]))
                        return;
        }
        /// <summary>
        /// Raises 152a05 when field 7 holds a value while the project number is empty, at any
        /// module level.
        /// </summary>
        private bool CheckProjectField7_152a05(IMessages messages, string ambulatoryModuleLevel, IFieldEdit projectNumber, IFieldEdit projectField7)
        {
            if (projectNumber.ValidateValue.Length == 0 && projectField7.ValidateValue.Length > 0)
            {
                messages.Create("152a05", new IFieldEdit[]{projectNumber, projectField7});
                return true;
            }
            messages.AddNotApplicableMessageKey("152a05");
            return false;
        }

        // 153a05
        public override void ProjectField8_153a05(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectFields8)
        {
            // Dispatch for rule 153a05, which applies the empty-project-number check to field 8.
            if (occurrenceNumber > 0)
                CheckProjectField8_153a05(messages, ambulatoryModuleLevel, projectNumbers[occurrenceNumber - 1], projectFields8[occurrenceNumber - 1]);
            else if (occurrenceNumber == 0)
                foreach (IFieldEdit fe in projectNumbers)
                    if (CheckProjectField8_153a05(messages, ambulatoryModuleLevel, fe, projectFields8[fe.OccurrenceNumber - 1]))
                        return;
        }
        /// <summary>
        /// Field 8 version of 149a05. The module level plays no part, and only the emptiness of the
        /// two values decides the result.
        /// </summary>
        private bool CheckProjectField8_153a05(IMessages messages, string ambulatoryModuleLevel, IFieldEdit projectNumber, IFieldEdit projectField8)
        {
            if (projectNumber.ValidateValue.Length == 0 && projectField8.ValidateValue.Length > 0)
            {
                messages.Create("153a05", new IFieldEdit[]{projectNumber, projectField8});
                return true;
            }
            messages.AddNotApplicableMessageKey("153a05");
            return false;
        }

        // 153a10
        public override void ProjectField8_153a10(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectFields8, List<IFieldEdit> projectFields9)
        {
            // Dispatch for rule 153a10, which pairs field 8 with field 9 of the same occurrence.
            if (occurrenceNumber > 0)
                CheckProjectField8_153a10(messages, ambulatoryModuleLevel, projectNumbers[occurrenceNumber - 1], projectFields8[occurrenceNumber - 1], projectFields9[occurrenceNumber - 1]);
            else if (occurrenceNumber == 0)
                foreach (IFieldEdit fe in projectNumbers)
                    if (CheckProjectField8_153a10(messages, ambulatoryModuleLevel, fe, projectFields8[fe.OccurrenceNumber - 1], projectFields9[fe.OccurrenceNumber - 1]))
                        return;
        }
        /// <summary>
        /// Checks one occurrence for rule 153a10, the field 8 and 9 version of 148a10. It applies
        /// only under project number "280", outside ED1 and ED2, when both fields are filled.
        /// </summary>
        private bool CheckProjectField8_153a10(IMessages messages, string ambulatoryModuleLevel, IFieldEdit projectNumber, IFieldEdit projectField8, IFieldEdit projectField9)
        {
            if (ambulatoryModuleLevel != "ED1" && ambulatoryModuleLevel != "ED2" && 
                projectNumber.ValidateValue == "280" && projectField8.ValidateValue.Length > 0 && projectField9.ValidateValue.Length > 0)
            {
                // Either field failing IsAlphaNumber raises the error; a pair where both pass
                // falls through to not applicable.
                if (!Common.cCommonMethods.IsAlphaNumber(projectField8.ValidateValue) || !Common.cCommonMethods.IsAlphaNumber(projectField9.ValidateValue))
                {
                    messages.Create("153a10", new IFieldEdit[]{projectNumber, projectField8, projectField9});
                    return true;
                }
            }
            messages.AddNotApplicableMessageKey("153a10");
            return false;
        }

        // 153a11
        public override void ProjectField8_153a11(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectFields8, List<IFieldEdit> projectFields9)
        {
            // Dispatch for rule 153a11 on the field 8 and 9 pair.
            if (occurrenceNumber > 0)
                CheckProjectField8_153a11(messages, ambulatoryModuleLevel, projectNumbers[occurrenceNumber - 1], projectFields8[occurrenceNumber - 1], projectFields9[occurrenceNumber - 1]);
            else if (occurrenceNumber == 0)
                foreach (IFieldEdit fe in projectNumbers)
                    if (CheckProjectField8_153a11(messages, ambulatoryModuleLevel, fe, projectFields8[fe.OccurrenceNumber - 1], projectFields9[fe.OccurrenceNumber - 1]))
                        return;
        }
        /// <summary>
        /// Field 8 and 9 version of 148a11: field 9 filled while field 8 is empty raises 153a11
        /// under project number "280".
        /// </summary>
        private bool CheckProjectField8_153a11(IMessages messages, string ambulatoryModuleLevel, IFieldEdit projectNumber, IFieldEdit projectField8, IFieldEdit projectField9)
        {
            // Empty field 9 never raises this rule, and both fields filled is handled by 153a10,
            // so the two rules never fire on the same occurrence.
            if (ambulatoryModuleLevel != "ED1" && ambulatoryModuleLevel != "ED2" && 
                projectNumber.ValidateValue == "280" && projectField8.ValidateValue.Length == 0 && projectField9.ValidateValue.Length > 0)
            {
                messages.Create("153a11", new IFieldEdit[]{projectNumber, projectField8, projectField9});
                return true;
            }
            messages.AddNotApplicableMessageKey("153a11");
            return false;
        }

        // 154a05
        public override void ProjectField9_154a05(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectFields9)
        {
            // Dispatch for rule 154a05, which applies the empty-project-number check to field 9.
            if (occurrenceNumber > 0)
                CheckProjectField9_154a05(messages, ambulatoryModuleLevel, projectNumbers[occurrenceNumber - 1], projectFields9[occurrenceNumber - 1]);
            else if (occurrenceNumber == 0)
                foreach (IFieldEdit fe in projectNumbers)
                    if (CheckProjectField9_154a05(messages, ambulatoryModuleLevel, fe, projectFields9[fe.OccurrenceNumber - 1]))
                        return;
        }
        /// <summary>
        /// Field 9 version of 149a05, raised at any module level when field 9 has a value but the
        /// project number is empty.
        /// </summary>
        private bool CheckProjectField9_154a05(IMessages messages, string ambulatoryModuleLevel, IFieldEdit projectNumber, IFieldEdit projectField9)
        {
            if (projectNumber.ValidateValue.Length == 0 && projectField9.ValidateValue.Length > 0)
            {
                messages.Create("154a05", new IFieldEdit[]{projectNumber, projectField9});
                return true;
            }
            messages.AddNotApplicableMessageKey("154a05");
            return false;
        }

        // 155a05
        public override void ProjectField10_155a05(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectFields10)
        {
            // Dispatch for rule 155a05, which applies the empty-project-number check to field 10.
            if (occurrenceNumber > 0)
                CheckProjectField10_155a05(messages, ambulatoryModuleLevel, projectNumbers[occurrenceNumber - 1], projectFields10[occurrenceNumber - 1]);
            else if (occurrenceNumber == 0)
                foreach (IFieldEdit fe in projectNumbers)
                    if (CheckProjectField10_155a05(messages, ambulatoryModuleLevel, fe, projectFields10[fe.OccurrenceNumber - 1]))
                        return;
        }
        /// <summary>
        /// Field 10 version of 149a05, raised at any module level when field 10 has a value but the
        /// project number is empty.
        /// </summary>
        private bool CheckProjectField10_155a05(IMessages messages, string ambulatoryModuleLevel, IFieldEdit projectNumber, IFieldEdit projectField10)
        {
            if (projectNumber.ValidateValue.Length == 0 && projectField10.ValidateValue.Length > 0)
            {
                messages.Create("155a05", new IFieldEdit[]{projectNumber, projectField10});
                return true;
            }
            messages.AddNotApplicableMessageKey("155a05");
            return false;
        }

        // 155a06
        public override void ProjectField10_155a06(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectFields10)
        {
            // Dispatch for rule 155a06 on field 10, stopping at the first occurrence that holds a
            // non-numeric value.
            if (occurrenceNumber > 0)
                CheckProjectField10_155a06(messages, ambulatoryModuleLevel, projectNumbers[occurrenceNumber - 1], projectFields10[occurrenceNumber - 1]);
            else if (occurrenceNumber == 0)
                foreach (IFieldEdit fe in projectNumbers)
                    if (CheckProjectField10_155a06(messages, ambulatoryModuleLevel, fe, projectFields10[fe.OccurrenceNumber - 1]))
                        return;
        }
        /// <summary>
        /// Field 10 version of 150a06. Under project number "280" and outside ED1 and ED2, a
        /// non-empty field 10 must pass IsNumber.
        /// </summary>
        private bool CheckProjectField10_155a06(IMessages messages, string ambulatoryModuleLevel, IFieldEdit projectNumber, IFieldEdit projectField10)
        {
            // An empty field 10 is not applicable because the length test short-circuits before
            // IsNumber is called.
            if (ambulatoryModuleLevel != "ED1" && ambulatoryModuleLevel != "ED2" && 
                projectNumber.ValidateValue == "280" && projectField10.ValidateValue.Length > 0 && !Common.cCommonMethods.IsNumber(projectField10.ValidateValue))
            {
                messages.Create("155a06", new IFieldEdit[]{projectNumber, projectField10});
                return true;
            }
            messages.AddNotApplicableMessageKey("155a06");
            return false;
        }

        // 156a01
        public override void ProjectField11_156a01(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectFields11)
        {
            // Dispatch for rule 156a01 on field 11, following the same pattern. A positive
            // occurrenceNumber checks one 1-based occurrence, and zero checks each entry of
            // projectNumbers by its OccurrenceNumber, stopping at the first that reports true.
            if (occurrenceNumber > 0)
                CheckProjectField11_156a01(messages, ambulatoryModuleLevel, projectNumbers[occurrenceNumber - 1], projectFields11[occurrenceNumber - 1]);
            else if (occurrenceNumber == 0)
                foreach (IFieldEdit fe in projectNumbers)
                    if (CheckProjectField11_156a01(messages, ambulatoryModuleLevel, fe, projectFields11[fe.OccurrenceNumber - 1]))
                        return;
        }
    }
}
