/*
 * Runs validation edits on project fields 11 to 24 for one occurrence at a time. Each edit either
 * records a message through IMessages or registers its key as not applicable. Every edit pairs a
 * public override, which picks the occurrences to check, with a private Check method, which tests
 * one occurrence and returns true only when it created a message. A positive occurrenceNumber
 * checks just that 1-based occurrence. Zero walks the edit's main list and stops at the first
 * occurrence that fails, so one call raises at most one message per edit. Companion lists are
 * indexed by the same occurrence number, and many edits apply only when the project number is
 * "150".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public partial class DAD_EditMethods2013 : DAD_EditMethodsBase
    {
        #region Occurrence Specific 16/12, 16/16, 16/17 Edits: Edit 16 12 71:

        /// <summary>
        /// Dispatches edit 16 12 71. A positive occurrenceNumber checks that one occurrence and
        /// zero checks all of them in list order. A negative number does nothing, because neither
        /// branch runs.
        /// </summary>
        public override void ProjectField12_16_12_71(IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField12s, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectField11s, List<IFieldEdit> projectField13s, List<IFieldEdit> projectField14s, List<IFieldEdit> projectField15s)
        {
            if (occurrenceNumber > 0)
            {
                // Occurrence numbers are 1-based, so occurrence 3 reads index 2 of every list.
                // Each list needs at least that many entries or the indexer throws. The Check
                // result is ignored because nothing further follows.
                CheckProjectField12_16_12_71(messages, projectField12s[occurrenceNumber - 1], projectNumbers[occurrenceNumber - 1], projectField11s[occurrenceNumber - 1], projectField13s[occurrenceNumber - 1], projectField14s[occurrenceNumber - 1], projectField15s[occurrenceNumber - 1]);
                return;
            }
            if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit f in projectField12s)
                {
                    // Companion values are taken by f.OccurrenceNumber rather than by the loop
                    // position. The lists must therefore line up by occurrence number, not merely
                    // by order.
                    if (CheckProjectField12_16_12_71(messages, f, projectNumbers[f.OccurrenceNumber - 1], projectField11s[f.OccurrenceNumber - 1], projectField13s[f.OccurrenceNumber - 1], projectField14s[f.OccurrenceNumber - 1], projectField15s[f.OccurrenceNumber - 1]))
                    {
                        // Stopping at the first failure means later occurrences are not checked
                        // and make no further not-applicable calls for this edit.
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Returns true only when it created message 16 12 71. Every other path registers the key
        /// as not applicable and returns false.
        /// </summary>
        private bool CheckProjectField12_16_12_71(IMessages messages, IFieldEdit projectField12, IFieldEdit projectNumber, IFieldEdit projectField11, IFieldEdit projectField13, IFieldEdit projectField14, IFieldEdit projectField15)
        {
            // The edit applies only to project "150" with field 11 exactly "0". Any other field 11
            // value, including empty, goes straight to not applicable.
            if (projectNumber.ValidateValue == "150" && projectField11.ValidateValue == "0")
            {
                // Length is read directly, so each ValidateValue is expected to be non-null. One
                // non-empty field among 12 to 15 is enough: fields 12 to 14 empty and field 15
                // holding "A" still fails.
                if (projectField12.ValidateValue.Length != 0 ||
                    projectField13.ValidateValue.Length != 0 ||
                    projectField14.ValidateValue.Length != 0 ||
                    projectField15.ValidateValue.Length != 0)
                {
                    // All six fields taking part are passed, so the message can refer to each of
                    // them.
                    messages.Create("16 12 71", projectNumber, projectField11, projectField12, projectField13, projectField14, projectField15);
                    return true;
                }
            }
            // This runs for every passing occurrence. A zero-occurrence loop over three passing
            // occurrences calls AddNotApplicableMessageKey three times.
            messages.AddNotApplicableMessageKey("16 12 71");
            return false;
        }
        #endregion

        #region Occurrence Specific 16/13 Edits: Edit 16 13 05:

        /// <summary>
        /// Same dispatch pattern as edit 16 12 71, over field 13 alone with no companion lists.
        /// </summary>
        public override void ProjectField13_16_13_05(IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField13s)
        {
            if (occurrenceNumber > 0)
            {
                CheckProjectField13_16_13_05(messages, projectField13s[occurrenceNumber - 1]);
                return;
            }
            if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit f in projectField13s)
                {
                    if (CheckProjectField13_16_13_05(messages, f))
                    {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Edit 16 13 05 checks only a non-empty field 13. An empty value counts as not applicable.
        /// </summary>
        private bool CheckProjectField13_16_13_05(IMessages messages, IFieldEdit projectField13)
        {
            if (projectField13.ValidateValue.Length > 0)
            {
                // A value fails when cCommonMethods accepts it as neither IsAlphaUpper nor
                // IsNumber. It also fails when it is "Z" in either case, because ToUpper makes "z"
                // match too. So "Z" fails even if IsAlphaUpper accepts it.
                if ((!cCommonMethods.IsAlphaUpper(projectField13.ValidateValue) && !cCommonMethods.IsNumber(projectField13.ValidateValue)) ||
                    projectField13.ValidateValue.ToUpper() == "Z")
                {
                    messages.Create("16 13 05", projectField13);

                    return true;
                }
            }
            messages.AddNotApplicableMessageKey("16 13 05");
            return false;
        }
        #endregion

        #region Occurrence Specific 16/14 Edits: Edit 16 14 05:

        /// <summary>
        /// Same dispatch pattern, over field 14 alone.
        /// </summary>
        public override void ProjectField14_16_14_05(IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField14s)
        {
            if (occurrenceNumber > 0)
            {
                CheckProjectField14_16_14_05(messages, projectField14s[occurrenceNumber - 1]);
                return;
            }
            if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit f in projectField14s)
                {
                    if (CheckProjectField14_16_14_05(messages, f))
                    {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Same character rule as edit 16 13 05, applied to field 14 under key 16 14 05.
        /// </summary>
        private bool CheckProjectField14_16_14_05(IMessages messages, IFieldEdit projectField14)
        {
            if (projectField14.ValidateValue.Length > 0)
            {
                if ((!cCommonMethods.IsAlphaUpper(projectField14.ValidateValue) && !cCommonMethods.IsNumber(projectField14.ValidateValue)) ||
                    projectField14.ValidateValue.ToUpper() == "Z")
                {
                    messages.Create("16 14 05", projectField14);
                    return true;
                }
            }
            messages.AddNotApplicableMessageKey("16 14 05");
            return false;
        }
        #endregion

        #region Occurrence Specific 16/15 Edits: Edit 16 15 05:

        /// <summary>
        /// Same dispatch pattern, over field 15 alone.
        /// </summary>
        public override void ProjectField15_16_15_05(IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField15s)
        {
            if (occurrenceNumber > 0)
            {
                CheckProjectField15_16_15_05(messages, projectField15s[occurrenceNumber - 1]);
                return;
            }
            if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit f in projectField15s)
                {
                    if (CheckProjectField15_16_15_05(messages, f))
                    {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Same character rule as edit 16 13 05, applied to field 15 under key 16 15 05.
        /// </summary>
        private bool CheckProjectField15_16_15_05(IMessages messages, IFieldEdit projectField15)
        {
            if (projectField15.ValidateValue.Length > 0)
            {
                if ((!cCommonMethods.IsAlphaUpper(projectField15.ValidateValue) && !cCommonMethods.IsNumber(projectField15.ValidateValue)) ||
                    projectField15.ValidateValue.ToUpper() == "Z")
                {
                    messages.Create("16 15 05", projectField15);
                    return true;
                }
            }
            messages.AddNotApplicableMessageKey("16 15 05");
            return false;
        }
        #endregion

        #region Occurrence Specific 16/16 Edits: Edits 16 16 05, 16 16 70 and 16 16 71:

        /// <summary>
        /// Dispatches edit 16 16 71. interventionCodes is passed whole rather than per occurrence,
        /// because the Check method picks its entry from fields 1 and 2.
        /// </summary>
        public override void ProjectField16_16_16_71(IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField16s, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectField1s, List<IFieldEdit> projectField2s, List<IFieldEdit> interventionCodes)
        {
            if (occurrenceNumber > 0)
            {
                CheckProjectField16_16_16_71(messages, projectField16s[occurrenceNumber - 1], projectNumbers[occurrenceNumber - 1], projectField1s[occurrenceNumber - 1], projectField2s[occurrenceNumber - 1], interventionCodes);
                return;
            }
            if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit f in projectField16s)
                {
                    if (CheckProjectField16_16_16_71(messages, f, projectNumbers[f.OccurrenceNumber - 1], projectField1s[f.OccurrenceNumber - 1], projectField2s[f.OccurrenceNumber - 1], interventionCodes))
                    {
                        return;
                    }
                }
            }
        }

        private bool CheckProjectField16_16_16_71(IMessages messages, IFieldEdit projectField16, IFieldEdit projectNumber, IFieldEdit projectField1, IFieldEdit projectField2, List<IFieldEdit> interventionCodes)
        {
            // Only project "150" with field 16 exactly "1" is checked. Other field 16 values are
            // not applicable for this edit.
            if (projectField16.ValidateValue=="1" && projectNumber.ValidateValue=="150")
            {
                // Collects the fields to attach to the message, because the intervention code is
                // added only when the pointer finds one.
                var lst = new List<IFieldEdit>();
                // Fields 1 and 2 are joined into one number that selects an intervention code, for
                // example "0" and "3" give "03". If the joined text fails IsNumber, the occurrence
                // is not applicable.
                if (cCommonMethods.IsNumber((projectField1.ValidateValue + projectField2.ValidateValue)))
                {
                    string sFirstFiveInterventionCode = "";
                    int i = cCommonMethods.ParseInteger(projectField1.ValidateValue + projectField2.ValidateValue);
                    // The number is 1-based. Zero, or a value past the end of interventionCodes,
                    // leaves the code empty instead of indexing out of range.
                    if (i>0 && i<=interventionCodes.Count)
                    {
                        // Only the part returned by Left(5) on the selected entry is compared.
                        sFirstFiveInterventionCode = interventionCodes[i - 1].Left(5);
                    }
                    // Anything other than "1IJ50" or "1IJ76" fails, including the empty code left
                    // by an out-of-range number. So with field 16 "1", a pointer of "00" also
                    // raises 16 16 71.
                    if(sFirstFiveInterventionCode != "1IJ50" && sFirstFiveInterventionCode != "1IJ76")
                    {
                        lst.Add(projectNumber);
                        lst.Add(projectField1);
                        lst.Add(projectField2);
                        lst.Add(projectField16);
                        // The same range test guards this index, so the message leaves out the
                        // intervention code when the pointer is out of range.
                        if (i > 0 && i <= interventionCodes.Count)
                        {
                            lst.Add(interventionCodes[i - 1]);
                        }
                        messages.Create("16 16 71", lst.ToArray());
                        return true;
                    }
                }                
            }
            messages.AddNotApplicableMessageKey("16 16 71");
            return false;
        }

        /// <summary>
        /// Dispatch for edit 16 16 05, which needs only field 16.
        /// </summary>
        public override void ProjectField16_16_16_05(IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField16s)
        {
            if (occurrenceNumber > 0)
            {
                CheckProjectField16_16_16_05(messages, projectField16s[occurrenceNumber - 1]);
                return;
            }
            if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit f in projectField16s)
                {
                    if (CheckProjectField16_16_16_05(messages, f))
                    {
                        return;
                    }
                }
            }
        }

        private bool CheckProjectField16_16_16_05(IMessages messages, IFieldEdit projectField16)
        {
            if (projectField16.ValidateValue.Length > 0)
            {
                // Same character rule as edits 16 13 05 to 16 15 05: neither IsAlphaUpper nor
                // IsNumber, or "Z" in either case, fails.
                if ((!cCommonMethods.IsAlphaUpper(projectField16.ValidateValue) && !cCommonMethods.IsNumber(projectField16.ValidateValue)) ||
                    projectField16.ValidateValue.ToUpper() == "Z")
                {
                    messages.Create("16 16 05", projectField16);
                    return true;
                }
            }
            messages.AddNotApplicableMessageKey("16 16 05");
            return false;
        }

        /// <summary>
        /// Dispatch for edit 16 16 70, which pairs each field 16 with the project number of the
        /// same occurrence.
        /// </summary>
        public override void ProjectField16_16_16_70(IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField16s, List<IFieldEdit> projectNumbers)
        {
            if (occurrenceNumber > 0)
            {
                CheckProjectField16_16_16_70(messages, projectField16s[occurrenceNumber - 1], projectNumbers[occurrenceNumber - 1]);
                return;
            }
            if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit f in projectField16s)
                {
                    if (CheckProjectField16_16_16_70(messages, f, projectNumbers[f.OccurrenceNumber - 1]))
                    {
                        return;
                    }
                }
            }
        }

        private bool CheckProjectField16_16_16_70(IMessages messages, IFieldEdit projectField16, IFieldEdit projectNumber)
        {
            // An empty field 16 is not applicable for this edit, whatever the project number.
            if (projectField16.ValidateValue.Length > 0)
            {
                // For project "150" the only accepted values are exactly "1", "2" and "3", so "4"
                // or "01" fails. For other projects the value is never checked.
                if (projectNumber.ValidateValue == "150" && 
                    (projectField16.ValidateValue != "1" && projectField16.ValidateValue != "2" && projectField16.ValidateValue != "3"))
                {
                    messages.Create("16 16 70", projectNumber, projectField16);
                    return true;
                }
            }
            messages.AddNotApplicableMessageKey("16 16 70");
            return false;
        }
        #endregion

        #region Occurrence Specific 16/17 Edits: Edits 16 17 70, 16 17 71 16 17 72 and 16 17 73:

        /// <summary>
        /// Dispatch for edit 16 17 70, which also passes fields 16 to 24 of the same occurrence.
        /// </summary>
        public override void ProjectField17_16_17_70(IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField17s, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectField16s, List<IFieldEdit> projectField18s, List<IFieldEdit> projectField19s, List<IFieldEdit> projectField20s, List<IFieldEdit> projectField21s, List<IFieldEdit> projectField22s, List<IFieldEdit> projectField23s, List<IFieldEdit> projectField24s)
        {
            if (occurrenceNumber > 0)
            {
                CheckProjectField17_16_17_70(messages, projectField17s[occurrenceNumber - 1], projectNumbers[occurrenceNumber - 1], projectField16s[occurrenceNumber - 1], projectField18s[occurrenceNumber - 1], projectField19s[occurrenceNumber - 1], projectField20s[occurrenceNumber - 1], projectField21s[occurrenceNumber - 1], projectField22s[occurrenceNumber - 1], projectField23s[occurrenceNumber - 1], projectField24s[occurrenceNumber - 1]);
                return;
            }
            if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit f in projectField17s)
                {
                    if (CheckProjectField17_16_17_70(messages, f, projectNumbers[f.OccurrenceNumber - 1], projectField16s[f.OccurrenceNumber - 1], projectField18s[f.OccurrenceNumber - 1], projectField19s[f.OccurrenceNumber - 1], projectField20s[f.OccurrenceNumber - 1], projectField21s[f.OccurrenceNumber - 1], projectField22s[f.OccurrenceNumber - 1], projectField23s[f.OccurrenceNumber - 1], projectField24s[f.OccurrenceNumber - 1]))
                    {
                        return;
                    }
                }
            }
        }

        private bool CheckProjectField17_16_17_70(IMessages messages, IFieldEdit projectField17, IFieldEdit projectNumber, IFieldEdit projectField16, IFieldEdit projectField18, IFieldEdit projectField19, IFieldEdit projectField20, IFieldEdit projectField21, IFieldEdit projectField22, IFieldEdit projectField23, IFieldEdit projectField24)
        {
            if (projectNumber.ValidateValue == "150")
            {
                // The date is checked only when field 16 holds something. With field 16 empty,
                // this edit is not applicable.
                if (projectField16.ValidateValue.Length != 0)
                {
                    // The eight fields are concatenated with a slash after the fourth and the
                    // sixth, so 2,0,1,3,0,5,1,4 give "2013/05/14". An empty field just shortens
                    // the text, as in "2013/05/1". Whatever IsDate rejects raises the message.
                    if(!cCommonMethods.IsDate(projectField17.ValidateValue + projectField18.ValidateValue + projectField19.ValidateValue + projectField20.ValidateValue + "/" + projectField21.ValidateValue + projectField22.ValidateValue + "/" + projectField23.ValidateValue + projectField24.ValidateValue))
                    {
                        // The project number, field 16 and all eight fields forming the date are
                        // attached.
                        messages.Create("16 17 70", projectNumber, projectField16, projectField17, projectField18, projectField19, projectField20, projectField21, projectField22, projectField23, projectField24 );
                        return true;
                    }
                }
            }
            messages.AddNotApplicableMessageKey("16 17 70");
            return false;
        }

        /// <summary>
        /// Dispatch for edit 16 17 71. interventionDates is passed whole because fields 1 and 2
        /// select the entry to compare against.
        /// </summary>
        public override void ProjectField17_16_17_71(IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField17s, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectField1s, List<IFieldEdit> projectField2s, List<IFieldEdit> projectField18s, List<IFieldEdit> projectField19s, List<IFieldEdit> projectField20s, List<IFieldEdit> projectField21s, List<IFieldEdit> projectField22s, List<IFieldEdit> projectField23s, List<IFieldEdit> projectField24s, List<IFieldEdit> interventionDates)
        {
            if (occurrenceNumber > 0)
            {
                CheckProjectField17_16_17_71(messages, projectField17s[occurrenceNumber - 1], projectNumbers[occurrenceNumber - 1], projectField1s[occurrenceNumber - 1], projectField2s[occurrenceNumber - 1], projectField18s[occurrenceNumber - 1], projectField19s[occurrenceNumber - 1], projectField20s[occurrenceNumber - 1], projectField21s[occurrenceNumber - 1], projectField22s[occurrenceNumber - 1], projectField23s[occurrenceNumber - 1], projectField24s[occurrenceNumber - 1], interventionDates);
                return;
            }
            if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit f in projectField17s)
                {
                    if (CheckProjectField17_16_17_71(messages, f, projectNumbers[f.OccurrenceNumber - 1], projectField1s[f.OccurrenceNumber - 1], projectField2s[f.OccurrenceNumber - 1], projectField18s[f.OccurrenceNumber - 1], projectField19s[f.OccurrenceNumber - 1], projectField20s[f.OccurrenceNumber - 1], projectField21s[f.OccurrenceNumber - 1], projectField22s[f.OccurrenceNumber - 1], projectField23s[f.OccurrenceNumber - 1], projectField24s[f.OccurrenceNumber - 1], interventionDates))
                    {
                        return;
                    }
                }
            }
        }

        private bool CheckProjectField17_16_17_71(IMessages messages, IFieldEdit projectField17, IFieldEdit projectNumber, IFieldEdit projectField1, IFieldEdit projectField2, IFieldEdit projectField18, IFieldEdit projectField19, IFieldEdit projectField20, IFieldEdit projectField21, IFieldEdit projectField22, IFieldEdit projectField23, IFieldEdit projectField24, List<IFieldEdit> interventionDates)
        {
            // Applies to project "150" only. Unlike 16 17 70 and 16 17 72, field 16 is not
            // consulted.
            if (projectNumber.ValidateValue == "150")
            {
                // Built the same way as in edit 16 17 70: fields 17 to 20, a slash, fields 21 and
                // 22, a slash, fields 23 and 24.
                string s = projectField17.ValidateValue + projectField18.ValidateValue + projectField19.ValidateValue + projectField20.ValidateValue + "/" + projectField21.ValidateValue + projectField22.ValidateValue + "/" + projectField23.ValidateValue + projectField24.ValidateValue;
                // Both the assembled date and the joined fields 1 and 2 must pass. An invalid date
                // or a non-numeric pointer counts as not applicable here.
                if (cCommonMethods.IsDate(s) && cCommonMethods.IsNumber(projectField1.ValidateValue + projectField2.ValidateValue))
                {
                    int i = cCommonMethods.ParseInteger(projectField1.ValidateValue + projectField2.ValidateValue);
                    // A pointer outside 1 to interventionDates.Count is not applicable, for
                    // example "00" giving 0, or 5 against a list of four.
                    if (i > 0 && i <= interventionDates.Count)
                    {
                        string InterventionDate = interventionDates[i - 1].ValidateValue;
                        // The selected intervention date must itself pass IsDate before any
                        // comparison.
                        if (cCommonMethods.IsDate(InterventionDate))
                        {
                            // DateTime.Compare is positive only when the project date is strictly
                            // later, so the same day passes. If the values parse to 2013/05/14 and
                            // 2013/05/13, the message is raised.
                            if (DateTime.Compare(cCommonMethods.ParseDateTime(s), cCommonMethods.ParseDateTime(InterventionDate)) > 0)
                            {
                                // The selected intervention date entry is attached with the fields
                                // that built both values.
                                messages.Create("16 17 71", projectNumber, projectField1, projectField2, projectField17, projectField18, projectField19, projectField20, projectField21, projectField22, projectField23, projectField24, interventionDates[i - 1]);
                                return true;
                            }

                        }
                    }
                }
            }
            messages.AddNotApplicableMessageKey("16 17 71");
            return false;
        }

        /// <summary>
        /// Dispatch for edit 16 17 72. It adds field 16 to the inputs of 16 17 71.
        /// </summary>
        public override void ProjectField17_16_17_72(IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField17s, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectField1s, List<IFieldEdit> projectField2s, List<IFieldEdit> projectField16s, List<IFieldEdit> projectField18s, List<IFieldEdit> projectField19s, List<IFieldEdit> projectField20s, List<IFieldEdit> projectField21s, List<IFieldEdit> projectField22s, List<IFieldEdit> projectField23s, List<IFieldEdit> projectField24s, List<IFieldEdit> interventionDates)
        {
            if (occurrenceNumber > 0)
            {
                CheckProjectField17_16_17_72(messages, projectField17s[occurrenceNumber - 1], projectNumbers[occurrenceNumber - 1], projectField1s[occurrenceNumber - 1], projectField2s[occurrenceNumber - 1], projectField16s[occurrenceNumber - 1], projectField18s[occurrenceNumber - 1], projectField19s[occurrenceNumber - 1], projectField20s[occurrenceNumber - 1], projectField21s[occurrenceNumber - 1], projectField22s[occurrenceNumber - 1], projectField23s[occurrenceNumber - 1], projectField24s[occurrenceNumber - 1], interventionDates);
                return;
            }
            if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit f in projectField17s)
                {
                    if (CheckProjectField17_16_17_72(messages, f, projectNumbers[f.OccurrenceNumber - 1], projectField1s[f.OccurrenceNumber - 1], projectField2s[f.OccurrenceNumber - 1], projectField16s[f.OccurrenceNumber - 1], projectField18s[f.OccurrenceNumber - 1], projectField19s[f.OccurrenceNumber - 1], projectField20s[f.OccurrenceNumber - 1], projectField21s[f.OccurrenceNumber - 1], projectField22s[f.OccurrenceNumber - 1], projectField23s[f.OccurrenceNumber - 1], projectField24s[f.OccurrenceNumber - 1], interventionDates))
                    {
                        return;
                    }
                }
            }
        }

        private bool CheckProjectField17_16_17_72(IMessages messages, IFieldEdit projectField17, IFieldEdit projectNumber, IFieldEdit projectField1, IFieldEdit projectField2, IFieldEdit projectField16, IFieldEdit projectField18, IFieldEdit projectField19, IFieldEdit projectField20, IFieldEdit projectField21, IFieldEdit projectField22, IFieldEdit projectField23, IFieldEdit projectField24, List<IFieldEdit> interventionDates)
        {
            // Narrower than 16 17 71: field 16 must also be exactly "1".
            if (projectNumber.ValidateValue == "150" && projectField16.ValidateValue == "1")
            {
                string s = projectField17.ValidateValue + projectField18.ValidateValue + projectField19.ValidateValue + projectField20.ValidateValue + "/" + projectField21.ValidateValue + projectField22.ValidateValue + "/" + projectField23.ValidateValue + projectField24.ValidateValue;
                // Same gate as 16 17 71: a valid assembled date and a numeric pointer from fields
                // 1 and 2.
                if (cCommonMethods.IsDate(s) && cCommonMethods.IsNumber(projectField1.ValidateValue + projectField2.ValidateValue))
                {
                    int i = cCommonMethods.ParseInteger(projectField1.ValidateValue + projectField2.ValidateValue);
                    // Same 1-based range test on the pointer, so out-of-range values are not
                    // applicable.
                    if (i > 0 && i <= interventionDates.Count)
                    {
                        string InterventionDate = interventionDates[i - 1].ValidateValue;
                        if (cCommonMethods.IsDate(InterventionDate))
                        {
                            // Fails when DateDiffDays of the assembled date and the intervention
                            // date is greater than 365.0. A difference of exactly 365.0 does not
                            // fail, and the comparison uses whatever sign DateDiffDays returns for
                            // that argument order.
                            if (cCommonMethods.DateDiffDays(s, InterventionDate)>365.0)
                            {
                                // Field 16 is attached here as well, since it gates this edit.
                                messages.Create("16 17 72", projectNumber, projectField1, projectField2, projectField16, projectField17, projectField18, projectField19, projectField20, projectField21, projectField22, projectField23, projectField24, interventionDates[i - 1]);
                                return true;
                            }

                        }
                    }
                }
            }
            messages.AddNotApplicableMessageKey("16 17 72");
            return false;
        }

        /// <summary>
        /// Dispatch for edit 16 17 73, over fields 16 to 24 of each occurrence.
        /// </summary>
        public override void ProjectField17_16_17_73(IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField17s, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectField16s, List<IFieldEdit> projectField18s, List<IFieldEdit> projectField19s, List<IFieldEdit> projectField20s, List<IFieldEdit> projectField21s, List<IFieldEdit> projectField22s, List<IFieldEdit> projectField23s, List<IFieldEdit> projectField24s)
        {
            if (occurrenceNumber > 0)
            {
                CheckProjectField17_16_17_73(messages, projectField17s[occurrenceNumber - 1], projectNumbers[occurrenceNumber - 1], projectField16s[occurrenceNumber - 1], projectField18s[occurrenceNumber - 1], projectField19s[occurrenceNumber - 1], projectField20s[occurrenceNumber - 1], projectField21s[occurrenceNumber - 1], projectField22s[occurrenceNumber - 1], projectField23s[occurrenceNumber - 1], projectField24s[occurrenceNumber - 1]);
                return;
            }
            if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit f in projectField17s)
                {
                    if (CheckProjectField17_16_17_73(messages, f, projectNumbers[f.OccurrenceNumber - 1], projectField16s[f.OccurrenceNumber - 1], projectField18s[f.OccurrenceNumber - 1], projectField19s[f.OccurrenceNumber - 1], projectField20s[f.OccurrenceNumber - 1], projectField21s[f.OccurrenceNumber - 1], projectField22s[f.OccurrenceNumber - 1], projectField23s[f.OccurrenceNumber - 1], projectField24s[f.OccurrenceNumber - 1]))
                    {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Edit 16 17 73 applies to project "150" when field 16 is empty. It raises a message
        /// as soon as any one of the eight date fields 17 to 24 holds a value.
        /// </summary>
        private bool CheckProjectField17_16_17_73(IMessages messages, IFieldEdit projectField17, IFieldEdit projectNumber, IFieldEdit projectField16, IFieldEdit projectField18, IFieldEdit projectField19, IFieldEdit projectField20, IFieldEdit projectField21, IFieldEdit projectField22, IFieldEdit projectField23, IFieldEdit projectField24)
        {
            if (projectNumber.ValidateValue == "150")
            {
                if (projectField16.ValidateValue.Length == 0)
                {
                    // For example, field 17 holding "2" with fields 18 to 24 empty is enough to
                    // fail.
                    if ((projectField17.ValidateValue.Length > 0) ||
                        (projectField18.ValidateValue.Length > 0) ||
                        (projectField19.ValidateValue.Length > 0) ||
                        (projectField20.ValidateValue.Length > 0) ||
                        (projectField21.ValidateValue.Length > 0) ||
                        (projectField22.ValidateValue.Length > 0) ||
                        (projectField23.ValidateValue.Length > 0) ||
                        (projectField24.ValidateValue.Length > 0))
                    {
                        // Field 16 is attached even though it is empty, alongside the eight date
                        // fields.
                        messages.Create("16 17 73", projectNumber, projectField16, projectField17, projectField18, projectField19, projectField20, projectField21, projectField22, projectField23, projectField24);
                        return true;
                    }
                }
            }
            // Projects other than "150" and a filled field 16 both end here as not applicable.
            messages.AddNotApplicableMessageKey("16 17 73");
            return false;
        }

        #endregion

    }
}
